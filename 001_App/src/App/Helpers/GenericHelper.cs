using System;

using App.Services;

namespace App.Helpers
{
    /// <summary>
    /// Small actions shared by the views.
    /// </summary>
    public static class GenericHelper
    {
        /// <summary>
        /// Opens the login form. isEmbedded tells whether the asking view lives inside another
        /// one; the form is the same in both cases.
        /// </summary>
        public static async void LoginUtente(bool isEmbedded)
        {
            try
            {
                await NavigatorService.ShowLogin(null);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
