// The account's ticket jobs as a user meets them on the host: "Ultime scommesse"
// lists every ticket of the period, a shared-ticket link opens its slip ready to stake, the ticket
// popup and detail take a cashout in both modes (the list then showing it cashed out), logout clears
// the event page's open tickets and their counter.
using System;
using System.Collections;
using System.Linq;
using System.Net.Http;
using System.Text;
using App.Services;
using Host.Screen;
using Newtonsoft.Json.Linq;
using SharedLayer.Models;
using Xamarin.Forms;
using Xunit;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;
using static App.Tests.Screen;

namespace App.Tests
{
    public class AccountTicketsVerifyTests
    {
        private static Element Shown(Element root, string name, string text = null) =>
            ScreenPrinter.VisibleElements(root).FirstOrDefault(q => name != null ? q.name == name : ScreenPrinter.TextOf(q.element) == text).element;

        // A 1€ single on the event's "1" by the logged user, placed as from another device; its id.
        private static string Bet(int codiceProgramma = 26001, int numeroAvvenimento = 101)
        {
            var user = NavigatorService.UserInfo;
            string bet = $"{{\"utente\":{{\"carta\":\"{user.Carta}\",\"token\":\"{user.Token}\"}},\"carrello\":{{\"Importo\":\"1.00\",\"Scommessas\":[{{\"cod_programma\":{codiceProgramma},"
                + $"\"num_avvenimento\":{numeroAvvenimento},\"TipoScommessas\":[{{\"cod_tipo_sco\":3,\"Eventos\":[{{\"num_evento\":1}}]}}]}}]}}}}";
            using (var http = new HttpClient())
                return (string)JObject.Parse(http.PostAsync(new Uri(new Uri(AppFixture.ServerUrl), "/service/SendScommessa"), new StringContent(bet, Encoding.UTF8, "application/json"))
                    .Result.Content.ReadAsStringAsync().Result)["idticket"];
        }

        private static MovimentoItemModel Ticket(string id) =>
            new DataService().GetMovimenti(NavigatorService.UserInfo, NavigatorService.GetTipoFrontEnd(), true, null).GetAwaiter().GetResult().First(q => q.IdTicket == id);

        // Job: MENU → Ultime scommesse lists a ticket already cashed out, not only the open ones.
        [Fact]
        public void UltimeScommesse_ListsTheCashedOutTicket()
        {
            LogIn();
            try
            {
                string id = Bet();
                var service = new DataService();
                var offerta = service.GetCashingOut(id, NavigatorService.GetTipoFrontEnd(), NavigatorService.UserInfo).GetAwaiter().GetResult();
                Assert.True(service.SendCashout(id, NavigatorService.GetTipoFrontEnd(), offerta.ImportoCashout, NavigatorService.UserInfo).GetAwaiter().GetResult().Performed);

                AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["tickets"](); return 0; });

