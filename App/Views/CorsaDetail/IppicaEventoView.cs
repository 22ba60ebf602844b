/*
 * Picks and builds the cells of a race's runner list. The list gets its cells from a selector that
 * holds one DataTemplate per known TemplateName, made once when the list is built. Each template's
 * factory runs when a cell is created and reads the race, the detail view and the cart kind from
 * NavigatorService at that moment. Cells therefore follow whichever race detail is current when
 * they are made.
 */
using App.Interfaces;
using App.Models;
using App.Services;
using App.Views.Evento.TipoIppica;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace App.Views.CorsaDetail
{
    /// <summary>
    /// The runner list of a race detail. Each row (DataItemIppicaModel) is drawn by the
    /// Evento/TipoIppica template its TemplateName names, built for the detail's race and for
    /// the slip of the mode chosen when the row is drawn; an unknown name gets the empty row.
    /// </summary>
    public class IppicaEventoView : ListView
    {
        /// <summary>
        /// RetainElement makes a cell for each row instead of reusing cells across rows, so each
        /// cell keeps the race, view and cart kind it was built with.
        /// </summary>
        public IppicaEventoView() : base(ListViewCachingStrategy.RetainElement)
        {
            // Rows drawn by different templates have different heights, so each row is sized by
            // its own cell.
            HasUnevenRows = true;
            SeparatorVisibility = SeparatorVisibility.None;
            ItemTemplate = new IppicaEventoTemplateSelector();
        }

        private class IppicaEventoTemplateSelector : DataTemplateSelector
        {
            private readonly Dictionary<string, DataTemplate> templates = new Dictionary<string, DataTemplate>();

            /// <summary>
            /// Read on every access. When no race detail is registered this is null, and the
            /// templates built then get a null race and view.
            /// </summary>
            private static CorsaModel Corsa => NavigatorService.ViewDettaglioCorsa?.Corsa;

            private static IView View => NavigatorService.ViewDettaglioCorsa;

            public IppicaEventoTemplateSelector()
            {
                // Each factory passes the race, the view and the cart kind as they are when the
                // cell is created. TemplateItemQF and the empty row are built without them.
                Add("TemplateItemG1", () => new TemplateItemG1(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemG2", () => new TemplateItemG2(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemG3", () => new TemplateItemG3(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemG4", () => new TemplateItemG4(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemG5", () => new TemplateItemG5(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemQF", () => new TemplateItemQF());
                Add("TemplateItemQFVP", () => new TemplateItemQFVP(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemTOTVP", () => new TemplateItemTOTVP(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemSC", () => new TemplateItemSC(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemSC_31", () => new TemplateItemSC_31(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemSC_32", () => new TemplateItemSC_32(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemSC_33", () => new TemplateItemSC_33(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemSC_AD", () => new TemplateItemSC_AD(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemSC_AO", () => new TemplateItemSC_AO(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemSC_NoPiazzato", () => new TemplateItemSC_NoPiazzato(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemSC_PD", () => new TemplateItemSC_PD(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemSC_TD", () => new TemplateItemSC_TD(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemSC_TO", () => new TemplateItemSC_TO(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemSC_TT", () => new TemplateItemSC_TT(Corsa, View, NavigatorService.TipoCarrello));
                Add("TemplateItemEmpty", () => new global::App.Views.Evento.TipoEmpty.TemplateItem());
            }

            /// <summary>
            /// A later Add with the same name replaces the earlier template.
            /// </summary>
            private void Add(string name, Func<object> create)
            {
                templates[name] = new DataTemplate(create);
            }

            /// <summary>
            /// Returns the stored template instance, so the list sees the same fixed set of
            /// templates on every call. The empty row is returned for an item that is not a
            /// DataItemIppicaModel, a null TemplateName, a name not added above, or any exception.
            /// </summary>
            protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            {
                try
                {
                    string name = (item as DataItemIppicaModel)?.TemplateName;
                    if (name != null && templates.TryGetValue(name, out DataTemplate template))
                        return template;
                }
                catch (Exception ex)
                {
                    App.ManageException(ex);
                }
                return templates["TemplateItemEmpty"];
            }
        }
    }
}
