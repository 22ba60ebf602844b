using App.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace App.Views.QRCode
{
    /// <summary>
    /// The NORLEREX Pay top-up (menu "ricarica pay"): the top-up is the operator's own web page,
    /// opened logged, full screen, in the app's web view; while it is open RicaricaNORLEREX is
    /// set, and on closing the balance shown is bound again.
    /// </summary>
    public class RicaricaNORLEREXPay : ContentView
    {
        public RicaricaNORLEREXPay()
        {
            try
            {
                InitView();
                _ = BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitView()
        {
            var btnRicarica = new Button { Text = "RICARICA", BackgroundColor = Color.FromHex("#F28C00"), TextColor = Color.White };
            btnRicarica.Clicked += (s, e) => OpenRicarica();
            Content = new StackLayout
            {
                Padding = 15,
                Spacing = 10,
                BackgroundColor = Color.White,
                Children =
                {
                    new Label { Text = "RICARICA NORLEREX PAY", FontSize = 18, FontAttributes = FontAttributes.Bold, TextColor = Color.Black },
                    new Label { Text = "Ricarica il tuo conto di gioco con NORLEREX Pay.", TextColor = Color.Black },
                    btnRicarica
                }
            };
        }

        /// <summary>
        /// Opens the top-up page.
        /// </summary>
        public Task BindView()
        {
            OpenRicarica();
            return Task.CompletedTask;
        }

        private void OpenRicarica()
        {
            try
            {
                var url = ParameterService.InfoApplicazione?.UrlSeamlessVersamentoPaymat;
                if (string.IsNullOrWhiteSpace(url))
                    url = ParameterService.UrlSeamlessVersamenti;
                NavigatorService.RicaricaNORLEREX = true;
                NavigatorService.OpenSeamlessUrl(url, () =>
                {
                    NavigatorService.RicaricaNORLEREX = false;
                    NavigatorService.MainPage?.BindViewUserInfo();
                }, true, false);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