                Assert.NotNull(Within(() => NavigatorService.ViewMovimento == null ? null : Descendants(NavigatorService.ViewMovimento).OfType<CollectionView>()
                    .SelectMany(q => (q.ItemsSource as IEnumerable)?.OfType<MovimentoModel.Movimento>() ?? Enumerable.Empty<MovimentoModel.Movimento>()).FirstOrDefault(q => q.IdTicket == id)));
            }
            finally
            {
                NavigatorService.UserInfo = null;
            }
        }

        // Job: the app opened with a shared ticket's link ({URL_SHARE}?id=…, as MainPage replays the
        // launch link) shows the slip popup holding that ticket's event, its stake field and total
        // odds at once; a stake of 4 wins 8,40 and the bet is accepted.
        [Fact]
        public void SharedTicketLink_OpensItsSlip()
        {
            LogInWithTheForm();
            FreshSlip();
            try
            {
                AppFixture.OnMainThread(() => { AppFixture.App.SendOnAppLinkRequestReceived(new Uri(ParameterService.URL_SHARE + "?id=d000000000002")); return 0; });

                Assert.NotNull(Within(() => NavigatorService.MainPage.IsCarrelloPopupVisible
                    ? NavigatorService.GetScommessas(Tipo.Carrello.Reale)?.FirstOrDefault(q => q.Avvenimento?.Descrizione == "INTER - MILAN") : null));
                Assert.NotNull(Within(() => Popup.FindByName<View>("panelInputMultipla").IsVisible && Text("lblQuotaTotale") == "2,10" ? "" : null));

                Tap("IMPORTO");
                Digita("4");
                Assert.Equal("8,40", Within(() => Text("lblVincitaPotenziale") is "8,40" ? "8,40" : null));
                Tap("btnSendScommessa");
                Assert.Contains("SCOMMESSA ACCETTATA", Within(() => AppFixture.Dialogs.Any ? AppFixture.Dialogs.Render() : null));
                AppFixture.OnMainThread(() => AppFixture.Dialogs.Tap("OK"));
            }
            finally
            {
                AppFixture.OnMainThread(() => { NavigatorService.ClearCarrello(Tipo.Carrello.Reale); NavigatorService.MainPage.HideCarrelloPopup(); return 0; });
                NavigatorService.UserInfo = null;
            }
        }

        // Job: in real-time mode the ticket popup offers the ticket's cashout.
        [Fact]
        public void TicketPopup_RealTimeOffersTheCashout()
        {
            var modo = NavigatorService.IsGetCashOutModeRealTime;
            LogIn();
            try
            {
                NavigatorService.IsGetCashOutModeRealTime = true;
                var movimento = Ticket(Bet());
                AppFixture.OnMainThread(() => { NavigatorService.ShowMovimentoDettaglio(movimento); return 0; });

                Assert.NotNull(Within(() => Shown(NavigatorService.PanelMovimentoDettaglioPopup, "ButtonCashout") is Button b && b.Text.StartsWith("Cashout per") ? b : null));
            }
            finally
            {
                TaskManagerCashoutService.StopAllTasks();
                AppFixture.OnMainThread(() => { NavigatorService.HideMovimentoDettaglio(); return 0; });
                NavigatorService.IsGetCashOutModeRealTime = modo;
                NavigatorService.UserInfo = null;
            }
        }

        // In confirm mode, view's CASHOUT asks for the offer and, confirmed, pays it into the balance.
        private static void TakeCashoutInConfirmMode(Func<MovimentoItemModel, Element> open)
        {
            var modo = NavigatorService.IsGetCashOutModeRealTime;
            LogIn();
            try
            {
                NavigatorService.IsGetCashOutModeRealTime = false;
                var movimento = Ticket(Bet());
                var offerta = new DataService().GetCashingOut(movimento.IdTicket, NavigatorService.GetTipoFrontEnd(), NavigatorService.UserInfo).GetAwaiter().GetResult();
                string atteso = ((decimal.Parse(offerta.SaldoCarta) + offerta.ImportoCashout.Value) / 100).ToString("0.00");
                var view = AppFixture.OnMainThread(() => open(movimento));

                var button = Within(() => Shown(view, null, "CASHOUT") as Button);
                AppFixture.OnMainThread(() => { button.SendClicked(); return 0; });
                Assert.Contains("Vuoi richiedere il cashout", Within(() => AppFixture.Dialogs.Any ? AppFixture.Dialogs.Render() : null));
                AppFixture.OnMainThread(() => AppFixture.Dialogs.Tap("SI"));
                Assert.Contains("successo", Within(() => AppFixture.Dialogs.Any ? AppFixture.Dialogs.Render() : null));
                AppFixture.OnMainThread(() => AppFixture.Dialogs.Tap("OK"));

                Assert.Equal(atteso, AppFixture.OnMainThread(() => NavigatorService.MainPage.FindByName<Label>("lblSaldo").Text));
            }
            finally
            {
                NavigatorService.IsGetCashOutModeRealTime = modo;
                NavigatorService.UserInfo = null;
            }
        }

        // Job: in confirm mode the ticket popup takes the cashout into the balance.
        [Fact]
        public void TicketPopup_ConfirmModeTakesTheCashout()
        {
            try
            {
                TakeCashoutInConfirmMode(movimento => { NavigatorService.ShowMovimentoDettaglio(movimento); return NavigatorService.PanelMovimentoDettaglioPopup; });
            }
            finally
            {
                AppFixture.OnMainThread(() => { NavigatorService.HideMovimentoDettaglio(); return 0; });
            }
        }

        // Job: in confirm mode the ticket's detail takes the cashout into the balance.
        [Fact]
        public void TicketDetail_ConfirmModeTakesTheCashout()
        {
            TakeCashoutInConfirmMode(movimento =>
            {
                var view = new global::App.Views.Movimento.MovimentoDettaglioView(movimento, true);
                NavigatorService.ShowViewMain(view);
                return view;
            });
        }

        // Job: a real-time cashout confirmed in the ticket's detail (opened from the list) leaves the
        // list's row, back from the detail, cashed out and without an offer.
        [Fact]
        public void TicketDetail_RealTimeCashoutLeavesTheListRowCashedOut()
        {
            var modo = NavigatorService.IsGetCashOutModeRealTime;
            LogIn();
            try
            {
                NavigatorService.IsGetCashOutModeRealTime = true;
                string id = Bet();
                AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["tickets"](); return 0; });
                Func<CollectionView, MovimentoItemModel> row = list => (list.ItemsSource as IEnumerable)?.OfType<MovimentoItemModel>().FirstOrDefault(q => q.IdTicket == id);
                var righe = Within(() => NavigatorService.ViewMovimento == null ? null : Descendants(NavigatorService.ViewMovimento).OfType<CollectionView>().FirstOrDefault(c => row(c) != null));
                AppFixture.OnMainThread(() => righe.SelectedItem = row(righe));

                var dettaglio = Within(() => NavigatorService.ViewMainContainer.Children.OfType<global::App.Views.Movimento.MovimentoDettaglioView>().FirstOrDefault());
                foreach (var testo in new[] { "Cashout per", "Conferma" })
                {
                    var button = Within(() => Shown(dettaglio, "ButtonCashout") is Button b && b.Text.StartsWith(testo) ? b : null);
                    AppFixture.OnMainThread(() => { button.SendClicked(); return 0; });
                }
                Assert.NotNull(Within(() => Shown(dettaglio, "LabelResult")));
                Assert.True(AppFixture.OnMainThread(() => new Finger(AppFixture.Dialogs).Back(AppFixture.App)));

                Assert.NotNull(Within(() => row(righe) is { DescrizioneStato: "Cashout", FlagCashout: false } r ? r : null));
            }
            finally
            {
                TaskManagerCashoutService.StopAllTasks();
                NavigatorService.IsGetCashOutModeRealTime = modo;
                NavigatorService.UserInfo = null;
            }
        }

        // Job: logout at once takes the user's tickets and their counter off the live event's page.
        [Fact]
        public void Logout_ClearsTheEventPageTickets()
        {
            LogInWithTheForm();
            Assert.NotNull(Within(() => TicketLiveManagerService.IsConnected ? NavigatorService.TicketsLive : null));
            Bet(26002, 201);
            var view = OpenLiveDetail("ARSENAL - CHELSEA");
            Assert.NotNull(Within(() => Shown(view, "lblCounter")));

            var prima = AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["logout"](); return NavigatorService.Breadcrumbs; });

            Assert.Null(AppFixture.OnMainThread(() => Shown(view, "lblCounter")));
            Assert.Empty(view.Movimenti);
            Assert.NotNull(Within(() => NavigatorService.Breadcrumbs != prima ? "home" : null));
        }

        // Job: an event page without the user's tickets shows no ticket counter.
        [Fact]
        public void EventPage_WithoutTicketsShowsNoCounter()
        {
            _ = AppFixture.App;
            var sport = new SportModel { Codice = 1 };
            var avvenimento = new global::App.ViewModels.AvvenimentoViewModel().Load(sport, null, new ManifestazioneModel { Codice = 10, Tipo = "Reale" }, null, null).GetAwaiter().GetResult()
                .First(q => q.TemplateName == "TemplateItemAvvenimento").Avvenimento;
            var view = AppFixture.OnMainThread(() => { NavigatorService.ShowDettaglioAvvenimento(sport, null, null, avvenimento, null); return NavigatorService.ViewDettaglioAvvenimento; });
            Assert.NotNull(Within(() => Shown(view, "panelTipiScommesse")));

            Assert.Null(AppFixture.OnMainThread(() => Shown(view, "lblCounter")));
        }
    }
}
