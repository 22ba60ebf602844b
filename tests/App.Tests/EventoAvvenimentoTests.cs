// Tests of an event's markets, picking an odd and the events list (helper jB's area: Views/Evento,
// Views/Avvenimento, ItemTemplateEventoSelector), with the real App running (AppFixture).
using System;
using System.Collections.Generic;
using System.Linq;
using App.Models;
using App.Services;
using SharedLayer.Models;
using Xamarin.Forms;
using Xunit;
using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;

namespace App.Tests
{
    public class EventoAvvenimentoTests
    {
        public EventoAvvenimentoTests()
        {
            _ = AppFixture.App;
        }

        private static EventoItemModel Quota(int numeroAvvenimento, int numeroEvento) => new EventoItemModel
        {
            CodiceDisciplina = 1, CodiceManifestazione = 21, CodiceProgramma = 300, NumeroAvvenimento = numeroAvvenimento,
            CodiceTipoScommessa = 3, NumeroEvento = numeroEvento, Descrizione = numeroEvento.ToString(), Quota = 185,
            DescrizioneAvvenimento = "Alfa - Beta"
        };

        private static IEnumerable<T> Find<T>(Element element)
        {
            if (element is T found)
                yield return found;
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var item in Find<T>(child))
                    yield return item;
        }

        // Job: an event's markets. A row is drawn by the layout its TemplateName names; a name the
        // selector does not know gets the blank row.
        [Fact]
        public void RowsGetTheirLayoutAndUnknownNamesTheBlankOne()
        {
            var selector = new ItemTemplateEventoSelector(new ManifestazioneModel { Codice = 21 }, null, Carrello.Reale);

            var known = selector.SelectTemplate(new DataItemModel { TemplateName = "TemplateItemNessuna33" }, null).CreateContent();
            var unknown = selector.SelectTemplate(new DataItemModel { TemplateName = "TemplateItemNonEsiste" }, null).CreateContent();

            Assert.IsType<global::App.Views.Evento.TipoNessuna.TemplateItem33>(known);
            Assert.IsType<global::App.Views.Evento.TipoEmpty.TemplateItem>(unknown);
        }

        // Job: picking an odd. A tap on an odd of a row puts it in the slip; a second tap takes it
        // out again.
        [Fact]
        public void TappingAnOddAddsItToTheSlipAndTappingAgainRemovesIt()
        {
            NavigatorService.SetScommessas(new List<ScommessaGroupModel>(), Carrello.Reale);
            var row = new DataItemModel { TemplateName = "TemplateItemNessuna11", Evento1 = Quota(1, 1) };
            var cell = (ViewCell)new ItemTemplateEventoSelector(null, null, Carrello.Reale).SelectTemplate(row, null).CreateContent();
            cell.BindingContext = row;
            var odd = Find<global::App.Views.Evento.TipoNessuna.EventoItem>(cell.View).Single();

            odd.Select(odd, EventArgs.Empty);
            Assert.True(NavigatorService.ExistScommessa(row.Evento1));

            odd.Select(odd, EventArgs.Empty);
            Assert.False(NavigatorService.ExistScommessa(row.Evento1));
        }

        // A plurime odd the row disables (order or disorder not allowed) ignores the tap.
        [Fact]
        public void DisabledPlurimeOddIgnoresTheTap()
        {
            NavigatorService.SetScommessas(new List<ScommessaGroupModel>(), Carrello.Reale);
            var quota = Quota(2, 1);
            var odd = new global::App.Views.Evento.TipoPlurime.EventoItem { Model = quota, Disabled = true, TipoCarrello = Carrello.Reale };

            odd.Select(odd, EventArgs.Empty);

            Assert.False(NavigatorService.ExistScommessa(quota));
        }

        // Job: browse. The events screen of a competition becomes the navigator's events screen
        // and shows the sport and the competition in its header.
        [Fact]
        public void EventsScreenShowsItsCompetition()
        {
            var sport = new SportModel { Codice = 1, DescrizioneDisciplina = "CALCIO" };
            var manifestazione = new ManifestazioneModel { Codice = 99999, Descrizione = "SERIE Z", Tipo = "Reale" };

            var view = new global::App.Views.Avvenimento.AvvenimentoView(sport, new GruppoManifestazioneModel { Codice = 1, Tipo = "Reale" }, manifestazione);

            Assert.Same(view, NavigatorService.ViewAvvenimenti);
            var texts = Find<Label>(view).Select(l => l.Text).ToList();
            Assert.Contains("CALCIO", texts);
            Assert.Contains("SERIE Z", texts);
        }
    }
}
