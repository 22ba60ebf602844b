// The slip's jobs as a user meets them in the slip popup (helper v2's area): a multiple's and a
// system's winnings, a booking listed and deleted; and the systems maths CarrelloTests leaves.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using App.Models;
using App.Services;
using App.Views;
using App.Views.CarrelloPopup;
using App.Views.Prenotazione;
using SharedLayer.Models;
using Xamarin.Forms;
using Xunit;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;
using static App.Tests.Screen;

namespace App.Tests
{
    public class SlipVerifyTests
    {
        public SlipVerifyTests()
        {
            _ = AppFixture.App;
        }

        // One slip entry: the outcomes (numero evento, odds in hundredths) of one event of a bet type.
        private static ScommessaGroupModel Entry(int numeroAvvenimento, params (int numero, int quota)[] esiti)
        {
            var avvenimento = new AvvenimentoModel { CodiceProgramma = 26001, NumeroAvvenimento = numeroAvvenimento, CodiceDisciplina = 1, Descrizione = "A" + numeroAvvenimento };
            var eventi = esiti.Select(q => new EventoModel { CodiceProgramma = 26001, NumeroAvvenimento = numeroAvvenimento, CodiceDisciplina = 1, CodiceTipoScommessa = 3, NumeroEvento = q.numero, Quota = q.quota, QuotaSelected = q.quota }).ToList();
            return new ScommessaGroupModel { Avvenimento = avvenimento, TipoScommessas = new List<TipoScommessaModel> { new TipoScommessaModel { Codice = 3, Eventos = eventi } } };
        }

        // The system rows once the slip has worked its systems out (they are the slip's own).
        private static List<ItemSistema> Sistemi()
        {
            List<ItemSistema> righe = null;
            for (int i = 0; i < 3; i++)
            {
                Thread.Sleep(300);
                righe = Within(() => NavigatorService.CarrelloSistemaView is { Count: >= 1 } r && r.All(q => NavigatorService.Sistemi?.Contains(q.Model) == true) ? r : null);
            }
            return righe;
        }

        // A system row's stake field opened (which ticks the row) and its stake typed.
        private static void Gioca(ItemSistema riga, string importo)
        {
            Tap(riga.FindByName<global::App.Controls.EntryKeyboard>("txtImporto"));
            Digita(importo);
        }

        // Job: a multiple's total odds and potential win show in the popup and follow the stake.
        [Fact]
        public void Multiple_PopupShowsTotalOddsAndPotentialWin()
        {
            OpenPopup(Tipo.Calcolo.Multipla, Entry(101, (1, 210)), Entry(102, (1, 185)));
            try
            {
                Tap(AppFixture.OnMainThread(() => Popup.FindByName<StackLayout>("panelInputMultipla")));
                Digita("10");

                Assert.Equal("3,89", Within(() => Text("lblQuotaTotale") is "3,89" ? "3,89" : null));
                Assert.Equal("38,85", Within(() => Text("lblVincitaPotenziale") is "38,85" ? "38,85" : null));
                Assert.False(AppFixture.OnMainThread(() => Popup.FindByName<StackLayout>("panelImportiSistema").IsVisible));
            }
            finally
            {
                ClosePopup();
            }
        }

        // Job: a system chosen in the popup with its stake shows its lowest win (one combination,
        // the lowest odds) and highest (every combination wins).
        [Fact]
        public void System_PopupShowsTheChosenSystemsWinnings()
        {
            NavigatorService.UserInfo = new DataService().Login("demo", "1234").GetAwaiter().GetResult();
            OpenPopup(Tipo.Calcolo.Sistema, Entry(101, (1, 210)), Entry(102, (1, 185)));
            try
            {
                var singole = Sistemi().Single(q => q.Model.Numero == 1);
                Gioca(singole, "2");

                Assert.Equal("7,90 €", Within(() => Text("lblVincitaMax") is "7,90 €" ? "7,90 €" : null));
                Assert.Equal("3,70 €", AppFixture.OnMainThread(() => Text("lblVincitaMin")));
                Assert.Equal("4,00", AppFixture.OnMainThread(() => Text("lblImportoTotaleSistema")));
            }
            finally
            {
                ClosePopup();
                NavigatorService.UserInfo = null;
            }
        }

