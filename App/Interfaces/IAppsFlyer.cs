namespace App.Interfaces
{
    /// <summary>
    /// Platform attribution tracking: login and registration opening.
    /// </summary>
    public interface IAppsFlyer
    {
        void TraceLogin(string login, string cardId, string dataoraLogin);

        void TraceOpenRegistration();
    }
}
