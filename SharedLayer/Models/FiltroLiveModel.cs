/*
 * Describes one live filter for a discipline: its title, type, column count and list of options.
 */
using System.Collections.Generic;

namespace SharedLayer.Models
{
    public class FiltroLiveModel
    {
        public int CodiceDisciplina { get; set; }
        public string Titolo { get; set; }
        public string Tipo { get; set; }
        public int NumeroColonne { get; set; }
        public IList<FiltroOpzioneModel> Opzioni { get; set; }
    }
}
