namespace App.Services
{
    /// <summary>
    /// Slip rules shared by the selection methods of NavigatorService.
    /// </summary>
    public static class CarrelloService
    {
        /// <summary>
        /// What a tap on an odd did to the slip besides adding or removing it: nothing more, a
        /// replacement of the odd already chosen on the same event, or the switch to system mode.
        /// </summary>
        public enum TipoSelezioneQuota
        {
            Nessuna,
            SostituzioneQuota,
            AttivazioneSistema
        }
    }
}
