using System;
using App.Services;

namespace App.ViewModels.Conto
{
    /// <summary>
    /// What the account panel (ContoAdvancedView) offers: each section shows when the operator's
    /// settings give its page, Captain Up when the player has Captain Up data.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Glyphs of the FontAwesome font the panel's buttons use.
        /// </summary>
        public static class FontPersonAwesome
        {
            public const string PersonAdd = "\uf234";
        }

        public static bool CaptainsUpEnabled => NavigatorService.UserCaptainUpModel != null;

        public static bool MenuMore_RicaricaGiocoDigitaleVisible => !string.IsNullOrEmpty(ParameterService.InfoApplicazione?.UrlSeamlessVersamenti);

        public static bool DocumentiEnabled => !string.IsNullOrEmpty(ParameterService.InfoApplicazione?.UrlDocumentation);
    }

    /// <summary>
    /// Amounts of the account panel, which arrive in hundredths of a euro: 12345 shows as
    /// "123,45 €" (in the device's culture); no amount shows as nothing.
    /// </summary>
    public static class ContoExtensions
    {
        public static string FormatCurrency(this decimal importo)
        {
            return (importo / 100).ToString("N2") + " €";
        }

        public static string FormatCurrency(this decimal? importo)
        {
            return importo != null ? importo.Value.FormatCurrency() : string.Empty;
        }
    }
}
