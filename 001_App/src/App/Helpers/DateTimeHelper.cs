namespace App.Helpers
{
    /// <summary>
    /// Date formats shown to the user.
    /// </summary>
    public static class DateTimeHelper
    {
        /// <summary>
        /// Day, month and year as the Italian user reads them, e.g. 05/03/2024.
        /// </summary>
        public const string DEFAULT_UI_DATE_FORMAT = "dd/MM/yyyy";
    }
}
