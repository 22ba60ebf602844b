/*
 * Picks the visual template for each row of a Xamarin.Forms list by matching the row's template
 * name against a table of named DataTemplates. The constructor fills that table once. Each entry
 * holds a factory that builds a new view whenever the list asks for one. Most factories pass the
 * shared Manifestazione, the host view, the streaming flag and the cart kind into the view's
 * constructor, while header, date and similar entries take no arguments. OnSelectTemplate runs per
 * item: it accepts only DataItemModel rows, looks up their TemplateName, and falls back to the
 * entry named TemplateItemEmpty when the name is unknown. Errors in either step go to
 * App.ManageException instead of propagating.
 */
using App.Models;
using App.Interfaces;
using FFImageLoading.Svg.Forms;
using SharedLayer.BusinessLogic;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace App.Services
{
    /// <summary>
    /// Set as a list's item template, it is asked by the list for each bound item through
    /// OnSelectTemplate. It hands back one of the DataTemplate objects built in the constructor.
    /// </summary>
    public class ItemTemplateEventoSelector : DataTemplateSelector
    {
        /// <summary>
        /// The factory lambdas read this property when each view is built, not when the table is
        /// built, because they reach it through the instance. Assigning a new value later changes
        /// what views created afterwards receive, while views already built keep the reference they
        /// were given.
        /// </summary>
        public ManifestazioneModel Manifestazione { get; set; }
     
        /// <summary>
        /// OnSelectTemplate scans this list linearly by name. It is public and settable: setting it
        /// to null makes every selection return null, and a list without an entry named
        /// TemplateItemEmpty loses the fallback for unknown names.
        /// </summary>
        public List<TemplateModel> Templates { get; set; }

        /// <summary>
        /// Unlike Manifestazione, view, tipoCarrello and streaming are captured by the lambdas as
        /// the values passed here, so they stay fixed for the life of the selector. streaming
        /// defaults to false, so callers that omit it get false passed to every view that accepts
        /// the flag.
        /// </summary>
        public ItemTemplateEventoSelector(ManifestazioneModel manifestazione, IView view, Carrello tipoCarrello, bool streaming = false)
        {
            // If any Add throws, the catch reports it and the constructor still returns. Templates
            // then holds only the entries added before the failure.
            try
            {
                // Stored on the property rather than captured as the parameter, so the lambdas
                // below see whatever the property holds at the moment a view is created.
                Manifestazione = manifestazione;

                // Each DataTemplate is created once here, so later selections return the same
                // instance for a given name. Items that share a template name therefore share one
                // DataTemplate object.
                Templates = new List<TemplateModel>();
                // No view is constructed here; the DataTemplate only wraps the factory. The list
                // invokes it each time it needs a new view for an item mapped to this name, so
                // every call yields a separate view. Names are matched by exact, case-sensitive
                // string equality.
                Templates.Add(new TemplateModel() { Name = "TemplateItemNessuna11", Template = new DataTemplate(() => { return new Views.Evento.TipoNessuna.TemplateItem11(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemNessuna21", Template = new DataTemplate(() => { return new Views.Evento.TipoNessuna.TemplateItem21(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemNessuna22", Template = new DataTemplate(() => { return new Views.Evento.TipoNessuna.TemplateItem22(Manifestazione, view,streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemNessuna31", Template = new DataTemplate(() => { return new Views.Evento.TipoNessuna.TemplateItem31(Manifestazione, view,streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemNessuna32", Template = new DataTemplate(() => { return new Views.Evento.TipoNessuna.TemplateItem32(Manifestazione, view,streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemNessuna33", Template = new DataTemplate(() => { return new Views.Evento.TipoNessuna.TemplateItem33(Manifestazione, view,streaming, tipoCarrello); }) });

                // Header entries use parameterless constructors, so they ignore Manifestazione,
                // view, streaming and cart kind. Only the row entries that follow receive those
                // arguments.
                Templates.Add(new TemplateModel() { Name = "TemplateItemPivotHeaderL1", Template = new DataTemplate(() => { return new Views.Evento.TipoPivot.TemplateItemHL1(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemPivotHeaderL2", Template = new DataTemplate(() => { return new Views.Evento.TipoPivot.TemplateItemHL2(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemPivotHeaderL3", Template = new DataTemplate(() => { return new Views.Evento.TipoPivot.TemplateItemHL3(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemPivotL1", Template = new DataTemplate(() => { return new Views.Evento.TipoPivot.TemplateItemL1(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemPivotL2", Template = new DataTemplate(() => { return new Views.Evento.TipoPivot.TemplateItemL2(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemPivotL3", Template = new DataTemplate(() => { return new Views.Evento.TipoPivot.TemplateItemL3(Manifestazione, view, streaming, tipoCarrello); }) });

                // A second set of pivot headers and rows without the L in the name. An item must
                // carry the exact string: TemplateItemPivotHeader1 does not match
                // TemplateItemPivotHeaderL1, and the reverse holds too.
                Templates.Add(new TemplateModel() { Name = "TemplateItemPivotHeader1", Template = new DataTemplate(() => { return new Views.Evento.TipoPivot.TemplateItemH1(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemPivotHeader2", Template = new DataTemplate(() => { return new Views.Evento.TipoPivot.TemplateItemH2(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemPivotHeader3", Template = new DataTemplate(() => { return new Views.Evento.TipoPivot.TemplateItemH3(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemPivot1", Template = new DataTemplate(() => { return new Views.Evento.TipoPivot.TemplateItem1(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemPivot2", Template = new DataTemplate(() => { return new Views.Evento.TipoPivot.TemplateItem2(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemPivot3", Template = new DataTemplate(() => { return new Views.Evento.TipoPivot.TemplateItem3(Manifestazione, view, streaming, tipoCarrello); }) });

                // Lookup depends only on these Name strings, not on the view class names. Changing
                // a Name here silently sends items that still carry the old name to
                // TemplateItemEmpty.
                Templates.Add(new TemplateModel() { Name = "TemplateItemComboCasaOspiti", Template = new DataTemplate(() => { return new Views.Evento.TipoCombo.TemplateItemCasaOspiti(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemComboSelezioneQuota", Template = new DataTemplate(() => { return new Views.Evento.TipoCombo.TemplateItemSelezioneQuota(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemComboEsito", Template = new DataTemplate(() => { return new Views.Evento.TipoCombo.TemplateItemEsito(Manifestazione, view, streaming, tipoCarrello); }) });
                // In the Live group, the part of each name after TemplateItemLive matches the
                // suffix of the TipoLive view class it builds. For example, TemplateItemLiveSM22
                // builds TemplateItemSM22.
                Templates.Add(new TemplateModel() { Name = "TemplateItemLive11", Template = new DataTemplate(() => { return new Views.Evento.TipoLive.TemplateItem11(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemLive22", Template = new DataTemplate(() => { return new Views.Evento.TipoLive.TemplateItem22(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemLiveM22", Template = new DataTemplate(() => { return new Views.Evento.TipoLive.TemplateItemM22(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemLive33", Template = new DataTemplate(() => { return new Views.Evento.TipoLive.TemplateItem33(Manifestazione, view, streaming, tipoCarrello); }) });

                Templates.Add(new TemplateModel() { Name = "TemplateItemLive99", Template = new DataTemplate(() => { return new Views.Evento.TipoLive.TemplateItem99(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemLiveM99", Template = new DataTemplate(() => { return new Views.Evento.TipoLive.TemplateItemM99(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemLiveS11", Template = new DataTemplate(() => { return new Views.Evento.TipoLive.TemplateItemS11(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemLiveS22", Template = new DataTemplate(() => { return new Views.Evento.TipoLive.TemplateItemS22(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemLiveSM22", Template = new DataTemplate(() => { return new Views.Evento.TipoLive.TemplateItemSM22(Manifestazione, view, streaming, tipoCarrello); }) });

                Templates.Add(new TemplateModel() { Name = "TemplateItemLiveS33", Template = new DataTemplate(() => { return new Views.Evento.TipoLive.TemplateItemS33(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemLiveS99", Template = new DataTemplate(() => { return new Views.Evento.TipoLive.TemplateItemS99(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemLiveSM99", Template = new DataTemplate(() => { return new Views.Evento.TipoLive.TemplateItemSM99(Manifestazione, view, streaming, tipoCarrello); }) });

                // Virtual headers cover five levels, L1 to L5, against three for Pivot. Like the
                // other headers, they take no arguments.
                Templates.Add(new TemplateModel() { Name = "TemplateItemVirtualHeaderL1", Template = new DataTemplate(() => { return new Views.Evento.TipoVirtual.TemplateItemHL1(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemVirtualHeaderL2", Template = new DataTemplate(() => { return new Views.Evento.TipoVirtual.TemplateItemHL2(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemVirtualHeaderL3", Template = new DataTemplate(() => { return new Views.Evento.TipoVirtual.TemplateItemHL3(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemVirtualHeaderL4", Template = new DataTemplate(() => { return new Views.Evento.TipoVirtual.TemplateItemHL4(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemVirtualHeaderL5", Template = new DataTemplate(() => { return new Views.Evento.TipoVirtual.TemplateItemHL5(); }) });
                // Row entries for the same five Virtual levels, each built with the shared
                // arguments.
                Templates.Add(new TemplateModel() { Name = "TemplateItemVirtualL1", Template = new DataTemplate(() => { return new Views.Evento.TipoVirtual.TemplateItemL1(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemVirtualL2", Template = new DataTemplate(() => { return new Views.Evento.TipoVirtual.TemplateItemL2(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemVirtualL3", Template = new DataTemplate(() => { return new Views.Evento.TipoVirtual.TemplateItemL3(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemVirtualL4", Template = new DataTemplate(() => { return new Views.Evento.TipoVirtual.TemplateItemL4(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemVirtualL5", Template = new DataTemplate(() => { return new Views.Evento.TipoVirtual.TemplateItemL5(Manifestazione, view, streaming, tipoCarrello); }) });

                // Plurime headers and rows are interleaved by level. The position of an entry in
                // the list only matters if two names were ever equal, because FirstOrDefault
                // returns the earliest match.
                Templates.Add(new TemplateModel() { Name = "TemplateItemPlurimeHeaderL1", Template = new DataTemplate(() => { return new Views.Evento.TipoPlurime.TemplateItemHL1(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemPlurimeL1", Template = new DataTemplate(() => { return new Views.Evento.TipoPlurime.TemplateItemL1(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemPlurimeHeaderL2", Template = new DataTemplate(() => { return new Views.Evento.TipoPlurime.TemplateItemHL2(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemPlurimeL2", Template = new DataTemplate(() => { return new Views.Evento.TipoPlurime.TemplateItemL2(Manifestazione, view, streaming, tipoCarrello); }) });
                // Matching compares whole strings, so TemplateItemPlurimeExtraction1 and
                // TemplateItemPlurimeExtraction never match each other despite the shared prefix.
                Templates.Add(new TemplateModel() { Name = "TemplateItemPlurimeExtraction1", Template = new DataTemplate(() => { return new Views.Evento.TipoPlurime.TemplateItemExtraction1(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemPlurimeExtraction", Template = new DataTemplate(() => { return new Views.Evento.TipoPlurime.TemplateItemExtraction(); }) });

                // These two live-list entries, like the home-page entry below, build views with
                // parameterless constructors and get none of the constructor arguments.
                Templates.Add(new TemplateModel() { Name = "TemplateItemLiveManifestazione", Template = new DataTemplate(() => { return new Views.AvvenimentoLive.TemplateItemManifestazione(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemLiveGruppoManifestazione", Template = new DataTemplate(() => { return new Views.AvvenimentoLive.TemplateItemGruppoManifestazione(); }) });

                Templates.Add(new TemplateModel() { Name = "TemplateItemTopManifHomePage", Template = new DataTemplate(() => { return new Views.HomePage.AvvenimentoTop.TemplateItemTopManifHomePage(); }) });

                // These names keep the TemplateItemNessuna prefix although the views come from
                // TipoTopHomePage. An item must carry the full name, e.g.
                // TemplateItemNessuna11TopHomePage; it never falls to TemplateItemNessuna11, only
                // to the empty template.
                Templates.Add(new TemplateModel() { Name = "TemplateItemNessuna11TopHomePage", Template = new DataTemplate(() => { return new Views.Evento.TipoTopHomePage.TemplateItem11TopHomePage(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemNessuna21TopHomePage", Template = new DataTemplate(() => { return new Views.Evento.TipoTopHomePage.TemplateItem21TopHomePage(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemNessuna22TopHomePage", Template = new DataTemplate(() => { return new Views.Evento.TipoTopHomePage.TemplateItem22TopHomePage(Manifestazione, view, streaming, tipoCarrello); }) });

                Templates.Add(new TemplateModel() { Name = "TemplateItemNessuna31TopHomePage", Template = new DataTemplate(() => { return new Views.Evento.TipoTopHomePage.TemplateItem31TopHomePage(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemNessuna32TopHomePage", Template = new DataTemplate(() => { return new Views.Evento.TipoTopHomePage.TemplateItem32TopHomePage(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemNessuna33TopHomePage", Template = new DataTemplate(() => { return new Views.Evento.TipoTopHomePage.TemplateItem33TopHomePage(Manifestazione, view, streaming, tipoCarrello); }) });

                // Only the 22 and 33 layouts exist for InEvidenzaHomePage. An item asking for
                // TemplateItemNessuna11InEvidenzaHomePage finds no entry and gets
                // TemplateItemEmpty.
                Templates.Add(new TemplateModel() { Name = "TemplateItemNessuna22InEvidenzaHomePage", Template = new DataTemplate(() => { return new Views.Evento.TipoInEvidenzaHomePage.TemplateItem22InEvidenzaHomePage(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemNessuna33InEvidenzaHomePage", Template = new DataTemplate(() => { return new Views.Evento.TipoInEvidenzaHomePage.TemplateItem33InEvidenzaHomePage(Manifestazione, view, streaming, tipoCarrello); }) });

                // The S-suffixed names differ from the two entries above only by their final
                // letter. The lookup treats them as unrelated strings.
                Templates.Add(new TemplateModel() { Name = "TemplateItemNessuna22InEvidenzaHomePageS", Template = new DataTemplate(() => { return new Views.Evento.TipoInEvidenzaHomePage.TemplateItem22InEvidenzaHomePageS(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemNessuna33InEvidenzaHomePageS", Template = new DataTemplate(() => { return new Views.Evento.TipoInEvidenzaHomePage.TemplateItem33InEvidenzaHomePageS(Manifestazione, view, streaming, tipoCarrello); }) });

                // The Runner infix in the name is what separates these entries from
                // TemplateItemData and TemplateItemAvvenimento below.
                Templates.Add(new TemplateModel() { Name = "TemplateItemRunnerData", Template = new DataTemplate(() => { return new Views.AvvenimentoRunner.TemplateItemData(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemRunnerAvvenimento", Template = new DataTemplate(() => { return new Views.AvvenimentoRunner.TemplateItemAvvenimento(); }) });

                // TemplateItemData here and TemplateItemRunnerData above build two different
                // classes that share the short name TemplateItemData. The namespace path is what
                // tells them apart.
                Templates.Add(new TemplateModel() { Name = "TemplateItemData", Template = new DataTemplate(() => { return new Views.Avvenimento.TemplateItemData(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemAvvenimento", Template = new DataTemplate(() => { return new Views.Avvenimento.TemplateItemAvvenimento(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemManifestazioneAvvenimento", Template = new DataTemplate(() => { return new Views.Avvenimento.TemplateItemManifestazioneAvvenimento(); }) });

                // TemplateItemVirtualManifestazione here and the plain TemplateItemManifestazione
                // further down are distinct names. They map to different classes that share the
                // short name TemplateItemManifestazione.
                Templates.Add(new TemplateModel() { Name = "TemplateItemVirtualManifestazione", Template = new DataTemplate(() => { return new Views.AvvenimentoVirtual.TemplateItemManifestazione(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemVirtualAvvenimento", Template = new DataTemplate(() => { return new Views.AvvenimentoVirtual.TemplateItemAvvenimento(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemVirtualScommesse", Template = new DataTemplate(() => { return new Views.AvvenimentoVirtual.TemplateItemScommesse(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemVirtualLive", Template = new DataTemplate(() => { return new Views.AvvenimentoVirtual.TemplateItemLive(); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemVirtualWidget", Template = new DataTemplate(() => { return new Views.AvvenimentoVirtual.TemplateItemWidget(); }) });

                Templates.Add(new TemplateModel() { Name = "TemplateItemDetailTipoScommessa", Template = new DataTemplate(() => { return new Views.AvvenimentoDetail.TemplateItemTipoScommessa(); }) });

                Templates.Add(new TemplateModel() { Name = "TemplateItemSearch", Template = new DataTemplate(() => { return new Views.Ricerca.TemplateItemSearch(); }) });

                // The plain name TemplateItemManifestazione belongs to the Ricerca views. The live
                // and virtual lists use the prefixed names above.
                Templates.Add(new TemplateModel() { Name = "TemplateItemManifestazione", Template = new DataTemplate(() => { return new Views.Ricerca.TemplateItemManifestazione(); }) });

                // The plural TemplateItemMarcatoriAvvenimento builds the Avvenimento marcatore
                // view. The singular TemplateItemMarcatore... names below build TipoMarcatore
                // views, so the two spellings lead to different views.
                Templates.Add(new TemplateModel() { Name = "TemplateItemMarcatoriAvvenimento", Template = new DataTemplate(() => { return new Views.Avvenimento.TemplateItemAvvenimentoMarcatore(); }) });

                Templates.Add(new TemplateModel() { Name = "TemplateItemMarcatoreLista", Template = new DataTemplate(() => { return new Views.Evento.TipoMarcatore.TemplateItemMarcatoreLista(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemMarcatoreLinee", Template = new DataTemplate(() => { return new Views.Evento.TipoMarcatore.TemplateItemMarcatoreLinee(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemMarcatorePicker", Template = new DataTemplate(() => { return new Views.Evento.TipoMarcatore.TemplateItemMarcatorePicker(Manifestazione, view, streaming, tipoCarrello); }) });

                Templates.Add(new TemplateModel() { Name = "TemplateItemComboSelezioneQuotaMarcatore", Template = new DataTemplate(() => { return new Views.Evento.TipoMarcatore.TemplateItemComboSelezioneQuotaMarcatore(Manifestazione, view, streaming, tipoCarrello); }) });
                // This is the only entry in the marcatore group with a parameterless constructor,
                // so its view receives none of the selector's arguments.
                Templates.Add(new TemplateModel() { Name = "TemplateItemEventoMarcatoreVediTutteLeScommesse", Template = new DataTemplate(() => { return new Views.Evento.TipoMarcatore.TemplateItemEventoMarcatoreVediTutteLeScommesse(); }) });
                // The name ends in One while the class is EventoMarcatoreOneLine. Items must use
                // TemplateItemEventoMarcatoreOne to reach it.
                Templates.Add(new TemplateModel() { Name = "TemplateItemEventoMarcatoreOne", Template = new DataTemplate(() => { return new Views.Evento.TipoMarcatore.TemplateItemEventoMarcatoreOneLine(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemEventoMarcatore33", Template = new DataTemplate(() => { return new Views.Evento.TipoMarcatore.TemplateItemEventoMarcatore33(Manifestazione, view, streaming, tipoCarrello); }) });
                Templates.Add(new TemplateModel() { Name = "TemplateItemEventoMarcatore22", Template = new DataTemplate(() => { return new Views.Evento.TipoMarcatore.TemplateItemEventoMarcatore22(Manifestazione, view, streaming, tipoCarrello); }) });

                // OnSelectTemplate uses this entry as the fallback. Because it is added last, it
                // is also the entry missing whenever an earlier Add throws, and unknown names then
                // resolve to null.
                Templates.Add(new TemplateModel() { Name = "TemplateItemEmpty", Template = new DataTemplate(() => { return new Views.Evento.TipoEmpty.TemplateItem(); }) });
            }
            catch (Exception ex)
            {
                // Failures are reported and swallowed, so construction never throws to the caller,
                // but the selector may then hold a partial table.
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Xamarin.Forms calls this for each item the list needs to show. The container argument is
        /// not read here.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            try
            {
                // Only DataItemModel items are handled. Any other item, including null, skips the
                // block and gets null.
                if (item is DataItemModel dataItem)
                {
                    // In the worst case this runs two linear scans: first for the item's
                    // TemplateName, then for TemplateItemEmpty. For example, "TemplateItemLive22"
                    // returns that entry's template, while "TemplateItemLive44" or a null name
                    // matches nothing and yields the empty template. The ?. guards turn a null
                    // Templates into null.
                    return Templates?.FirstOrDefault(q => q.Name == dataItem.TemplateName)?.Template ?? Templates?.FirstOrDefault(q => q.Name == "TemplateItemEmpty")?.Template;
                }
            }
            catch (Exception ex)
            {
                // Any exception raised during the lookup is reported, and the method falls through
                // to return null.
                App.ManageException(ex);
            }
            // Reached for items that are not DataItemModel and after a caught exception. Any
            // lookup result, including null when even the fallback is absent, has already been
            // returned above.
            return null;
        }
    }
}
