/*
 * Shows a panel of bet-type group items for a sport, competition group, competition and optional
 * event, and keeps that panel in step with what the view model loads. The full constructor stores
 * that context, creates the view model, registers the view with NavigatorService and then binds.
 * BindView and RefreshView build the same load arguments from the context and call ViewModel.Load.
 * They then either reconcile the existing child items by code and discipline, or clear and rebuild
 * the panel when the bet-type tab has changed. BindView also picks a selected item and sends its
 * model to the event-detail view or to the events view through NavigatorService.
 */
using App.Services;
using App.ViewModels;
using SharedLayer.BusinessLogic;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.GruppoTipoScommessa
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GruppoTipoScommessaView : ContentView, IView
    {
        public SportModel Sport { get; set; }

        public GruppoManifestazioneModel GruppoManifestazione { get; set; }

        public ManifestazioneModel Manifestazione { get; set; }

        public GruppoTipoScommessaViewModel ViewModel { get; set; }

        public AvvenimentoModel Avvenimento { get; set; }

        public bool Detail { get; set; }

        public bool Live { get; set; }

        public bool Virtual { get; set; }

        /// <summary>
        /// Set only by ShowGruppiTipiScommesse; neither BindView nor RefreshView resets it, so it
        /// stays true for every later bind until a tab call passes the same code as the current
        /// one.
        /// </summary>
        public bool ChangedTabGruppi { get; set; }

        /// <summary>
        /// Rebuilt from the panel's children on every read, so a captured list is a snapshot and
        /// goes stale once children are added or removed.
        /// </summary>
        public IList<GruppoTipoScommessaItem> Items => panelGruppiTipiScommesse.Children.Cast<GruppoTipoScommessaItem>()?.ToList();

        /// <summary>
        /// Null when no child is selected or the selected child has no model.
        /// </summary>
        public GruppoTipoScommessaModel GruppoTipoScommessaSelected => ItemSelected?.Model;

        /// <summary>
        /// The selection is not stored separately: it is the first child whose Selected flag is
        /// true, or null if none is.
        /// </summary>
        public GruppoTipoScommessaItem ItemSelected => Items?.FirstOrDefault(q => q.Selected);

        /// <summary>
        /// Holds the last result of ViewModel.Load, written by BindView and RefreshView.
        /// </summary>
        public IList<GruppoTipoScommessaModel> ItemsModel { get; set; }

        /// <summary>
        /// Builds only the XAML, with no view model and no navigator registration, so BindView and
        /// RefreshView do nothing until ViewModel is set, because both check it for null.
        /// </summary>
        public GruppoTipoScommessaView()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The context properties must be assigned before InitView, because BindView reads them
        /// when it builds the load arguments.
        /// </summary>
        public GruppoTipoScommessaView(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, AvvenimentoModel avvenimento = null, bool detail = false, bool live = false, bool _virtual = false)
        {
            try
            {
                InitializeComponent();

                Sport = sport;

                GruppoManifestazione = gruppoManifestazione;

                Manifestazione = manifestazione;

                Avvenimento = avvenimento;

                Detail = detail;

                Live = live;

                Virtual = _virtual;

                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Because this is async void, the constructor returns before loading finishes, and
        /// exceptions can only be handled here. The view model must exist before BindView, which
        /// skips all work when ViewModel is null.
        /// </summary>
        private async void InitView()
        {
            try
            {
                InitViewModel();

                InitNavigator();

                await BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitNavigator()
        {
            try
            {
                // Makes this instance the navigator's current group view; creating another view
                // replaces it.
                NavigatorService.ViewGruppoTipiScommessa = this;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitViewModel()
        {
            try
            {
                ViewModel = new GruppoTipoScommessaViewModel();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async void ShowGruppiTipiScommesse(TabGruppoTipoScommessaModel tabGruppoTipoScommessa, bool update = false)
        {
            try
            {
                // The tab code is compared with the navigator's current tab before it is
                // overwritten, so the flag records whether this call switches tabs.
                ChangedTabGruppi = NavigatorService.TabGruppiTipiScommesse != (TipoTabGruppiTipiScommesse)tabGruppoTipoScommessa.Codice;

                NavigatorService.TabGruppiTipiScommesse = (TipoTabGruppiTipiScommesse)tabGruppoTipoScommessa.Codice;

                ScrollView scrollView = this.scrollView;

                // The whole or-chain is the condition of the ?: operator. QuoteLabelColor is used
                // unless the tab is Reale and the group type is none of PrimoPiano, Preferita or
                // Reale. Example: tab Reale with any other group type gives
                // HScrollingBackgroundColor. A null group makes every comparison false.
                scrollView.BackgroundColor = NavigatorService.TabGruppiTipiScommesse != TipoTabGruppiTipiScommesse.Reale ||
                          (this.GruppoManifestazione?.Tipo == SharedLayer.BusinessLogic.Enumeration.Tipo.GruppoManifestazione.PrimoPiano.ToString() ||
                           this.GruppoManifestazione?.Tipo == SharedLayer.BusinessLogic.Enumeration.Tipo.GruppoManifestazione.Preferita.ToString() ||
                           this.GruppoManifestazione?.Tipo == SharedLayer.BusinessLogic.Enumeration.Tipo.GruppoManifestazione.Reale.ToString()) ?
                          (Color)Application.Current.Resources["QuoteLabelColor"] : (Color)Application.Current.Resources["HScrollingBackgroundColor"];

                // Without update the flag is only recorded, and it takes effect on the next
                // BindView or RefreshView.
                if (update)
                {
                    await BindView();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async Task BindView()
        {
            try
            {
                if (ViewModel != null)
                {
                    // The waiting indicator is hidden at the end of the method or in the catch, so
                    // a failing load does not leave it showing.
                    NavigatorService.ShowWaiting(false, 30d);

                    // For an aggregator sport, the reference discipline code is sent instead of
                    // the sport's own code. Example: Aggregatore true sends
                    // CodiceDisciplinaRiferimento.
                    int? sport = this.Sport != null && this.Sport.Aggregatore == true ? this.Sport?.CodiceDisciplinaRiferimento : this.Sport?.Codice;

                    string siglaSport = this.Sport?.Sigla;

                    int? flagLista = this.Sport?.FlagLista;

                    int? gruppoManifestazione = this.GruppoManifestazione?.Codice;

                    int? manifestazione = this.Manifestazione?.Codice;

                    string tipoManifestazione = this.Manifestazione?.Tipo;

                    FiltroPrimoPianoModel filtroPrimoPiano = this.Manifestazione?.FiltroPrimoPiano;

                    int? numeroAvvenimento = this.Avvenimento?.NumeroAvvenimento;

                    int? programma = this.Avvenimento?.CodiceProgramma;

                    bool live = this.Live;

                    bool detail = this.Detail;

                    bool _virtual = this.Virtual;

                    bool isSubManif = this.Manifestazione?.IsSubManif ?? false;

                    string brSportId = this.Manifestazione?.BrSportId;

                    string tournamentId = this.Manifestazione?.TournamentId;

                    // For a PrimoPiano competition with an event, the event's own competition code
                    // replaces the competition's code in the load.
                    if (tipoManifestazione == SharedLayer.BusinessLogic.Enumeration.Tipo.Manifestazione.PrimoPiano.ToString() && Avvenimento != null)
                    {
                        manifestazione = this.Avvenimento?.CodiceManifestazione;
                    }

                    ItemsModel = await ViewModel.Load(sport, siglaSport, flagLista, manifestazione, tipoManifestazione, gruppoManifestazione, filtroPrimoPiano,
                                                    numeroAvvenimento, programma, live, detail, false, _virtual, isSubManif, brSportId, tournamentId);

                    IList<GruppoTipoScommessaItem> items = this.Items;

                    IList<GruppoTipoScommessaModel> models = this.ItemsModel;

                    // Reconcile path: each loaded model is matched to an existing item by model
                    // code and by the item's view sport code against the model's discipline. A
                    // match gets the new model in place; a model with no match gets a new item.
                    if (ChangedTabGruppi == false)
                    {
                        if (models?.Count >= 1 && items != null)
                        {
                            int i = 0;

                            foreach (var model in models)
                            {
                                var tgtsi = items?.Where(q => q.Model?.Codice == model.Codice && q.View?.Sport?.Codice == model.CodiceDisciplina)?.FirstOrDefault();

                                if (tgtsi == null)
                                {
                                    tgtsi = new GruppoTipoScommessaItem(this, model, this.Detail);

                                    // The new item is inserted at its position in the model list,
                                    // or appended once that position reaches the original
                                    // snapshot's count. Example: with 3 old items, the model at
                                    // index 4 is appended.
                                    if (i >= items.Count)
                                        panelGruppiTipiScommesse.Children.Add(tgtsi);
                                    else
                                        panelGruppiTipiScommesse.Children.Insert(i, tgtsi);
                                }
                                else
                                {
                                    tgtsi.Model = model;
                                }

                                i++;
                            }

                            // Only items from the pre-insert snapshot are checked, so items just
                            // created are never removed. An item is dropped when no model matches
                            // both its code and its discipline.
                            var itemsToRemove = items?.Where(q => models.All(r => r.Codice != q.Model?.Codice || r.CodiceDisciplina != q.View?.Sport?.Codice))?.ToList();

                            if (itemsToRemove?.Count >= 1)
                            {
                                foreach (var itemToRemove in itemsToRemove)
                                {
                                    panelGruppiTipiScommesse.Children.Remove(itemToRemove);
                                }
                            }
                        }
                        else
                        {
                            // No models or no children: the panel is emptied.
                            this.panelGruppiTipiScommesse.Children.Clear();
                        }
                    }
                    else
                    {
                        // A tab change discards all items and rebuilds them in model order, so any
                        // earlier selection is lost.
                        this.panelGruppiTipiScommesse.Children.Clear();

                        foreach (var model in models)
                        {
                            GruppoTipoScommessaItem gruppoTipoScommessaItem = new GruppoTipoScommessaItem(this, model, this.Detail);

                            this.panelGruppiTipiScommesse.Children.Add(gruppoTipoScommessaItem);
                        }
                    }

                    // Read again because the earlier snapshot misses inserts and removals.
                    items = this.Items;

                    if (items != null && items.Count >= 1)
                    {
                        if (ChangedTabGruppi == false)
                        {
                            // The existing selection is kept across a reconcile, and the first
                            // item is used when nothing is selected.
                            var itemSelected = items != null ? items.FirstOrDefault(q => q.Selected) : null;

                            if (itemSelected == null)
                            {
                                itemSelected = items[0];
                            }

                            Select(itemSelected);

                            // Not awaited, so the content below starts loading while the scroll
                            // runs.
                            scrollView.ScrollToAsync(0, 0, true);

                            var gruppoTipoScommessa = itemSelected?.Model;

                            // An item whose model code is -999 is selected and scrolled to, but no
                            // content is requested for it.
                            if (gruppoTipoScommessa.Codice != -999)
                            {
                                if (detail)
                                {
                                    ShowDettaglioAvvenimento(gruppoTipoScommessa);
                                }
                                else
                                {
                                    ShowTipiScommesse(gruppoTipoScommessa, ChangedTabGruppi);
                                }
                            }
                        }
                        else
                        {
                            // After a tab change the first item is always selected, since the
                            // rebuilt items carry no earlier selection.
                            var gruppoTipoScommessa = items != null ? items.FirstOrDefault() : null;

                            if (gruppoTipoScommessa != null)
                            {
                                Select(gruppoTipoScommessa);

                                scrollView.ScrollToAsync(0, 0, true);

                                var gruppoTipoScommessaModel = gruppoTipoScommessa?.Model;

                                if (gruppoTipoScommessaModel.Codice != -999)
                                {
                                    if (detail)
                                    {
                                        ShowDettaglioAvvenimento(gruppoTipoScommessaModel);
                                    }
                                    else
                                    {
                                        ShowTipiScommesse(gruppoTipoScommessaModel, ChangedTabGruppi);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no items, the events view receives null. The detail call does
                        // nothing, because ShowDettaglioAvvenimento ignores null.
                        if (detail)
                        {
                            ShowDettaglioAvvenimento(null);
                        }
                        else
                        {
                            ShowTipiScommesse(null, ChangedTabGruppi);
                        }
                    }

                    NavigatorService.HideWaiting(false);
                }
            }
            catch (Exception ex)
            {
                NavigatorService.HideWaiting(false);

                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Scrolls so that the selected item sits at the end of the visible area, and does nothing
        /// when no item is selected.
        /// </summary>
        public void ScrollSelected()
        {
            try
            {
                var item = ItemSelected;

                if (item != null)
                {
                    scrollView.ScrollToAsync(item, ScrollToPosition.End, true);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Forwards to the registered events view and does nothing if none is registered.
        /// </summary>
        public void ShowTipiScommesse(GruppoTipoScommessaModel model, bool fromChangedTab = false)
        {
            try
            {
                NavigatorService.ViewAvvenimenti?.ShowTipiScommesse(model, fromChangedTab);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Forwards to the registered detail view only for a non-null model.
        /// </summary>
        public void ShowDettaglioAvvenimento(GruppoTipoScommessaModel model)
        {
            try
            {
                if (model != null)
                {
                    NavigatorService.ViewDettaglioAvvenimento?.ShowDettaglioAvvenimento(model);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Other items are cleared by model code only, so items that share the selected item's code
        /// but differ in discipline stay selected too. Example: two items with code 5 in different
        /// disciplines both end up selected. A null item clears every selection.
        /// </summary>
        public void Select(GruppoTipoScommessaItem item)
        {
            try
            {
                if (item != null)
                {
                    item.Selected = true;

                    var items = this.Items;

                    if (items != null && items.Count >= 1)
                    {
                        var items_deselected = items.Where(q => q.Model?.Codice != item.Model?.Codice)?.ToList();

                        if (items_deselected?.Count >= 1)
                        {
                            items_deselected.ForEach(q => q.Selected = false);
                        }
                    }

                    item.Selected = true;
                }
                else
                {
                    foreach (var i in this.Items)
                    {
                        i.Selected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// This overload takes no item and asks the navigator to select its SPORT section instead.
        /// </summary>
        public void Select()
        {
            try
            {
                NavigatorService.Select("SPORT");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ResetView()
        {
        }

        public void UpdateView()
        {
            try
            {
                Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Loads and reconciles like BindView, but shows no waiting indicator. On the reconcile
        /// path it leaves selection, scrolling and content loading untouched.
        /// </summary>
        public async Task RefreshView()
        {
            try
            {
                if (ViewModel != null)
                {
                    int? sport = this.Sport != null && this.Sport.Aggregatore == true ? this.Sport?.CodiceDisciplinaRiferimento : this.Sport?.Codice;

                    string siglaSport = this.Sport?.Sigla;

                    int? flagLista = this.Sport?.FlagLista;

                    int? gruppoManifestazione = this.GruppoManifestazione?.Codice;

                    int? manifestazione = this.Manifestazione?.Codice;

                    string tipoManifestazione = this.Manifestazione?.Tipo;

                    FiltroPrimoPianoModel filtroPrimoPiano = this.Manifestazione?.FiltroPrimoPiano;

                    int? numeroAvvenimento = this.Avvenimento?.NumeroAvvenimento;

                    int? programma = this.Avvenimento?.CodiceProgramma;

                    bool live = this.Live;

                    bool detail = this.Detail;

                    bool _virtual = this.Virtual;

                    bool isSubManif = this.Manifestazione?.IsSubManif ?? false;

                    string brSportId = this.Manifestazione?.BrSportId;

                    string tournamentId = this.Manifestazione?.TournamentId;

                    if (tipoManifestazione == SharedLayer.BusinessLogic.Enumeration.Tipo.Manifestazione.PrimoPiano.ToString() && Avvenimento != null)
                    {
                        manifestazione = this.Avvenimento?.CodiceManifestazione;
                    }

                    ItemsModel = await ViewModel.Load(sport, siglaSport, flagLista, manifestazione, tipoManifestazione, gruppoManifestazione, filtroPrimoPiano,
                                                    numeroAvvenimento, programma, live, detail, false, _virtual, isSubManif, brSportId, tournamentId);

                    IList<GruppoTipoScommessaItem> items = this.Items;

                    IList<GruppoTipoScommessaModel> models = this.ItemsModel;

                    if (ChangedTabGruppi == false)
                    {
                        if (models?.Count >= 1 && items != null)
                        {
                            int i = 0;

                            foreach (var model in models)
                            {
                                var tgtsi = items?.Where(q => q.Model?.Codice == model.Codice && q.View?.Sport?.Codice == model.CodiceDisciplina)?.FirstOrDefault();

                                if (tgtsi == null)
                                {
                                    tgtsi = new GruppoTipoScommessaItem(this, model, this.Detail);

                                    if (i >= items.Count)
                                        panelGruppiTipiScommesse.Children.Add(tgtsi);
                                    else
                                        panelGruppiTipiScommesse.Children.Insert(i, tgtsi);
                                }
                                else
                                {
                                    tgtsi.Model = model;
                                }

                                i++;
                            }

                            var itemsToRemove = items?.Where(q => models.All(r => r.Codice != q.Model?.Codice || r.CodiceDisciplina != q.View?.Sport?.Codice))?.ToList();

                            if (itemsToRemove?.Count >= 1)
                            {
                                foreach (var itemToRemove in itemsToRemove)
                                {
                                    panelGruppiTipiScommesse.Children.Remove(itemToRemove);
                                }
                            }
                        }
                        else
                        {
                            this.panelGruppiTipiScommesse.Children.Clear();
                        }
                    }
                    else
                    {
                        // Captured before Clear, because ItemSelected is derived from the children
                        // and would be null afterwards.
                        var selectedModel = this.ItemSelected?.Model;

                        this.panelGruppiTipiScommesse.Children.Clear();

                        foreach (var model in models)
                        {
                            GruppoTipoScommessaItem gruppoTipoScommessaItem = new GruppoTipoScommessaItem(this, model, this.Detail);

                            this.panelGruppiTipiScommesse.Children.Add(gruppoTipoScommessaItem);
                        }

                        if (selectedModel != null)
                        {
                            // The earlier selection is restored by code and discipline. If no
                            // rebuilt item matches, Select receives null and clears all
                            // selections.
                            Select(this.Items?.FirstOrDefault(q => q.Model?.Codice == selectedModel.Codice && q.Model?.CodiceDisciplina == selectedModel.CodiceDisciplina));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
