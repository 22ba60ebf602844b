// Tests of the jobs verified on the host (favourites, live filters, home shortcuts,
// FastBet, Legabilità 3.0), with the real App and the back-end stand-in running (AppFixture).
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using App.ViewModels;
using Host.Screen;
using SharedLayer.Models;
using Xamarin.Forms;
using Xunit;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;
using static App.Tests.Screen;

namespace App.Tests
{
    public class FavouritesFastBetVerifyTests
    {
        public FavouritesFastBetVerifyTests()
        {
            _ = AppFixture.App;
        }

        // Job: SPORT → PREFERITI lists the events of the favourite competitions (SERIE B's only).
        [Fact]
        public Task Favourites_ListTheEventsOfTheFavouriteCompetitions()
        {
            return LoggedIn(async () =>
            {
                NavigatorService.FiltroGlobale = null;
                var sport = new SportModel { Codice = 1, DescrizioneDisciplina = "CALCIO" };
                var serieB = new ManifestazioneModel { Codice = 11, CodiceDisciplina = 1, Descrizione = "SERIE B" };
                await NavigatorService.SetManifestazionePreferita(serieB, true);
                try
                {
                    var righe = await new AvvenimentoViewModel().Load(sport, null, NavigatorService.GetManifestazionePreferita(sport), null, null);

                    Assert.Equal(new[] { "PALERMO - BARI" }, righe.Where(q => q.TemplateName == "TemplateItemAvvenimento").Select(q => q.Avvenimento.Descrizione));
                }
                finally
                {
                    await NavigatorService.SetManifestazionePreferita(serieB, false);
                }
            });
        }

        // Job: LIVE, a nation or a live filter keeps only the live events that match it.
        [Fact]
        public async Task LiveFilters_KeepOnlyTheMatchingEvents()
        {
            var sport = new SportModel { Codice = 1 };
            var filtri = new FiltroLiveViewModel();
            filtri.Load(1);
            var (filtriLive, nazioni) = (NavigatorService.FiltriLive, NavigatorService.FiltriNazioniLive);
            async Task<string[]> Live()
            {
                var viewModel = new AvvenimentoLiveViewModel();
                await viewModel.Load(sport, null);
                return viewModel.Models.Select(q => q.Avvenimento.Descrizione).ToArray();
            }
            try
            {
                NavigatorService.FiltriNazioniLive = new[] { new FiltroNazioniLiveItemModel { CodiceDisciplina = 1, CodiceGruppoManifestazione = 6 } };
                Assert.Equal(new[] { "SIVIGLIA - VALENCIA" }, await Live());

                NavigatorService.FiltriNazioniLive = null;
                filtri.Models.First(q => q.Titolo == "MINUTAGGIO").Opzioni.First(q => q.Codice == "61-75").Selected = true;
                NavigatorService.FiltriLive = filtri.Models;
                Assert.Equal(new[] { "ARSENAL - CHELSEA" }, await Live());
            }
            finally
            {
                (NavigatorService.FiltriLive, NavigatorService.FiltriNazioniLive) = (filtriLive, nazioni);
            }
        }

        // Job: the home's SERIE A shortcut opens the competition's events.
        [Fact]
        public void HomeShortcut_OpensItsCompetition()
        {
            AppFixture.OnMainThread(() => { NavigatorService.ShowHome(); return 0; });
            Assert.NotNull(Within(() => ScreenPrinter.VisibleElements(NavigatorService.MainPage).Where(q => q.name == "shortcutsCollection")
                .Select(q => q.element).OfType<CollectionView>().FirstOrDefault(q => q.ItemsSource?.Cast<object>().Any() == true)));

            // a tap before the shortcut's row is bound does nothing, so the finger taps until the events show
            var view = Within(() =>
            {
                if (NavigatorService.Breadcrumbs?.LastOrDefault()?.View is global::App.Views.Avvenimento.AvvenimentoView shown)
                    return shown;
                new Finger(AppFixture.Dialogs).Tap(NavigatorService.MainPage, "SERIE A");
                return null;
            });
            Assert.Equal(10, view?.Manifestazione?.Codice);
            // back home, once the home is shown (ShowHome goes on after it returns)
            AppFixture.OnMainThread(() => { NavigatorService.ShowHome(); return 0; });
            Within(() => NavigatorService.Breadcrumbs?.LastOrDefault()?.View as global::App.Views.HomeViewAdvanced);
        }

