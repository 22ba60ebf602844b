/*
 * Declares two classes with identical members: a CodiceRiunione, a title, a type, a column count
 * and an option list. Nothing links or converts between them.
 */
using System.Collections.Generic;

namespace SharedLayer.Models
{
    public class FiltroMovimentiModel
    {
        public int CodiceRiunione { get; set; }

        public string Titolo { get; set; }

        public string Tipo { get; set; }

        public int NumeroColonne { get; set; }

        /// <summary>
        /// IList lets callers supply any list implementation; it is null when not set.
        /// </summary>
        public IList<FiltroOpzioneModel> Opzioni { get; set; }
    }

    public class FiltroIppicaModel
    {
        public int CodiceRiunione { get; set; }

        public string Titolo { get; set; }

        public string Tipo { get; set; }

        public int NumeroColonne { get; set; }

        public IList<FiltroOpzioneModel> Opzioni { get; set; }
    }
}
