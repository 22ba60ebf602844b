// The slip popup's jobs as a user meets them: the stake keypad starting from empty with
// the stake shown in the popup, the calculation tabs, a totalizator slip staked and placed, and the
// popup's balance after a cashout.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using App.Models;
using App.Services;
using App.Views;
using App.Views.CarrelloPopup;
using SharedLayer.Models;
using Xamarin.Forms;
using Xunit;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;
using static App.Tests.Screen;

namespace App.Tests
{
    /// <summary>
    /// Drives the slip popup of the running App through NavigatorService's shared state and the
    /// back end. Each test undoes its changes in finally: it closes the popup and clears UserInfo,
    /// so the next test starts from the same screen.
    /// </summary>
    public class SlipPopupVerifyTests
    {
        public SlipPopupVerifyTests()
        {
            // Reading AppFixture.App makes sure the App exists before any popup is opened. Only
            // that side effect is wanted.
            _ = AppFixture.App;
        }

        // One sport entry: one outcome (odds in hundredths) of an event's 1X2.
        private static ScommessaGroupModel Entry(int numeroAvvenimento, int quota)
        {
            var avvenimento = new AvvenimentoModel { CodiceProgramma = 26001, NumeroAvvenimento = numeroAvvenimento, CodiceDisciplina = 1, Descrizione = "A" + numeroAvvenimento };
            // Quota and QuotaSelected get the same value in hundredths, so 210 is odds of 2,10.
            var evento = new EventoModel { CodiceProgramma = 26001, NumeroAvvenimento = numeroAvvenimento, CodiceDisciplina = 1, CodiceTipoScommessa = 3, NumeroEvento = 1, Quota = quota, QuotaSelected = quota };
            return new ScommessaGroupModel { Avvenimento = avvenimento, TipoScommessas = new List<TipoScommessaModel> { new TipoScommessaModel { Codice = 3, Eventos = new List<EventoModel> { evento } } } };
        }

        // The slip of the popup filled and shown as the frameset's tap opens it, once it is bound.
        private static void OpenPopup(params ScommessaGroupModel[] entries)
        {
            Screen.OpenPopup(Tipo.Calcolo.Multipla, entries);
            // Polls until the calculation-type panel is visible, which shows the popup is bound.
            // The fixed pause follows it.
            Within(() => Popup.FindByName<View>("panelTipoCalcolo").IsVisible ? "" : null);
            Thread.Sleep(300);
        }

        /// <summary>
        /// This hides Screen.Tap for names inside the popup: the view is looked up on the main
        /// thread, then tapped as the host's finger would tap it.
        /// </summary>
        private static void Tap(string name) => Screen.Tap(AppFixture.OnMainThread(() => Popup.FindByName<View>(name)));

        private static void LogIn()
        {
            // Blocks on the back end's login, so the user's balance and bonus are current for the
            // test.
            var user = new DataService().Login("demo", "1234").GetAwaiter().GetResult();
            AppFixture.OnMainThread(() =>
            {
                NavigatorService.UserInfo = user;
                // The bonus details are set from the same user, so the slip's bonus matches the
                // logged-in player.
                NavigatorService.SetDettaglioBonus(user);
                return 0;
            });
        }

        // Job: the stake typed again on the keypad replaces the old one (5 then 5 is 5, not 55), and
        // the popup shows it.
        [Fact]
        public void StakeKeypad_StartsFromEmptyEachTime_AndThePopupShowsTheStake()
        {
            OpenPopup(Entry(101, 210));
            try
            {
                Tap("panelInputMultipla");
                Digita("5");
                // The second tap on the stake field reopens the keypad, which must start empty
                // again.
                Tap("panelInputMultipla");
                Digita("5");

                // After typing 5 twice the stake is 5, not 55.
                Assert.Equal(5m, AppFixture.OnMainThread(() => NavigatorService.CarrelloImporto.Value));
                Assert.Equal("5,00", AppFixture.OnMainThread(() => Text("lblImportoMultipla")));
                // The potential win is 5 × 2,10 = 10,50. It is polled because the label updates
                // after the stake does.
                Assert.Equal("10,50", Within(() => Text("lblVincitaPotenziale") is "10,50" ? "10,50" : null));
            }
            finally
            {
                // Runs even when an assert fails, because the popup is shared by all tests of the
                // class.
                ClosePopup();
            }
        }

