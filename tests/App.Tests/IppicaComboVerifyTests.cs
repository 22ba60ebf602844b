using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using Xamarin.Forms;
using Xunit;
using static App.Tests.Screen;

namespace App.Tests
{
    /// <summary>
    /// Combination mode of the race detail: a runner tapped in each column of ACCOPPIATA ORDINE
    /// goes into the IppicaSC slip as one ordered pair, a system shown with its count of
    /// combinations and placed from the slip popup; the systems of an IppicaSC slip; and the rules
    /// of IppicaSCService for a system bet and for a runner taken off a map.
    /// </summary>
    public class IppicaComboVerifyTests
    {
        // The finger on a view that takes a tap.
        private static int Tap(View view)
        {
            view.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(view);
            return 0;
        }

        // Job: a runner tapped in each column of ACCOPPIATA ORDINE makes one pair; the slip popup
        // shows it as a system row with its count of combinations, and the stake typed on the row
        // is placed (SCOMMETTI) and accepted.
        [Fact]
        public async Task AccoppiataOrdine_OneRunnerPerColumn_IsASystemOfItsCombinationsPlacedFromThePopup()
        {
            _ = AppFixture.App;
            var dataService = new DataService();
            var user = await dataService.Login("demo", "1234");
            var saldo = user.Saldo;
            var tipo = new TipoScommessaIppicaModel { Codice = 111 };
            DataItemIppicaModel[] righe = null;
            foreach (var corsa in (await dataService.GetCorse(null, null, null, null, null, null, null)).Select(q => q.Corsa))
            {
                righe = (await dataService.GetEventiIppica(corsa, (int)Tipo.Ippica.Complementare, tipo)).ToArray();
                if (righe.Any(q => q.NomeCavallo == "AURORA"))
                    break;
            }
            var aurora = righe.First(q => q.NomeCavallo == "AURORA").Evento1;
            var vulcano = righe.First(q => q.NomeCavallo == "VULCANO").Evento2;
            Assert.Equal((111, 1, 2), (aurora.CodiceTipoScommessa, aurora.Mappa, vulcano.Mappa));

            var main = NavigatorService.MainPage;
            var popup = main.FindByName<global::App.Views.CarrelloPopup.CarrelloPopupView>("carrelloPopup");
            FreshSlip();
            await AppFixture.OnMainThread(() =>
            {
                NavigatorService.UserInfo = user;
                NavigatorService.SetDettaglioBonus(user);
                NavigatorService.Sistemi = null;
                NavigatorService.ClearCarrello(Tipo.Carrello.IppicaSC);
                NavigatorService.SetTipoCarrello(Tipo.Carrello.IppicaSC);
                NavigatorService.SetScommesseSCIncomplete(new List<ScommessaGroupModel>());
                NavigatorService.DataItemIppicaSC = righe.ToList();
                return NavigatorService.SelectQuota(aurora, null, null, Tipo.Carrello.IppicaSC, aurora.TipoScommessa);
            });
            try
            {
                await AppFixture.OnMainThread(() => NavigatorService.SelectQuota(vulcano, null, null, Tipo.Carrello.IppicaSC, vulcano.TipoScommessa));
                AppFixture.OnMainThread(() => { main.ShowCarrelloPopup(); return 0; });
                // The row once the slip has worked its systems out (the same row on two reads).
                global::App.Views.CarrelloPopup.ItemSistema riga = null, letta = null;
                for (int i = 0; i < 30 && (riga == null || riga != letta); i++)
                {
                    await Task.Delay(500);
                    riga = letta;
                    letta = AppFixture.OnMainThread(() => NavigatorService.CarrelloSistemaView?.FirstOrDefault(q => NavigatorService.Sistemi?.Contains(q.Model) == true));
                }
                Assert.Equal(("SISTEMA 1/1", "1"), AppFixture.OnMainThread(() => (riga.FindByName<Label>("lblSistema").Text, riga.FindByName<Label>("lblCombinazioni").Text)));

                // The row's stake field opens the keypad (and ticks the row): 3, OK; then SCOMMETTI.
                AppFixture.OnMainThread(() =>
                {
                    Tap(riga.FindByName<global::App.Controls.EntryKeyboard>("txtImporto").Content);
                    var tasti = Descendants(main.FindByName<StackLayout>("panelSoftKeyboard")).OfType<Button>().ToList();
                    tasti.First(q => q.Text == "3").SendClicked();
                    tasti.First(q => q.Text == "OK").SendClicked();
                    return 0;
                });
                Assert.Equal(("1", "3,00"), AppFixture.OnMainThread(() => (popup.Carrello.LblNumeroCombinazioni.Text, popup.FindByName<Label>("lblImportoTotaleSistema").Text)));
                AppFixture.OnMainThread(() => Tap(popup.FindByName<View>("btnSendScommessa")));
                for (int i = 0; i < 50 && !AppFixture.Dialogs.Any; i++)
                    await Task.Delay(100);
                Assert.Contains("SCOMMESSA ACCETTATA", AppFixture.Dialogs.Render());
                AppFixture.Dialogs.Tap("OK");
                Assert.Equal(saldo - 300, (await dataService.Login("demo", "1234")).Saldo);
            }
            finally
            {
                AppFixture.OnMainThread(() =>
                {
                    main.HideCarrelloPopup();
                    NavigatorService.ClearCarrello(Tipo.Carrello.IppicaSC);
                    NavigatorService.SetScommesseSCIncomplete(new List<ScommessaGroupModel>());
                    NavigatorService.Sistemi = null;
                    return 0;
                });
                NavigatorService.UserInfo = null;
            }
        }

