// The account's jobs as a user meets them on the host (helper v5's area): a ticket's detail opened
// from the movements list, the real-time cashout offer, logout from the menu, live open tickets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using App.Services;
using App.ViewModels;
using Host.Screen;
using SharedLayer.Models;
using Xamarin.Forms;
using Xunit;
using static App.Tests.Screen;

namespace App.Tests
{
    public class AccountVerifyTests
    {
        // Job: a row of the movements list opens the ticket's detail.
        [Fact]
        public void Movements_RowOpensTheTicketDetail()
        {
            LogIn();
            try
            {
                AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["tickets"](); return 0; });
                var list = Within(() => NavigatorService.ViewMovimento == null ? null : Descendants(NavigatorService.ViewMovimento).OfType<CollectionView>()
                    .FirstOrDefault(q => (q.ItemsSource as IEnumerable)?.Cast<object>().Any() == true));
                AppFixture.OnMainThread(() => list.SelectedItem = ((IEnumerable)list.ItemsSource).Cast<object>().First());

                Assert.NotNull(Within(() => NavigatorService.Breadcrumbs?.LastOrDefault()?.View as global::App.Views.Movimento.MovimentoDettaglioView));
            }
            finally
            {
                NavigatorService.UserInfo = null;
            }
        }

        // Job: the real-time cashout button leaves its loading state for the server's offer (on the
        // second player's open ticket, which no other test cashes out).
        [Fact]
        public void CashoutButton_ShowsTheOffer()
        {
            _ = AppFixture.App;
            NavigatorService.IsGetCashOutModeRealTime = true;
            var button = AppFixture.OnMainThread(() => new global::App.Controls.CashoutButton { BindingContext = "d000000000002" });

            string text = Within(() => button.FindByName<Button>("ButtonCashout").Text is string t && t.StartsWith("Cashout per") ? t : null);
            TaskManagerCashoutService.StopAllTasks();

            Assert.Equal("Cashout per 9,50€", text);
        }

        // Job: the menu's logout entry logs the user out.
        [Fact]
        public void MenuLogout_LogsTheUserOut()
        {
            LogIn();
            var prima = AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["logout"](); return NavigatorService.Breadcrumbs; });

            Assert.Null(NavigatorService.UserInfo);
            // After its pause the logout starts a new history on the home.
            Assert.NotNull(Within(() => NavigatorService.Breadcrumbs != prima ? NavigatorService.Breadcrumbs?.LastOrDefault()?.View as global::App.Views.HomeViewAdvanced : null));
        }

        // Job: logging in through the form starts the live open tickets.
        [Fact]
        public void Login_StartsLiveOpenTickets()
        {
            try
            {
                LogInWithTheForm();

                Assert.NotNull(Within(() => TicketLiveManagerService.IsConnected ? NavigatorService.TicketsLive : null));
            }
            finally
            {
                NavigatorService.UserInfo = null;
            }
        }

        // Job: an open ticket pushed by the server's ticket hub (here, a bet the same player places
        // elsewhere) joins the open tickets on the detail of its event.
        [Fact]
        public void TicketHub_PushedTicketShowsInTheEventDetail()
        {
            try
            {
                LogInWithTheForm();
                Assert.NotNull(Within(() => TicketLiveManagerService.IsConnected ? NavigatorService.TicketsLive : null));
                var sport = new SportModel { Codice = 1 };
                var avvenimento = new AvvenimentoViewModel().Load(sport, null, new ManifestazioneModel { Codice = 10, Tipo = "Reale" }, null, null).GetAwaiter().GetResult()
                    .First(q => q.TemplateName == "TemplateItemAvvenimento").Avvenimento;
                var view = AppFixture.OnMainThread(() => { NavigatorService.ShowDettaglioAvvenimento(sport, null, null, avvenimento, null); return NavigatorService.ViewDettaglioAvvenimento; });
                string prima = Within(() => view.FindByName<Label>("lblPrematchCounter").Text);

                var user = NavigatorService.UserInfo;
                string bet = $"{{\"utente\":{{\"carta\":\"{user.Carta}\",\"token\":\"{user.Token}\"}},\"carrello\":{{\"Importo\":\"1.00\",\"Scommessas\":[{{\"cod_programma\":{avvenimento.CodiceProgramma},"
                    + $"\"num_avvenimento\":{avvenimento.NumeroAvvenimento},\"TipoScommessas\":[{{\"cod_tipo_sco\":3,\"Eventos\":[{{\"num_evento\":2}}]}}]}}]}}}}";
                using (var http = new HttpClient())
                    http.PostAsync(new Uri(new Uri(AppFixture.ServerUrl), "/service/SendScommessa"), new StringContent(bet, Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode();

                Assert.Equal((int.Parse(prima) + 1).ToString(), Within(() => view.FindByName<Label>("lblPrematchCounter").Text is var t && t != prima ? t : null));
            }
            finally
            {
                NavigatorService.UserInfo = null;
            }
        }

        // Logout ends the live open tickets: the hub connection closes and the list goes, so the
        // next login loads them again.
        [Fact]
        public void Logout_ClosesTheLiveOpenTickets()
        {
            LogInWithTheForm();
            Assert.NotNull(Within(() => TicketLiveManagerService.IsConnected ? NavigatorService.TicketsLive : null));

            var prima = AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["logout"](); return NavigatorService.Breadcrumbs; });

            Assert.NotNull(Within(() => TicketLiveManagerService.IsConnected ? null : "closed"));
            Assert.Null(NavigatorService.TicketsLive);
            // The logout ends on the home (a new history): no navigation is left pending.
            Assert.NotNull(Within(() => NavigatorService.Breadcrumbs != prima ? "home" : null));
        }

        // The burger menu lists the account's entries (flagged isLoggedIn) only while logged in.
        [Fact]
        public void BurgerMenu_ListsTheAccountEntriesOnlyWhileLoggedIn()
        {
            List<string> Shown()
            {
                AppFixture.OnMainThread(NavigatorService.ShowAnimationBurgerView).Wait();
                var labels = AppFixture.OnMainThread(() => ScreenPrinter.VisibleElements(NavigatorService.PanelBurgerMenu).Select(q => ScreenPrinter.TextOf(q.element)).ToList());
                AppFixture.OnMainThread(NavigatorService.HideAnimationBurgerView).Wait();
                return labels;
            }

            LogIn();
            try
            {
                Assert.Contains("Esci", Shown());
            }
            finally
            {
                NavigatorService.UserInfo = null;
            }
            Assert.DoesNotContain("Esci", Shown());
        }
    }
}
