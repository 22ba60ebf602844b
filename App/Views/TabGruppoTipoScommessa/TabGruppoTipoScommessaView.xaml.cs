/*
 * A Xamarin.Forms view that shows a row of tabs inside panelTabGruppiTipiScommesse, one
 * TabGruppoTipoScommessaItem per TabGruppoTipoScommessaModel, and keeps that row in step with a
 * model list. Callers build it with sport, group, manifestazione and an optional avvenimento, set
 * Detail, Antepost or PreviousTab as needed, then call InitView, which creates the view model and
 * runs BindView. For a group of type Reale, BindView loads models through the view model; for
 * PrimoPiano or Preferita it builds one fixed tab. It then adds, updates or removes child items by
 * Codice and picks a selected tab. The chosen code is written to
 * Services.NavigatorService.TabGruppiTipiScommesse, shared state that later binds in Detail mode
 * read back.
 */
using App.Interfaces;
using SharedLayer.BusinessLogic;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace App.Views.TabGruppoTipoScommessa
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabGruppoTipoScommessaView : ContentView, IView
    {
        public SportModel Sport { get; set; }
        public GruppoManifestazioneModel GruppoManifestazione { get; set; }
        public ManifestazioneModel Manifestazione { get; set; }
        public AvvenimentoModel Avvenimento { get; set; }

        public ViewModels.TabGruppoTipoScommessaViewModel ViewModel { get; set; }

        public bool Detail { get; set; }
        public bool Antepost { get; set; }
        public TipoTabGruppiTipiScommesse? PreviousTab { get; set; }

        /// <summary>
        /// Builds a new list on every read by casting each panel child, so a child of any other
        /// type makes the cast throw. BindView and Select take one snapshot into a local rather
        /// than re-reading it in loops.
        /// </summary>
        public IList<TabGruppoTipoScommessaItem> Items => panelTabGruppiTipiScommesse.Children.Cast<TabGruppoTipoScommessaItem>().ToList();
        public TabGruppoTipoScommessaModel GruppoTipoScommessaSelected => ItemSelected?.Model;
        /// <summary>
        /// The first child whose own Selected flag is true, or null when none is;
        /// GruppoTipoScommessaSelected is then null too.
        /// </summary>
        public TabGruppoTipoScommessaItem ItemSelected => Items?.FirstOrDefault(q => q.Selected);
        /// <summary>
        /// Set by BindView and decides which tabs exist. The Selected flags on these models are
        /// kept separately from the item flags, so ItemsModelSelected can disagree with
        /// ItemSelected.
        /// </summary>
        public IList<TabGruppoTipoScommessaModel> ItemsModel { get; set; }
        public TabGruppoTipoScommessaModel ItemsModelSelected => ItemsModel?.FirstOrDefault(q => q.Selected);

        /// <summary>
        /// Leaves every context property null, so a later BindView skips both the Reale branch and
        /// the fixed-tab branches, and the non-Reale reconciliation then finds no models and clears
        /// the panel.
        /// </summary>
        public TabGruppoTipoScommessaView()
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
        /// Any exception from InitializeComponent is passed to App.ManageException, so the object
        /// is still constructed, with the context properties possibly unset.
        /// </summary>
        public TabGruppoTipoScommessaView(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, AvvenimentoModel avvenimento = null)
        {
            try
            {
                InitializeComponent();

                PreviousTab = null;
                Sport = sport;
                GruppoManifestazione = gruppoManifestazione;
                Manifestazione = manifestazione;
                Avvenimento = avvenimento;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #region Init
        /// <summary>
        /// The view model must exist before BindView, because the Reale branch is skipped while
        /// ViewModel is null. Each call replaces the view model with a new one.
        /// </summary>
        public async Task InitView()
        {
            try
            {
                InitViewModel();
                await BindView();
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
                ViewModel = new ViewModels.TabGruppoTipoScommessaViewModel();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Loads or builds the model list, reconciles the child items with it, then chooses which
        /// tab is selected. The Reale path and the fixed-tab path repeat the same reconciliation,
        /// but they choose the selection differently.
        /// </summary>
        public async Task BindView()
        {
            // Records whether the waiting indicator was shown, so the catch block hides it only in
            // that case.
            bool waiting = false;
            try
            {
                // The group type is compared as a string with the enum member's name, so a null
                // group or null Tipo never matches here.
                if (GruppoManifestazione?.Tipo == SharedLayer.BusinessLogic.Enumeration.Tipo.GruppoManifestazione.Reale.ToString() && ViewModel != null)
                {
                    Services.NavigatorService.ShowWaiting();
                    waiting = true;

                    // Aggregator sports load by their reference discipline code instead of their
                    // own code.
                    int? codice = Sport != null && Sport.Aggregatore ? Sport?.CodiceDisciplinaRiferimento : Sport?.Codice;
                    int? manifestazioneCodice = Manifestazione?.Codice;
                    string manifestazioneTipo = Manifestazione?.Tipo;
                    int? manifestazioneCodiceGruppo = Manifestazione?.CodiceGruppoManifestazione;
                    FiltroPrimoPianoModel manifestazioneFiltroPrimoPiano = Manifestazione?.FiltroPrimoPiano;
                    bool? manifestazioneIsSubManif = Manifestazione?.IsSubManif;
                    string manifestazioneBrSportId = Manifestazione?.BrSportId;
                    string manifestazioneTournamentId = Manifestazione?.TournamentId;
                    AvvenimentoModel eventModel = Avvenimento;

                    // Only Detail mode passes the event to Load; the list view passes null.
                    if (Detail)
                    {
                        ItemsModel = await ViewModel.Load(codice, manifestazioneCodice, manifestazioneCodiceGruppo, manifestazioneIsSubManif, manifestazioneBrSportId, manifestazioneTournamentId, manifestazioneTipo, eventModel, manifestazioneFiltroPrimoPiano);

                        // With Antepost, only models whose Codice equals the Antepost tab value
                        // are kept, and the first is marked Selected. Without it, that tab is
                        // removed and every other tab is kept.
                        if (Antepost)
                        {
                            ItemsModel = ItemsModel.Where(x => x.Codice == (int)TipoTabGruppiTipiScommesse.Antepost).ToList();

                            TabGruppoTipoScommessaModel antepostItem = ItemsModel.FirstOrDefault();
                            if (antepostItem != null)
                                antepostItem.Selected = true;
                        }
                        else
                            ItemsModel = ItemsModel.Where(x => x.Codice != (int)TipoTabGruppiTipiScommesse.Antepost).ToList();
                    }
                    else
                        ItemsModel = await ViewModel.Load(codice, manifestazioneCodice, manifestazioneCodiceGruppo, manifestazioneIsSubManif, manifestazioneBrSportId, manifestazioneTournamentId, manifestazioneTipo, null, manifestazioneFiltroPrimoPiano);

                    // Matched items are updated in place and keep their current position; only new
                    // items are placed by index. Example: children [A, C] and models [A, B, C]
                    // give A matched, B inserted at index 1, C matched, so the row becomes [A, B,
                    // C].
                    IList<TabGruppoTipoScommessaModel> models = ItemsModel;
                    IList<TabGruppoTipoScommessaItem> views = Items;

                    // Items never returns null, so in practice a null or empty model list sends
                    // control to the branch that clears the panel.
                    if (models?.Count >= 1 && views != null)
                    {
                        int index = 0;
                        foreach (TabGruppoTipoScommessaModel model in models)
                        {
                            TabGruppoTipoScommessaItem view = views?.Where(q => q.Model?.Codice == model.Codice)?.FirstOrDefault();
                            if (view == null)
                            {
                                view = new TabGruppoTipoScommessaItem(this, model);

                                // The check uses the count of the snapshot taken before the loop,
                                // not the live child count.
                                if (index >= views.Count)
                                    panelTabGruppiTipiScommesse.Children.Add(view);
                                else
                                    panelTabGruppiTipiScommesse.Children.Insert(index, view);
                            }
                            else
                                view.Model = model;

                            index++;
                        }

                        // This runs on the snapshot, so items created in the loop above are never
                        // removed. Any older item whose Codice is not in the models is removed.
                        List<TabGruppoTipoScommessaItem> viewsToRemove = views?.Where(q => models.All(r => r.Codice != q.Model?.Codice))?.ToList();

                        if (viewsToRemove?.Count >= 1)
                        {
                            foreach (TabGruppoTipoScommessaItem viewToRemove in viewsToRemove)
                            {
                                panelTabGruppiTipiScommesse.Children.Remove(viewToRemove);
                            }
                        }
                    }
                    else
                        panelTabGruppiTipiScommesse.Children.Clear();

                    // Read again so the selection step sees the added items and not the removed
                    // ones.
                    views = Items;

                    if (views != null && views.Count >= 1)
                    {
                        if (Detail)
                        {
                            // In detail mode with no tab recorded yet, the recorded tab is taken
                            // from the model marked Selected; if no model is selected,
                            // codiceSelezionato is null and .Value throws, which lands in the
                            // catch below.
                            if (Services.NavigatorService.TabGruppiTipiScommesse == TipoTabGruppiTipiScommesse.Nulla)
                            {
                                int? codiceSelezionato = ItemsModel?.FirstOrDefault(x => x.Selected)?.Codice;

                                Services.NavigatorService.TabGruppiTipiScommesse = (TipoTabGruppiTipiScommesse)codiceSelezionato.Value;
                            }

                            // When the recorded tab has no matching item, view is null and the
                            // Select call below does nothing.
                            TabGruppoTipoScommessaItem view = views?.FirstOrDefault(q => (int)q.Model?.Codice == (int)Services.NavigatorService.TabGruppiTipiScommesse);

                            // Model flags are cleared and then set on the recorded tab, so
                            // ItemsModelSelected matches the tab chosen for display.
                            ItemsModel.ForEach(delegate (TabGruppoTipoScommessaModel tabItem)
                            {
                                tabItem.Selected = false;
                            });

                            var selectCurrentTab = ItemsModel.FirstOrDefault(tabItem => tabItem.Codice == (int)Services.NavigatorService.TabGruppiTipiScommesse);
                            if (selectCurrentTab != null)
                                selectCurrentTab.Selected = true;

                            Select(view);
                        }
                        else if (PreviousTab != null)
                        {
                            // PreviousTab restores a tab that was chosen before this rebind.
                            TabGruppoTipoScommessaItem tabTgts = views?.FirstOrDefault(q => (int)q.Model?.Codice == (int)PreviousTab.Value);

                            ItemsModel.ForEach(delegate (TabGruppoTipoScommessaModel tabItem)
                            {
                                tabItem.Selected = false;
                            });

                            // seleziona il precedente tab
                            var selectPreviousTab = ItemsModel.FirstOrDefault(tabItem => tabItem.Codice == (int)PreviousTab.Value);
                            if (selectPreviousTab != null)
                                selectPreviousTab.Selected = true;

                            Select(tabTgts);

                            // If the previous tab is no longer present, tabTgts is null and no tab
                            // is recorded.
                            Services.NavigatorService.TabGruppiTipiScommesse = (TipoTabGruppiTipiScommesse)(tabTgts?.Model?.Codice ?? (int)TipoTabGruppiTipiScommesse.Nulla);
                            // Cleared so the restored tab is applied only on the first bind after
                            // it was set.
                            PreviousTab = null;
                        }
                        else
                        {
                            // Aggregator sports prefer the CorsaMostrata tab and fall back to the
                            // first item.
                            if (Sport.Aggregatore)
                            {
                                TabGruppoTipoScommessaItem view = views?.FirstOrDefault(q => q.Model.Codice == (int)TipoTabGruppiTipiScommesse.CorsaMostrata) ?? views[0];
                                view.Selected = true;
                                Select(view);

                                Services.NavigatorService.TabGruppiTipiScommesse = (TipoTabGruppiTipiScommesse)view.Model.Codice;
                            }
                            else
                            {
                                // Fallback order: an item already marked Selected, then an item
                                // whose model is Selected, then the first item.
                                TabGruppoTipoScommessaItem view = views?.FirstOrDefault(q => q.Selected) ?? views?.FirstOrDefault(q => q.Model?.Selected ?? false) ?? views[0];
                                Select(view);

                                Services.NavigatorService.TabGruppiTipiScommesse = (TipoTabGruppiTipiScommesse)view.Model.Codice;
                            }
                        }
                    }

                    // Reached only when no exception occurred; the catch block hides the indicator
                    // when one does.
                    Services.NavigatorService.HideWaiting();
                }
                else if (this.GruppoManifestazione?.Tipo == SharedLayer.BusinessLogic.Enumeration.Tipo.GruppoManifestazione.PrimoPiano.ToString())
                {
                    // One fixed tab with Codice 0, marked Selected. It reads Sport.Codice and
                    // Manifestazione.Codice, so both must be set.
                    ItemsModel = new List<TabGruppoTipoScommessaModel>() { new TabGruppoTipoScommessaModel() { Codice = 0, CodiceDisciplina = this.Sport.Codice, CodiceManifestazione = this.Manifestazione.Codice, Descrizione = "PRIMO PIANO", Selected = true } };
                }
                else if (this.GruppoManifestazione?.Tipo == SharedLayer.BusinessLogic.Enumeration.Tipo.GruppoManifestazione.Preferita.ToString())
                {
                    ItemsModel = new List<TabGruppoTipoScommessaModel>() { new TabGruppoTipoScommessaModel() { Codice = 0, CodiceDisciplina = this.Sport.Codice, CodiceManifestazione = this.Manifestazione.Codice, Descrizione = "PREFERITE", Selected = true } };
                }

                // Runs for every type other than Reale, including a null group. For PrimoPiano and
                // Preferita it shows the fixed tab; for any other type it reuses whatever
                // ItemsModel already holds.
                if (this.GruppoManifestazione?.Tipo != SharedLayer.BusinessLogic.Enumeration.Tipo.GruppoManifestazione.Reale.ToString())
                {
                    IList<TabGruppoTipoScommessaModel> models = ItemsModel;
                    IList<TabGruppoTipoScommessaItem> views = Items;

                    if (models?.Count >= 1 && views != null)
                    {
                        int index = 0;

                        foreach (TabGruppoTipoScommessaModel model in models)
                        {
                            TabGruppoTipoScommessaItem view = views?.Where(q => q.Model?.Codice == model.Codice)?.FirstOrDefault();
                            if (view == null)
                            {
                                view = new TabGruppoTipoScommessaItem(this, model);

                                if (index >= views.Count)
                                    panelTabGruppiTipiScommesse.Children.Add(view);
                                else
                                    panelTabGruppiTipiScommesse.Children.Insert(index, view);
                            }
                            else
                                view.Model = model;

                            index++;
                        }

                        List<TabGruppoTipoScommessaItem> viewsToRemove = views?.Where(q => models.All(r => r.Codice != q.Model?.Codice))?.ToList();

                        if (viewsToRemove?.Count >= 1)
                        {
                            foreach (TabGruppoTipoScommessaItem viewToRemove in viewsToRemove)
                            {
                                panelTabGruppiTipiScommesse.Children.Remove(viewToRemove);
                            }
                        }
                    }
                    else
                        panelTabGruppiTipiScommesse.Children.Clear();

                    views = Items;

                    if (views != null && views.Count >= 1)
                    {
                        if (Detail)
                        {
                            // Detail mode here only reads the recorded tab and never writes it. If
                            // the recorded code is not 0, no item matches the fixed tab and no
                            // model stays selected.
                            TabGruppoTipoScommessaItem view = views?.FirstOrDefault(q => (int)q.Model?.Codice == (int)Services.NavigatorService.TabGruppiTipiScommesse);

                            ItemsModel.ForEach(delegate (TabGruppoTipoScommessaModel tabItem)
                            {
                                tabItem.Selected = false;
                            });

                            var selectCurrentTab = ItemsModel.FirstOrDefault(tabItem => tabItem.Codice == (int)Services.NavigatorService.TabGruppiTipiScommesse);
                            if (selectCurrentTab != null)
                                selectCurrentTab.Selected = true;

                            Select(view);

                            return;
                        }
                        else
                        {
                            // For the fixed tab, the model's Selected flag makes it the pick
                            // unless an item is already selected.
                            TabGruppoTipoScommessaItem view = views?.FirstOrDefault(q => q.Selected) ?? views?.FirstOrDefault(q => q.Model?.Selected ?? false) ?? views[0];
                            Select(view);

                            Services.NavigatorService.TabGruppiTipiScommesse = (TipoTabGruppiTipiScommesse)view.Model.Codice;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (waiting)
                    Services.NavigatorService.HideWaiting();
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Hands the model to the navigator's ViewGruppoTipiScommessa when that view is set. A null
        /// model, or no such view, does nothing.
        /// </summary>
        public void ShowGruppiTipiScommesse(TabGruppoTipoScommessaModel model)
        {
            try
            {
                if (model != null)
                {
                    Services.NavigatorService.ViewGruppoTipiScommessa?.ShowGruppiTipiScommesse(model);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Clears Selected on every item whose model Codice differs from the given item's, then
        /// sets Selected on that item. It touches neither the model flags nor the navigator state;
        /// a null item is ignored.
        /// </summary>
        public void Select(TabGruppoTipoScommessaItem item)
        {
            try
            {
                if (item != null)
                {
                    IList<TabGruppoTipoScommessaItem> views = Items;

                    if (views != null && views.Count >= 1)
                    {
                        List<TabGruppoTipoScommessaItem> viewsToDestroy = views?.Where(q => q.Model?.Codice != item.Model?.Codice)?.ToList();

                        if (viewsToDestroy?.Count >= 1)
                        {
                            viewsToDestroy.ForEach(delegate (TabGruppoTipoScommessaItem q)
                            {
                                q.Selected = false;
                            });
                        }
                    }

                    item.Selected = true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// This overload takes no item and asks the navigator to select the "Scommesse" entry
        /// instead.
        /// </summary>
        public void Select()
        {
            try
            {
                Services.NavigatorService.Select("Scommesse");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Controls

        #endregion

        #region Methods

        /// <summary>
        /// ResetView and UpdateView both have empty bodies, so calls through IView do nothing on
        /// this view.
        /// </summary>
        public void ResetView()
        {
        }

        public void UpdateView()
        {

        }

        #endregion        
    }
}
