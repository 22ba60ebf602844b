// Tests of home, search, filters and bet types (helper jC's area), with the real App running
// (AppFixture).
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using App.Views.Filtro;
using App.Views.HomePage.Templates;
using App.Views.Ricerca;
using App.Views.TipoScommessa;
using SharedLayer.Models;
using Xamarin.Forms;
using Xunit;

namespace App.Tests
{
    public class BrowseSearchFilterTests
    {
        public BrowseSearchFilterTests()
        {
            _ = AppFixture.App;
        }

        private static IEnumerable<string> Texts(Element element)
        {
            if (element is Label label && label.Text != null)
                yield return label.Text;
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var text in Texts(child))
                    yield return text;
        }

        // Job: home. A block with no template of its own gets the empty layout, which hides it.
        [Fact]
        public void HomeBlockWithoutTemplateIsHidden()
        {
            var model = new HomePageMenuItemModel { TemplateName = SharedLayer.Models.HomePage.HomePageItemDataFactory.CreateTemplateEmpty().TemplateName };
            var view = new ItemTemplateHomePageSelector().SelectTemplate(model, null).CreateContent() as View;
            view.BindingContext = model;

            Assert.IsType<TemplateItemHomePageEmpty>(view);
            Assert.False(model.IsVisible);
        }

        // Job: filters. The odds range in force shows in the strip of the active filters.
        [Fact]
        public void ActiveOddsFilterShowsItsRange()
        {
            NavigatorService.FiltroGlobale = new FiltroGlobaleModel { QuotaMin = 150, QuotaMax = 10000 };

            var view = new FiltroGlobaleView(null, true);

            Assert.Contains("QUOTE 1,50 - 100,00+", Texts(view));
        }

        // Job: search. The last ten searches are offered, the one repeated last comes first.
        [Fact]
        public void RecentSearchesKeepTheLastTenNewestFirst()
        {
            var viewModel = new global::App.ViewModels.RicercaViewModel();
            for (int i = 0; i < 12; i++)
                viewModel.SetUltimeRicerche("squadra" + i);
            viewModel.SetUltimeRicerche("squadra5");

            var recent = Texts(new RicercaView()).Where(t => t.StartsWith("squadra")).ToList();

            Assert.Equal(10, recent.Count);
            Assert.Equal("squadra5", recent[0]);
            Assert.Single(recent, "squadra5");
        }

        // Job: search, through a stand-in control: the tap the platform hands to the
        // SfButton "CERCA" runs the search on the back end and shows its results.
        [Fact]
        public async Task SearchButtonTapShowsTheResults()
        {
            var view = new RicercaView();
            view.FindByName<Entry>("txtRicerca").Text = "INTER";
            var button = view.FindByName<Syncfusion.XForms.Buttons.SfButton>("btnRicerca");
            var risultati = view.FindByName<ListView>("listRisultati");

            foreach (var tap in button.GestureRecognizers.OfType<TapGestureRecognizer>())
                tap.SendTapped(button);
            for (int i = 0; i < 100 && !risultati.IsVisible; i++)
                await Task.Delay(50);

            Assert.True(risultati.IsVisible);
            Assert.NotEmpty(((System.Collections.IEnumerable)risultati.ItemsSource).Cast<object>());
        }

        // Job: bet types. A bet-type filter keeps only the types of its code; off again, all show.
        [Fact]
        public void BetTypeFilterNarrowsTheListAndBack()
        {
            var tipi = new List<TipoScommessaModel>
            {
                new TipoScommessaModel { Codice = 3, Descrizione = "1X2" },
                new TipoScommessaModel { Codice = 9, Descrizione = "U/O", InfoAggiuntiva = "1.5" },
                new TipoScommessaModel { Codice = 9, Descrizione = "U/O", InfoAggiuntiva = "2.5" },
            };
            var view = new TipoScommessaListaView();
            view.SetListaScommesse(null, tipi, null);
            var list = view.FindByName<CollectionView>("ScommesseCollectionView");

            view.FiltraListaScommesse(9);
            Assert.Equal(2, ((IEnumerable<TipoScommessaModel>)list.ItemsSource).Count());

            view.FiltraListaScommesse(null);
            Assert.Equal(3, ((IEnumerable<TipoScommessaModel>)list.ItemsSource).Count());
        }
    }
}
