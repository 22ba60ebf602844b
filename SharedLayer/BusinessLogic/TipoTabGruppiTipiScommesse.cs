namespace SharedLayer.BusinessLogic
{
    /// <summary>
    /// The tab of bet-type groups shown for a competition or event; the value is the Codice of
    /// the tab (TabGruppoTipoScommessaModel.Codice). None and Nulla mean no tab chosen yet; Evento
    /// (also named Reale) is the default tab of the real events.
    /// </summary>
    public enum TipoTabGruppiTipiScommesse
    {
        None = 0,
        Evento = 1,
        Antepost = 2,
        Marcatori = 3,
        CorsaMostrata = 4,

        Nulla = None,
        Reale = Evento
    }
}
