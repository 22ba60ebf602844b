namespace SharedLayer.BusinessLogic.Enumeration
{
    // The combination bet-type codes (CodiceTipoScommessaIppicaSC and _AccoppiataTrio: 111-118,
    // 119-126) stand once, in App.Services, where IppicaSCService reads them.

    /// <summary>
    /// Bet-type codes (TipoScommessaIppicaModel.Codice) of the horse-racing bets whose odd is
    /// added to the slip straight away in system mode, even when combinations clash.
    /// </summary>
    public static class IppicaScommessaCodice
    {
        public const int Divr = 0;
        public const int Abcr = 1;
        public const int Decr = 2;
        public const int Pacr = 3;
    }
}
