namespace SharedLayer.Models.CaptainUp
{
    /// <summary>
    /// Model per il Livello CaptainUp
    /// </summary>
    public class CaptainUpModel
    {
        /// <summary>
        /// Livello corrente del cliente in WinMedals
        /// </summary>
        public int Livello { get; set; }
        
        /// <summary>
        /// Punti Accumulati dall'Ultimo Cambio di Livello
        /// </summary>
        public int Monete { get; set; }

        /// <summary>
        /// Monete Corrispondenti al Livello
        /// </summary>
        public int Punti { get; set; }

        /// <summary>
        /// Mulitplyer Corrispondente ai Punti Monete
        /// </summary>
        public double Moltiplicatore { get; set; }

        /// <summary>
        /// Mulitplyer Corrispondente ai Punti Monete per il Livello successivo
        /// </summary>
        public double MoltiplicatoreNextLevel { get; set; }

        /// <summary>
        /// Punti Necessari per Salire al Livello
        /// </summary>
        public int PuntiLivello { get; set; }

        /// <summary>
        /// Punti Necessari per Salire al Prossimo Livello
        /// </summary>
        public int PuntiLivelloSuccessivo { get; set; }

        /// <summary>
        /// Percentuale di Avanzamento della Progress Bar
        /// </summary>
        public double Percentuale { get; set; }
    }
}