        // Job: the calculation tabs switch a slip of two events to a system (its systems shown) and
        // back to a multiple (its stake shown).
        [Fact]
        public void CalculationTabs_SwitchBetweenMultipleAndSystem()
        {
            LogIn();
            // Two events are entered so the system tab has systems to list.
            OpenPopup(Entry(101, 210), Entry(102, 185));
            try
            {
                Tap("panelTipoCalcoloSistema");
                // The test waits for the mode, the visible systems panel and at least one
                // ItemSistema row all together.
                Assert.NotNull(Within(() => NavigatorService.TipoCalcolo == Tipo.Calcolo.Sistema && Popup.FindByName<StackLayout>("panelSistemi") is { IsVisible: true } p
                    && p.Children.OfType<ItemSistema>().Any() ? "" : null));

                Tap("panelTipoCalcoloMutiple");
                Assert.NotNull(Within(() => NavigatorService.TipoCalcolo == Tipo.Calcolo.Multipla && Popup.FindByName<View>("panelInputMultipla").IsVisible
                    && !Popup.FindByName<View>("panelSistemi").IsVisible ? "" : null));
            }
            finally
            {
                ClosePopup();
                NavigatorService.UserInfo = null;
            }
        }

        // Job: one win pick of a totalizator race is one combination; the popup shows its multiplier
        // and stake, and SCOMMETTI places it, the balance going down by the stake.
        [Fact]
        public void Totalizator_OneWinPick_IsOneCombination_StakedAndPlacedFromThePopup()
        {
            LogIn();
            var dataService = new DataService();
            // The balance is in hundredths and is read before the bet, for the check after
            // placing.
            var saldo = NavigatorService.UserInfo.Saldo;
            EventoItemIppicaModel vincente = null;
            // Every race returned with all filters null is searched for the horse's totalizator
            // win pick (bet type code 1). ?? keeps a match from an earlier race, so the last race
            // with that horse is used. At least one race must have it, or vincente stays null.
            foreach (var corsa in dataService.GetCorse(null, null, null, null, null, null, null).GetAwaiter().GetResult().Select(q => q.Corsa))
            {
                var righe = dataService.GetEventiIppica(corsa, (int)Tipo.Ippica.Totalizzatore, new TipoScommessaIppicaModel { Codice = 1 }).GetAwaiter().GetResult();
                vincente = righe.FirstOrDefault(q => q.NomeCavallo == "MAESTRALE")?.Evento1 ?? vincente;
            }
            AppFixture.OnMainThread(() =>
            {
                NavigatorService.ClearCarrello(Tipo.Carrello.IppicaTOT);
                NavigatorService.SetTipoCarrello(Tipo.Carrello.IppicaTOT);
                // The slip is cleared and its type set before the selection, so the pick is the
                // slip's only entry. SelectQuota returns a task, and the test blocks on it once
                // the main-thread call returns.
                return NavigatorService.SelectQuota(vincente, null, null, Tipo.Carrello.IppicaTOT, vincente.TipoScommessa);
            }).GetAwaiter().GetResult();
            try
            {
                AppFixture.OnMainThread(() => { Main.ShowCarrelloPopup(); return 0; });
                Assert.Equal("1", Within(() => Text("lblNumeroCombinazioniIppica") is "1" ? "1" : null));
                // One combination at the base stake gives 2,00 €.
                Assert.Equal("2,00 €", AppFixture.OnMainThread(() => Text("lblImportoScommessa")));
                Thread.Sleep(300);
                Assert.True(AppFixture.OnMainThread(() => Popup.FindByName<View>("btnSendScommessa").IsEnabled));

                AppFixture.OnMainThread(() => Popup.FindByName<Picker>("pickerMoltiplicatore").SelectedItem = "2");
                // A multiplier of 2 doubles the stake: 2,00 € × 2 = 4,00 €.
                Assert.Equal("4,00 €", AppFixture.OnMainThread(() => Text("lblImportoScommessa")));
                Assert.True(AppFixture.OnMainThread(() => Popup.FindByName<View>("btnSendScommessa").IsEnabled));

                Tap("btnSendScommessa");
                Assert.NotNull(Within(() => AppFixture.Dialogs.Any ? "" : null));
                Assert.Contains("SCOMMESSA ACCETTATA", AppFixture.Dialogs.Render());
                AppFixture.Dialogs.Tap("OK");
                // A fresh login reads the balance after the bet. It must be 400 hundredths, or
                // 4,00 €, lower: the doubled stake.
                Assert.Equal(saldo - 400, dataService.Login("demo", "1234").GetAwaiter().GetResult().Saldo);
            }
            finally
            {
                // The totalizator slip type is passed so that slip is the one closed.
                ClosePopup(Tipo.Carrello.IppicaTOT);
                NavigatorService.UserInfo = null;
            }
        }