        // With several systems chosen the ticket's lowest win is the lowest system's, its highest the
        // sum of the systems' highest.
        [Fact]
        public void System_TicketWinningsOfSeveralSystems()
        {
            NavigatorService.UserInfo = new DataService().Login("demo", "1234").GetAwaiter().GetResult();
            OpenPopup(Tipo.Calcolo.Sistema, Entry(101, (1, 210)), Entry(102, (1, 185)));
            try
            {
                var righe = Sistemi();
                Gioca(righe.Single(q => q.Model.Numero == 1), "1");
                Gioca(righe.Single(q => q.Model.Numero == 2), "1");

                Assert.Equal("7,84 €", Within(() => Text("lblVincitaMax") is "7,84 €" ? "7,84 €" : null));
                Assert.Equal("1,85 €", AppFixture.OnMainThread(() => Text("lblVincitaMin")));
            }
            finally
            {
                ClosePopup();
                NavigatorService.UserInfo = null;
            }
        }

        // Two outcomes of one event are never in one combination, so a size that would need both
        // is left out.
        [Fact]
        public void OutcomesOfOneEvent_AreNeverCombined()
        {
            var entries = new[] { Entry(101, (1, 210), (2, 330)), Entry(102, (1, 185)) };
            AppFixture.OnMainThread(() =>
            {
                NavigatorService.TipoCarrello = Tipo.Carrello.Reale;
                NavigatorService.SetScommessas(entries.ToList(), Tipo.Carrello.Reale);
                NavigatorService.ViewCarrello = new CarrelloView();
                return 0;
            });

            var sistemi = new SystemCalculatorService().CalculateSystems(entries, 100, 100, Tipo.Carrello.Reale);
            NavigatorService.ClearCarrello(Tipo.Carrello.Reale);

            Assert.Equal(new[] { 1, 2 }, sistemi.Select(q => q.Numero));
            Assert.Equal(3, sistemi[0].SystemCounter.Singole);
            Assert.Equal(2, sistemi[1].SystemCounter.NumeroCombinazioni);
            Assert.Equal(3.885M, sistemi[1].QuotaMin);
            Assert.Equal(6.105M, sistemi[1].QuotaMax);
        }

        // The booking session the App keeps (StorageService's place).
        private static string Sessione() => Application.Current.Properties.TryGetValue(ParameterService.CodiceSessionePrenotazione, out object codice) ? codice as string : null;

        // Job: a booking made from the slip is listed under its nickname and deleted from the list,
        // on the server too; with the last one gone the session ends.
        [Fact]
        public void Booking_IsListedAndDeletedFromTheList()
        {
            AppFixture.OnMainThread(() =>
            {
                NavigatorService.UserInfo = null;
                Application.Current.Properties.Remove(ParameterService.NicknamePrenotazione);
                Application.Current.Properties.Remove(ParameterService.CodiceSessionePrenotazione);
                Application.Current.Properties.Remove(ParameterService.DataScadenzaPrenotazione);
                return 0;
            });
            OpenPopup(Tipo.Calcolo.Multipla, Entry(101, (1, 210)), Entry(102, (1, 185)));
            string sessione;
            try
            {
                AppFixture.OnMainThread(() => { NavigatorService.CarrelloImporto.Value = 5; Popup.Carrello.SendPrenotazione(); return 0; });
                sessione = Within(() => Sessione());
                AppFixture.OnMainThread(() => { Main.FindByName<StackLayout>("panelEsitoPrenotazione").Children.OfType<Button>().Single().SendClicked(); return 0; });
            }
            finally
            {
                ClosePopup();
            }

            AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["prenotazioni"](); return 0; });
            var item = Within(() => NavigatorService.ViewPrenotazione == null ? null : Descendants(NavigatorService.ViewPrenotazione).OfType<PrenotazioneItem>().FirstOrDefault());
            Assert.Equal("5,00 €", AppFixture.OnMainThread(() => item.FindByName<Label>("lblImportoUnitario").Text));

            AppFixture.OnMainThread(() =>
            {
                var chiudi = Descendants(item).OfType<Image>().Single(q => q.GestureRecognizers.Count > 0);
                ((TapGestureRecognizer)chiudi.GestureRecognizers[0]).SendTapped(chiudi);
                return 0;
            });

            Assert.NotNull(Within(() => Sessione() == null ? "chiusa" : null));
            Assert.Empty(new DataService().GetPrenotazioni(sessione).GetAwaiter().GetResult());
            // The session's end opens the account, which asks a guest to log in: the guest declines.
            Thread.Sleep(300);
            AppFixture.OnMainThread(() => { Main.FindByName<Button>("btnLoginClose").SendClicked(); return 0; });
        }
    }
}
