// Sport browsing as a user meets it on the host: a second competition on the
// events screen, the tabs of bet-type kinds and the scorers, the combo picker, the bet-type filter
// list. Taps go through the host's finger (stubs/Host).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using App.Services;
using Host.Screen;
using App.Models;
using SharedLayer.BusinessLogic;
using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
using Xunit;
using static App.Tests.Screen;

namespace App.Tests
{
    public class BrowseCompetitionVerifyTests
    {
        public BrowseCompetitionVerifyTests()
        {
            _ = AppFixture.App;
        }

        // The texts on the App's page once they hold (and lack) the ones asked for; null if they never do.
        private static List<string> Shown(string[] with, params string[] without) =>
            Within(() => ScreenPrinter.VisibleElements(NavigatorService.MainPage).Select(q => ScreenPrinter.TextOf(q.element)).ToList() is var texts
                && with.All(texts.Contains) && !without.Any(texts.Contains) ? texts : null);

        private static void OpenSerieA()
        {
            Tap("SPORT");
            Tap("ITALIA");
            Shown(new[] { "SERIE B" });
            Tap("SERIE A");
            Assert.NotNull(Shown(new[] { "INTER - MILAN" }));
        }

        // Job: browse. After SERIE A, SERIE B shows its own events on the events screen already built.
        [Fact]
        public void SecondCompetition_ShowsItsOwnEvents()
        {
            OpenSerieA();
            Tap("SPORT");
            Tap("ITALIA");
            Tap("SERIE B");

            Assert.NotNull(Shown(new[] { "SERIE B", "PALERMO - BARI" }, "INTER - MILAN"));
        }

        // Job: a competition's scorers tab lists each scorer by the player's name.
        [Fact]
        public void CompetitionScorersTab_ListsThePlayers()
        {
            OpenSerieA();
            try
            {
                Tap("MARCATORI");
                Assert.NotNull(Shown(new[] { "PARTITE", "ROSSI", "BIANCHI" }));
            }
            finally
            {
                Tap("PARTITE");
            }
        }

        // Job: an event's detail offers MARCATORI, which lists the scorers of the chosen team.
        [Fact]
        public void EventDetail_OffersScorers()
        {
            OpenSerieA();
            Tap("INTER - MILAN");
            Assert.NotNull(Shown(new[] { "1X2 FINALE", "MARCATORI" }));
            try
            {
                Tap("MARCATORI");
                Assert.NotNull(Shown(new[] { "INTER", "ROSSI" }));
            }
            finally
            {
                Tap("PARTITE");
                NavigatorService.TabGruppiTipiScommesse = TipoTabGruppiTipiScommesse.Evento;
            }
        }

        // Job: a combo market opens the two-column picker; its choice goes into the slip.
        [Fact]
        public void ComboMarket_PickerChoiceGoesIntoTheSlip()
        {
            AppFixture.OnMainThread(() => { NavigatorService.SetScommessas(new List<ScommessaGroupModel>(), Carrello.Reale); return 0; });
            OpenSerieA();
            Tap("INTER - MILAN");
            try
            {
                Tap("SELEZIONA LA QUOTA");
                Assert.NotNull(Shown(new[] { "CONFERMA", "1", "X", "1-0 (7,50)", "2-0 (10,00)" }));
                Tap("btnPickerConfirm");

                var eventi = AppFixture.OnMainThread(() => NavigatorService.GetScommessas(Carrello.Reale).SelectMany(q => q.TipoScommessas).SelectMany(q => q.Eventos).ToList());
                Assert.Contains(eventi, q => q.Descrizione == "1-0" && q.Quota == 750);
            }
            finally
            {
                AppFixture.OnMainThread(() => { NavigatorService.SetScommessas(new List<ScommessaGroupModel>(), Carrello.Reale); return 0; });
            }
        }

        // Job: "TUTTE" lists the group's bet types with their filters; the one chosen gives the odds shown.
        [Fact]
        public void AllBetTypes_ListsTheGroupAndChoosingOneShowsItsOdds()
        {
            OpenSerieA();
            Tap("TUTTE");
            var texts = Shown(new[] { "SCEGLI LA SCOMMESSA", "RISULTATO ESATTO" });
            Assert.Equal(3, texts.Count(q => q == "DOPPIA CHANCE"));

            Tap("DOPPIA CHANCE#3");

            Assert.NotNull(Shown(new[] { "1X", "1.28" }, "SCEGLI LA SCOMMESSA", "2.10"));
        }
    }
}
