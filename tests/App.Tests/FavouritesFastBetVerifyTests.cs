// Tests of the jobs verified on the host by helper b (favourites, live filters, home shortcuts,
// FastBet, Legabilità 3.0), with the real App and the back-end stand-in running (AppFixture).
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using App.ViewModels;
using Host.Screen;
using SharedLayer.Models;
using Xamarin.Forms;
using Xunit;

namespace App.Tests
{
    public class FavouritesFastBetVerifyTests
    {
        public FavouritesFastBetVerifyTests()
        {
            _ = AppFixture.App;
        }

        // What work gives once the App has settled (null while it has not).
        private static T Within<T>(Func<T> work, int tries = 50) where T : class
        {
            T result = null;
            for (int i = 0; i < tries && result == null; i++)
            {
                result = AppFixture.OnMainThread(work);
                if (result == null)
                    Thread.Sleep(100);
            }
            return result;
        }

        // The host's finger taps on the App's page; a tap nothing takes fails the test.
        private static void Tap(string target)
        {
            string error = AppFixture.OnMainThread(() => new Finger(AppFixture.Dialogs).Tap(NavigatorService.MainPage, target));
            Assert.True(error == null, error);
        }

        private static async Task LoggedIn(Func<Task> body)
        {
            NavigatorService.UserInfo = await new DataService().Login("demo", "1234");
            try
            {
                await body();
            }
            finally
            {
                NavigatorService.UserInfo = null;
            }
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

            Tap("SERIE A");

            var view = Within(() => NavigatorService.Breadcrumbs?.LastOrDefault()?.View as global::App.Views.Avvenimento.AvvenimentoView);
            Assert.Equal(10, view?.Manifestazione?.Codice);
            AppFixture.OnMainThread(() => { NavigatorService.ShowHome(); return 0; });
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

                    Assert.Null(AppFixture.OnMainThread(() => new Finger(AppFixture.Dialogs).Hold(NavigatorService.MainPage, "2.10")));
                    Assert.NotNull(Within(() => NavigatorService.PanelFastBet?.IsVisible == true ? "open" : null));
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
    }
}
