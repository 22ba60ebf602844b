namespace SharedLayer.BusinessLogic
{
    /// <summary>
    /// States of the real-time cashout button: Null before any offer, Caricamento while the offer
    /// loads, Pronto with an offer, Conferma while asking to confirm, ExecEsito while the cashout
    /// runs, then CashOutOk or CashoutError; Error when no offer could be read, Hidden when the
    /// ticket has no cashout.
    /// </summary>
    public enum CashoutRealTimeState
    {
        Null = 0,
        Caricamento,
        Pronto,
        Conferma,
        ExecEsito,
        CashOutOk,
        CashoutError,
        Error,
        Hidden
    }
}
