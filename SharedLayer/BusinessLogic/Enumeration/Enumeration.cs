namespace SharedLayer.BusinessLogic.Enumeration
{
    /// <summary>
    /// The user's choice on odds changes (UserInfo.QuotaSmart); the values are the codes the
    /// slip popup reads and sends.
    /// </summary>
    public enum QuotaSmart
    {
        No = 0,
        MaggioreOuguaglianTotale = 1,
        Si20 = 2,
        Si = 3
    }

    /// <summary>
    /// Layout flag of a list row (FlagLista): 1 draws the row as a list, one outcome per line.
    /// </summary>
    public enum FlagLista
    {
        ScommessaMultipla = 1
    }
}
