// Tests of the jobs verified on the host by helper v1 (home, browse, an event's markets), with the
// real App and the back-end stand-in running (AppFixture).
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using App.Services;
using App.ViewModels;
using App.Views;
using App.Views.HomePage.Templates;
using Xunit;

namespace App.Tests
{
    public class BrowseMarketsVerifyTests
    {
        public BrowseMarketsVerifyTests()
        {
            _ = AppFixture.App;
        }

        // Job: browse. A sport's competition group, as the server lists it, opens its competitions.
        [Fact]
        public async Task GroupOfASportListsItsCompetitions()
        {
            NavigatorService.FiltroGlobale = null;
            var gruppi = new GruppoManifestazioneViewModel();
            await gruppi.Load(1);
            var gruppo = gruppi.Models.First();

            var manifestazioni = new ManifestazioneViewModel();
            await manifestazioni.Load(1, gruppo.Codice, gruppo.Tipo);

            Assert.Contains(manifestazioni.Models, q => q.Descrizione == "SERIE A");
        }

        // Job: browse. A competition's events come as a day row, the match row and its odds row.
        [Fact]
        public async Task EventsListHasDayMatchAndOddsRows()
        {
            NavigatorService.FiltroGlobale = null;
            var sport = new SharedLayer.Models.SportModel { Codice = 1 };
            var manifestazione = new SharedLayer.Models.ManifestazioneModel { Codice = 10, CodiceDisciplina = 1, Tipo = "Reale" };

            var righe = await new AvvenimentoViewModel().Load(sport, null, manifestazione, null, null);

            Assert.Equal(new[] { "TemplateItemData", "TemplateItemAvvenimento" }, righe.Take(2).Select(q => q.TemplateName));
            Assert.Equal("INTER - MILAN", righe[1].Avvenimento.Descrizione);
            Assert.Equal(210, righe[2].Evento1.Quota);
        }

        // Job: an event's markets. Each bet type comes as its heading and then its odds.
        [Fact]
        public async Task EventMarketsHaveHeadingThenOdds()
        {
            NavigatorService.FiltroGlobale = null;
            var sport = new SharedLayer.Models.SportModel { Codice = 1 };
            var avvenimento = (await new AvvenimentoViewModel().Load(sport, null, new SharedLayer.Models.ManifestazioneModel { Codice = 10, Tipo = "Reale" },
                null, null)).First(q => q.TemplateName == "TemplateItemAvvenimento").Avvenimento;
            var viewModel = new AvvenimentoDetailViewModel();

            await viewModel.Load(sport, null, null, null, avvenimento);

            Assert.Equal("TemplateItemDetailTipoScommessa", viewModel.Models[0].TemplateName);
            Assert.Equal("1X2 FINALE", viewModel.Models[0].DescrizioneTipoScommessa);
            Assert.True(viewModel.Models[1].Evento1.Quota > 0);
        }

        // Job: home. The home, made on the App's main thread as ShowHome makes it (its constructor
        // binds it), binds the templates that load their own data. Made elsewhere, its binding
        // ran on two pool threads at once with the test's own BindView and lost the blocks' views.
        [Fact]
        public void HomeBindsItsShortcuts()
        {
            var home = AppFixture.OnMainThread(() => new HomeViewAdvanced());

            TemplateItemHomeShortcuts shortcuts = null;
            for (int i = 0; i < 50 && shortcuts == null; i++)
            {
                shortcuts = AppFixture.OnMainThread(() => home.HomePageItemModels?.FirstOrDefault(q => q.TemplateName == "TemplateItemHomeShortcuts")?.View
                    is TemplateItemHomeShortcuts view && view.ItemsSource?.Count > 0 ? view : null);
                if (shortcuts == null)
                    Thread.Sleep(100);
            }

            Assert.NotNull(shortcuts);
        }
    }
}
