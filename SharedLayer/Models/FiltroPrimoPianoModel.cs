/*
 * Serializable triple of filter type, value and a string of bet-type codes.
 */
using System;

namespace SharedLayer.Models
{
    [Serializable]
    public class FiltroPrimoPianoModel
    {
        public string Tipo { get; set; }
        public string Valore { get; set; }
        public string CodiciTipiScommesse { get; set; }
    }
}
