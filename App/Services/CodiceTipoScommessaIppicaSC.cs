namespace App.Services
{
    /// <summary>
    /// Codes of the combination (SC) bet types whose runners are picked one map per position: the
    /// two-map pairs (111 and 113) and the three-map triples (116 and 118) that
    /// IppicaSCService.GetCombinazioniToAdd builds in map order. A runner counts only at the
    /// place of its map (Mappa 1 is the first horse of the combination).
    /// </summary>
    public enum CodiceTipoScommessaIppicaSC_AccoppiataTrio
    {
        ACCOPPIATA_PROPORZIONALE = 111,
        ACCOPPIATA_PROPORZIONALE_TOPPIO = 113,
        TRIO_SISTEMA = 116,
        TRIO_SISTEMA_TOPPIO = 118
    }

    /// <summary>
    /// Codes of the combination (SC) bet types whose combinations are matched on any place: the
    /// two-horse "toppio" types and the three-horse "finale piazzato" types.
    /// </summary>
    public enum CodiceTipoScommessaIppicaSC
    {
        QUARTO_TIPO_TOPPIO = 119,
        SESTO_TIPO_TOPPIO = 120,
        FINALE_PIAZZATO = 125,
        TRIS_FINALE_PIAZZATO = 126
    }
}
