// The menu entries that exist only as calls, as a user meets them on the host (helper v8's area):
// the ticket check, the account top-up, the Totocalcio and Adrenalinik pages.
using System;
using System.Linq;
using App.Services;
using Xamarin.Forms;
using Xunit;
using static App.Tests.Screen;

namespace App.Tests
{
    public class MenuEntriesVerifyTests
    {

        // The address the full-screen web view shows once it is open.
        private static string FullScreenUrl(string ending) => Within(() =>
            NavigatorService.PanelWebViewHomeFullScreen.IsVisible
            && (NavigatorService.WebViewHomeFullScreen.Source as UrlWebViewSource)?.Url is string url && url.EndsWith(ending) ? url : null);

        // Job: "verifica_ticket" shows the form; the demo ticket's code gives its state.
        [Fact]
        public void VerificaTicket_CodeShowsTheTicket()
        {
            _ = AppFixture.App;
            AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["verifica_ticket"](); return 0; });
            var view = Within(() => NavigatorService.Breadcrumbs?.LastOrDefault()?.View as global::App.Views.QRCode.VerificaTicketView);
            Assert.NotNull(view);

            AppFixture.OnMainThread(() =>
            {
                var form = (StackLayout)view.Content;
                form.Children.OfType<Entry>().Single().Text = "d000000000001";
                form.Children.OfType<Button>().Single(q => q.Text == "VERIFICA").SendClicked();
                return 0;
            });
            var esito = Within(() => ((StackLayout)view.Content).Children.OfType<StackLayout>().SelectMany(q => q.Children.OfType<Label>())
                .FirstOrDefault(q => q.Text == "Biglietto d000000000001" && q.Parent is VisualElement p && p.IsVisible));

            Assert.NotNull(esito);
        }

        // Job: "ricarica_pay" asks a guest to log in first, then comes back to the top-up.
        [Fact]
        public void RicaricaPay_GuestIsAskedToLogIn()
        {
            _ = AppFixture.App;
            AppFixture.OnMainThread(() => { NavigatorService.LoginAction = null; NavigatorService.FunctionMappings["ricarica_pay"](); return 0; });

            Assert.NotNull(Within(() => NavigatorService.LoginAction));
            AppFixture.OnMainThread(() => { NavigatorService.LoginAction = null; return 0; });
        }

        // Job: "totocalcio" opens the operator's Totocalcio page in the full-screen web view.
        [Fact]
        public void Totocalcio_OpensItsPage()
        {
            _ = AppFixture.App;
            AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["totocalcio"](); return 0; });

            Assert.StartsWith(AppFixture.ServerUrl.TrimEnd('/'), FullScreenUrl("/totocalcio"));
        }

        // Job: "adrenalinik" opens the page the App's settings name (UrlAdrenalinik).
        [Fact]
        public void Adrenalinik_OpensTheSettingsPage()
        {
            _ = AppFixture.App;
            var info = Within(() => ParameterService.InfoApplicazione);
            AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["adrenalinik"](); return 0; });

            Assert.Equal(info.UrlAdrenalinik, FullScreenUrl("/adrenalinik"));
        }
    }
}
