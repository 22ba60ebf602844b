namespace SharedLayer.BusinessLogic.Enumeration
{
    /// <summary>
    /// Horse-racing complementary bet types (IppicaSC) whose combinations are removed by the
    /// horse the bettor clicked: the "toppio" sixth and fourth kind, and the placed finals. The
    /// values are compared with the bet-type code (cod_tipo_sco) of the odd.
    /// </summary>
    public enum CodiceTipoScommessaIppicaSC
    {
        SESTO_TIPO_TOPPIO,
        QUARTO_TIPO_TOPPIO,
        FINALE_PIAZZATO,
        TRIS_FINALE_PIAZZATO
    }

    /// <summary>
    /// Horse-racing complementary bet types played as proportional couples (accoppiata) or
    /// system trios, plain or "toppio": a horse counts only in the column it was chosen in. The
    /// values are compared with the bet-type code (cod_tipo_sco) of the odd.
    /// </summary>
    public enum CodiceTipoScommessaIppicaSC_AccoppiataTrio
    {
        ACCOPPIATA_PROPORZIONALE,
        TRIO_SISTEMA,
        ACCOPPIATA_PROPORZIONALE_TOPPIO,
        TRIO_SISTEMA_TOPPIO
    }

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