        // A bet is a system when its runners make more than one combination; excluded runners do not count.
        private static List<ScommessaGroupModel> Scommessa(params (int mappa, int cavallo, bool esclusa)[] cavalli) => new List<ScommessaGroupModel>
        {
            new ScommessaGroupModel { TipoScommessaIppicas = new List<TipoScommessaIppicaModel> { new TipoScommessaIppicaModel { Codice = 111,
                Eventos = cavalli.Select(c => new EventoIppicaModel { CodiceTipoScommessa = 111, Mappa = c.mappa, NumeroCavallo = c.cavallo, Esclusa = c.esclusa }).ToList() } } }
        };

        [Fact]
        public void OneRunnerPerMap_IsNotASystem()
        {
            Assert.False(IppicaSCService.IsSistemaSC(Scommessa((1, 1, false), (2, 2, false))));
        }

        [Fact]
        public void TwoRunnersOnBothMaps_MakeASystemOfTwoCombinations()
        {
            Assert.True(IppicaSCService.IsSistemaSC(Scommessa((1, 1, false), (1, 2, false), (2, 1, false), (2, 2, false))));
        }

        [Fact]
        public void ExcludedRunner_IsLeftOutOfTheCombinations()
        {
            Assert.False(IppicaSCService.IsSistemaSC(Scommessa((1, 1, false), (1, 2, true), (2, 3, false))));
        }

        // An IppicaSC slip is one system of all its races: the combinations of each race's bet multiply.
        [Fact]
        public void IppicaSCSlip_IsOneSystemOfItsRaces_WhoseCombinationsMultiply()
        {
            _ = AppFixture.App;
            var slip = Scommessa((1, 1, false), (1, 2, false), (2, 1, false), (2, 2, false)).Concat(Scommessa((1, 3, false), (2, 4, false))).ToList();

            var sistema = Assert.Single(AppFixture.OnMainThread(() => new SystemCalculatorService().CalculateSystems(slip, 100, 100, Tipo.Carrello.IppicaSC)));

            Assert.Equal((2, 2), (sistema.Numero, sistema.SystemCounter.NumeroCombinazioni));
        }

        // Taking a runner off a map loses the combinations that only it made.
        private static EventoIppicaModel Scegli(int codice, params (int mappa, int cavallo)[] scelte)
        {
            var eventi = scelte.Select(s => new EventoIppicaModel { CodiceTipoScommessa = codice, Mappa = s.mappa, NumeroCavallo = s.cavallo }).ToList();
            NavigatorService.SetScommesseSCIncomplete(new List<ScommessaGroupModel>
            {
                new ScommessaGroupModel { TipoScommessaIppicas = new List<TipoScommessaIppicaModel> { new TipoScommessaIppicaModel { Codice = codice, Eventos = eventi } } }
            });
            return eventi.Last();
        }

        [Fact]
        public void RemovingARunnerOfAnOrderedPair_LosesOnlyItsPairs()
        {
            var rimosso = Scegli(111, (1, 1), (2, 3), (1, 2));

            var perse = IppicaSCService.GetCombinazioniToDelete(111, rimosso);

            Assert.Equal(new[] { "2-3" }, perse.Select(c => string.Join("-", c)));
        }

        [Fact]
        public void RemovingTheOnlyRunnerOfAMap_LosesEveryPair()
        {
            var rimosso = Scegli(111, (1, 1), (1, 2), (2, 3));

            var perse = IppicaSCService.GetCombinazioniToDelete(111, rimosso);

            Assert.Equal(new[] { "1-3", "2-3" }, perse.Select(c => string.Join("-", c)));
        }

        [Fact]
        public void RemovingARunnerOfUnorderedPairs_LosesThePairsWithIt()
        {
            var rimosso = Scegli(112, (1, 1), (1, 2), (1, 3));

            var perse = IppicaSCService.GetCombinazioniToDelete(112, rimosso);

            Assert.Equal(new[] { "1-3", "2-3" }, perse.Select(c => string.Join("-", c)));
        }

        [Fact]
        public void RemovingARunnerNotChosen_LosesNothing()
        {
            Scegli(111, (1, 1), (2, 2));

            Assert.Null(IppicaSCService.GetCombinazioniToDelete(111, new EventoIppicaModel { CodiceTipoScommessa = 111, Mappa = 1, NumeroCavallo = 5 }));
        }

        [Fact]
        public async Task LastFiveTickets_ShownOnlyToTheLoggedUserWithHorseTickets()
        {
            _ = AppFixture.ServerUrl;
            Assert.False(await NavigatorService.ExistLast5Tickets());

            NavigatorService.UserInfo = await new DataService().Login("demo", "1234");
            try
            {
                Assert.True(await NavigatorService.ExistLast5Tickets());
            }
            finally
            {
                NavigatorService.UserInfo = null;
            }
        }
    }
}
