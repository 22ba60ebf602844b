namespace SharedLayer.Models
{
    /// <summary>
    /// Has no JSON attributes; built and read by name only.
    /// </summary>
    public class PlurimeModel
    {
        public string SiglaSport { get; set; }

        public int NumeroAvvenimento { get; set; }

        public int NumeroEvento { get; set; }

        /// <summary>
        /// Kept as an int code whose values are defined outside this class.
        /// </summary>
        public int Mappa { get; set; }

        /// <summary>
        /// Il tipo di gruppo
        /// </summary>
        public string TipoGruppoTipoScommessa { get; set; }
            
        /// <summary>
        /// Il tipo di plurime
        /// </summary>
        public string TipoPlurime { get; set; }      
    }
}
