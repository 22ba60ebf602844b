namespace SharedLayer.BusinessLogic.Enumeration
{
    /// <summary>
    /// States (stati) shown to the user, one nested enum each.
    /// </summary>
    public static class Stato
    {
        /// <summary>
        /// State of a race as shown to the user; its name (ToString) is the value of CorsaModel.Stato.
        /// </summary>
        public enum Corsa
        {
            Attiva,
            Chiusa
        }
    }
}
