using System;

using Xamarin.Forms;

namespace App.Helpers
{
    /// <summary>
    /// Messages to the user on the current page.
    /// </summary>
    public class AlertHelper
    {
        private static readonly Lazy<AlertHelper> instance = new Lazy<AlertHelper>(() => new AlertHelper());
        public static AlertHelper Instance => instance.Value;

        private AlertHelper()
        {
        }

        /// <summary>
        /// Shows a message with only an OK button, on the main thread; nothing is shown while the
        /// app has no page.
        /// </summary>
        public void ShowAlertOKOnly(string title, string message)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    var page = Application.Current?.MainPage;
                    if (page != null)
                        await page.DisplayAlert(title, message, "OK");
                }
                catch (Exception ex)
                {
                    App.ManageException(ex);
                }
            });
        }
    }
}