        // Job: FastBet. A long press on an odd opens the quick bet; its stake is played as a single,
        // the balance goes down and the bet is reported to event tracking as the slip's is.
        [Fact]
        public Task FastBet_PlacesTheBetAndReportsIt()
        {
            return LoggedIn(async () =>
            {
                var saldo = (await new DataService().Login("demo", "1234")).Saldo;
                var tracker = new StringWriter();
                var error = Console.Error;
                Console.SetError(TextWriter.Synchronized(tracker));
                try
                {
                    AppFixture.OnMainThread(() => { NavigatorService.ShowHome(); return 0; });
                    Assert.NotNull(Within(() => ScreenPrinter.VisibleElements(NavigatorService.MainPage).Any(q => ScreenPrinter.TextOf(q.element) == "2.10") ? "shown" : null));

                    // a long press before the odd's tile is bound does nothing, so the finger holds until FastBet opens
                    Assert.NotNull(Within(() => NavigatorService.PanelFastBet?.IsVisible == true ? "open"
                        : new Finger(AppFixture.Dialogs).Hold(NavigatorService.MainPage, "2.10") is string error ? throw new InvalidOperationException(error) : null));
                    Assert.Null(AppFixture.OnMainThread(() => new Finger(AppFixture.Dialogs).Type(NavigatorService.MainPage, "txtImporto", "2")));
                    Tap("SCOMMETTI");

                    Assert.NotNull(Within(() => AppFixture.Dialogs.Any ? AppFixture.Dialogs.Render() : null));
                    Assert.Contains("SCOMMESSA ACCETTATA", AppFixture.OnMainThread(() => AppFixture.Dialogs.Render()));
                    AppFixture.OnMainThread(() => AppFixture.Dialogs.Tap("OK"));
                    Assert.Equal(saldo - 200, (await new DataService().Login("demo", "1234")).Saldo);
                    Assert.Contains("[galritec] bet", tracker.ToString());
                }
                finally
                {
                    Console.SetError(error);
                }
            });
        }

        // Job: Legabilità 3.0. With the operator's setting on, an outcome of a match in the slip takes
        // another of a common combinability group (1X2 "1", then OVER: a multiple of the two) and refuses
        // one of none (GOAL: the code's replace-or-system question).
        [Fact]
        public async Task Legabilita_CombinesOnlyOutcomesOfACommonGroup()
        {
            Assert.True(await ParameterService.Load());
            Assert.True(ParameterService.Legabilita30Enabled);
            var sport = new SportModel { Codice = 1 };
            var avvenimento = (await new AvvenimentoViewModel().Load(sport, null, new ManifestazioneModel { Codice = 10, Tipo = "Reale" }, null, null))
                .First(q => q.TemplateName == "TemplateItemAvvenimento" && q.Avvenimento.Descrizione == "INTER - MILAN").Avvenimento;
            var dettaglio = new AvvenimentoDetailViewModel();
            await dettaglio.Load(sport, null, null, null, avvenimento);
            EventoItemModel Esito(int tipo, string descrizione) => dettaglio.Models.SelectMany(q => new[] { q.Evento1, q.Evento2, q.Evento3 })
                .First(q => q?.CodiceTipoScommessa == tipo && q.Descrizione == descrizione);
            var (uno, over, goal) = (Esito(3, "1"), Esito(9942, "OVER"), Esito(18, "GOAL"));
            // the odd's tile, through which the slip reads the outcomes it holds
            global::App.Views.Evento.TipoNessuna.EventoItem Tile(EventoItemModel model) => new global::App.Views.Evento.TipoNessuna.EventoItem { Model = model };
            int Eventi() => AppFixture.OnMainThread(() => NavigatorService.GetEventi(NavigatorService.GetScommessas(Tipo.Carrello.Reale)).Count);
            FreshSlip();
            var (carrello, calcolo) = (NavigatorService.TipoCarrello, NavigatorService.TipoCalcolo);
            AppFixture.OnMainThread(() => { NavigatorService.TipoCarrello = Tipo.Carrello.Reale; NavigatorService.TipoCalcolo = Tipo.Calcolo.Multipla; NavigatorService.ClearCarrello(Tipo.Carrello.Reale); return 0; });
            try
            {
                await AppFixture.OnMainThread(() => NavigatorService.SelectQuota(uno, Tile(uno), null, Tipo.Carrello.Reale));
                await AppFixture.OnMainThread(() => NavigatorService.SelectQuota(over, Tile(over), null, Tipo.Carrello.Reale));
                Assert.False(AppFixture.Dialogs.Any);
                Assert.Equal(2, Eventi());
                // the two bet types make a multiple of their odds: 2,10 x 1,80, at 5 € a win of 18,90
                Assert.Equal("MULTIPLA A 2 X 3,78", AppFixture.OnMainThread(() => Main.FindByName<ContentView>("carrelloFrameset").FindByName<Label>("descrizioneTicket").Text));
                AppFixture.OnMainThread(() => { NavigatorService.CarrelloImporto.Value = 5; NavigatorService.UpdateCarrello(); return 0; });
                Assert.Equal("18,90", AppFixture.OnMainThread(() => NavigatorService.CarrelloVincitaPotenziale.Text));

                var scelta = AppFixture.OnMainThread(() => NavigatorService.SelectQuota(goal, Tile(goal), null, Tipo.Carrello.Reale));
                Assert.Contains("Vuoi attivare la modalità sistema o sostituire la quota?", Within(() => AppFixture.Dialogs.Any ? AppFixture.Dialogs.Render() : null));
                AppFixture.OnMainThread(() => AppFixture.Dialogs.Tap("ANNULLA"));
                await scelta;
                Assert.Equal(2, Eventi());
            }
            finally
            {
                AppFixture.OnMainThread(() => { NavigatorService.ClearCarrello(Tipo.Carrello.Reale); NavigatorService.CarrelloImporto.Value = null; (NavigatorService.TipoCarrello, NavigatorService.TipoCalcolo) = (carrello, calcolo); return 0; });
            }
        }
    }
}
