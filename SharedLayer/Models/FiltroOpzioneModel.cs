using System;

namespace SharedLayer.Models
{
    /// <summary>
    /// One option of a filter group (FiltroLiveModel, FiltroIppicaModel, FiltroMovimentiModel).
    /// Valore is an exact value (a switch on, a goal count); Valore1 and Valore2 bound a range (a
    /// minute band, e.g. 1 and 15); Status lists the match states, comma separated, that also match
    /// the option; Inizio and Fine bound a time window.
    /// </summary>
    [Serializable]
    public class FiltroOpzioneModel
    {
        public string Codice { get; set; }
        public string Nome { get; set; }
        public int? Valore { get; set; }
        public int? Valore1 { get; set; }
        public int? Valore2 { get; set; }
        public string Status { get; set; }
        public DateTime? Inizio { get; set; }
        public DateTime? Fine { get; set; }
        public bool Selected { get; set; }
    }
}