        // Job: a ticket cashed out (the real-time cashout button) shows the new balance in the slip
        // popup as in the header.
        [Fact]
        public void Cashout_ThePopupShowsTheNewBalance()
        {
            var dataService = new DataService();
            var scommessa = new ScommessaModel(new AvvenimentoModel { CodiceProgramma = 26001, NumeroAvvenimento = 102 },
                new List<TipoScommessaModel> { new TipoScommessaModel { Codice = 3, Eventos = new List<EventoModel> { new EventoModel { CodiceProgramma = 26001, NumeroAvvenimento = 102, CodiceTipoScommessa = 3, NumeroEvento = 1 } } } });
            var carrello = new CarrelloModel { Importo = 2, Tipo = Tipo.Carrello.Reale.ToString(), Calcolo = Tipo.Calcolo.Multipla.ToString(), Scommessas = new List<ScommessaModel> { scommessa } };
            // A ticket is placed straight through the back end, before the App logs in, so there
            // is a ticket to cash out.
            var ticket = dataService.SendScommessa(dataService.Login("demo", "1234").GetAwaiter().GetResult(), carrello, "66").GetAwaiter().GetResult().IdTicket;
            LogIn();
            OpenPopup(Entry(101, 210));
            try
            {
                // Real-time mode is switched on before the button is built.
                NavigatorService.IsGetCashOutModeRealTime = true;
                var button = AppFixture.OnMainThread(() => new global::App.Controls.CashoutButton { BindingContext = ticket }.FindByName<Button>("ButtonCashout"));
                // Waits until the button shows a cashout offer before reading the header balance.
                Within(() => button.Text is string t && t.StartsWith("Cashout per") ? t : null);
                var prima = AppFixture.OnMainThread(() => Main.FindByName<Label>("lblSaldo").Text);
                AppFixture.OnMainThread(() => { button.SendClicked(); button.SendClicked(); return 0; });

                // Polls until the header balance differs from the figure read before the clicks.
                var header = Within(() => Main.FindByName<Label>("lblSaldo").Text is string t && t != prima ? t : null);
                // The balance is in hundredths, so dividing by 100 gives the two-decimal amount
                // that the header shows.
                var saldo = (dataService.Login("demo", "1234").GetAwaiter().GetResult().Saldo / 100).ToString("0.00");
                Assert.Equal(saldo, header);
                // The popup shows the same figure as the header, followed by " €".
                Assert.Equal(saldo + " €", AppFixture.OnMainThread(() => Text("lblSaldo")));
            }
            finally
            {
                // Stops the cashout tasks started for the button, so they do not keep running into
                // later tests.
                TaskManagerCashoutService.StopAllTasks();
                ClosePopup();
                NavigatorService.UserInfo = null;
            }
        }
    }
}
