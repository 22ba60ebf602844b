namespace App.Interfaces
{
    /// <summary>
    /// Platform event tracking: login, bet placement and page visits.
    /// </summary>
    public interface IGalritec
    {
        void LoginReportEvent(string tipoFrontend, decimal saldo, string contratto, string env);

        void BetPlacementReportEvent(string contratto, string prodotto, decimal amount, decimal saldo);

        void PageVisitReportEvent(string title, string category);
    }
}
