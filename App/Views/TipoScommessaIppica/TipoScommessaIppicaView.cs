/*
 * Shows the bet types for the race in Corsa as a panel of selectable item views, keeping the panel
 * in step with the models the view model loads for that race and mode. The full constructor stores
 * the race and mode, creates the view model and starts BindView without waiting for it. BindView
 * and SynchronizeView load models, match panel children to them by Codice, then mark one item
 * selected and pass its model to the detail view held by NavigatorService. Selection state lives
 * on the item views themselves, so the selected item and model are read back from the panel on
 * each access.
 */
using App.ViewModels;
using SharedLayer.Models;
using SharedLayer.BusinessLogic.Enumeration;
using App.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using App.Views.CorsaDetail;
using App.Interfaces;

namespace App.Views.TipoScommessaIppica
{    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TipoScommessaIppicaView: ContentView,IView
    {
        #region Declaration

        /// <summary>
        /// Corsa and TipoModoIppica are the arguments of every ViewModel.Load call here, so
        /// changing them takes effect on the next bind or synchronize.
        /// </summary>
        public CorsaModel Corsa { get; set; }
        public Tipo.Ippica TipoModoIppica { get; set; }
        public TipoScommessaIppicaViewModel ViewModel { get; set; }

        /// <summary>
        /// Builds a new list on each read, so callers hold a snapshot. Every panel child must be a
        /// TipoScommessaIppicaItem, or the cast throws while the list is built.
        /// </summary>
        public IList<TipoScommessaIppicaItem> Items => panelTipiScommesse.Children.Cast<TipoScommessaIppicaItem>().ToList();
        
        /// <summary>
        /// Null when no item is selected or the selected item has no model.
        /// </summary>
        public TipoScommessaIppicaModel TipoScommessaSelected => ItemSelected?.Model;

        /// <summary>
        /// Returns the first child whose Selected flag is set. Select clears the others, so
        /// normally at most one is set.
        /// </summary>
        public TipoScommessaIppicaItem ItemSelected => Items?.FirstOrDefault(q => q.Selected);
        #endregion

        #region Constructor
        /// <summary>
        /// Creates no view model, so BindView does nothing on an instance built this way until
        /// ViewModel is assigned.
        /// </summary>
        public TipoScommessaIppicaView()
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

        public TipoScommessaIppicaView(CorsaModel corsa, Tipo.Ippica tipoModoIppica)
        {
            try
            {
                InitializeComponent();

                TipoModoIppica = tipoModoIppica;
                Corsa = corsa;

                // InitView is async void, so the constructor returns before loading finishes.
                // Exceptions from the load are handled inside InitView and do not reach the
                // caller.
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Init
        /// <summary>
        /// The view model must exist before BindView runs, because BindView skips all work when
        /// ViewModel is null.
        /// </summary>
        private async void InitView()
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
                ViewModel = new TipoScommessaIppicaViewModel();                
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Bind
        /// <summary>
        /// Loads models, then reconciles the panel without rebuilding it: matching items get the
        /// new model, missing ones are inserted at the model's position, and items with no matching
        /// model are removed. Null or empty models clear the panel.
        /// </summary>
        public async Task BindView()
        {
            try
            {
                if (ViewModel != null)
                {
                    NavigatorService.ShowWaiting(false, 30d);

                    await ViewModel.Load(Corsa, TipoModoIppica);

                    var items = Items;
                    var models = ViewModel.Models;
                    // Items never returns null, so in practice the empty or null model list is the
                    // only path to Clear.
                    if (models?.Count >= 1 && items!=null)
                    {
                        int count = 0;

                        foreach (var model in models)
                        {
                            // Matching is by Codice only. Another property of a model may change
                            // while the existing item view is reused.
                            var item = items?.Where(q => q.Model?.Codice == model.Codice)?.FirstOrDefault();

                            if (item == null)
                            {
                                item = new TipoScommessaIppicaItem(this, model);
                                // The index is checked against the snapshot size taken before any
                                // insert. Example: the panel holds [A,B] and the models are
                                // [C,A,B]. C is missing and 0 < 2, so it is inserted at 0, giving
                                // [C,A,B]. A and B are found and updated in place.
                                if (count >= items.Count)
                                    panelTipiScommesse.Children.Add(item);
                                else
                                    panelTipiScommesse.Children.Insert(count, item);
                            }
                            else
                                item.Model = model;

                            count++;
                        }

                        // Runs against the pre-insert snapshot, so items added in the loop above
                        // are never removed here.
                        var itemsExclude = items?.Where(q => !models.Any(r => r.Codice == q.Model?.Codice))?.ToList();
                        if (itemsExclude?.Count >= 1)
                        {
                            foreach (var item in itemsExclude)
                                panelTipiScommesse.Children.Remove(item);
                        }
                    }
                    else
                        panelTipiScommesse.Children.Clear();

                    // Re-read because the snapshot no longer reflects the inserts and removals
                    // above.
                    items = Items;
                    if (items != null && items.Count >= 1)
                    {
                        var item = items?.FirstOrDefault(q => q.Selected);
                        // Keeps an existing selection across reloads. If none survives, falls back
                        // to the first item.
                        if (item == null)
                            item = items[0];
                        Select(item);                        

                        var model = item?.Model;
                        ShowEventiIppica(model);
                    }

                    NavigatorService.HideWaiting(true);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Scrolls to the selected item with animation. The scroll is started and not awaited.
        /// </summary>
        public void ScrollSelected()
        {
            try
            {
                var item = ItemSelected;
                if(item!=null)
                    scrollView.ScrollToAsync(item, ScrollToPosition.End, true);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Follows the same reconcile and select steps as BindView, without showing or hiding the
        /// waiting indicator.
        /// </summary>
        private async void SynchronizeView()
        {
            try
            {
                if (ViewModel != null)
                {                    
                    await ViewModel.Load(Corsa, TipoModoIppica);

                    var items = Items;
                    var models = ViewModel.Models;
                    if (models?.Count >= 1 && items != null)
                    {
                        int count = 0;

                        foreach (var model in models)
                        {
                            var item = items?.Where(q => q.Model?.Codice == model.Codice)?.FirstOrDefault();

                            if (item == null)
                            {
                                item = new TipoScommessaIppicaItem(this, model);
                                if (count >= items.Count)
                                    panelTipiScommesse.Children.Add(item);
                                else
                                    panelTipiScommesse.Children.Insert(count, item);
                            }
                            else
                                item.Model = model;

                            count++;
                        }

                        var itemsExclude = items?.Where(q => !models.Any(r => r.Codice == q.Model?.Codice))?.ToList();
                        if (itemsExclude?.Count >= 1)
                        {
                            foreach (var item in itemsExclude)
                                panelTipiScommesse.Children.Remove(item);
                        }
                    }
                    else
                        panelTipiScommesse.Children.Clear();

                    items = Items;
                    if (items != null && items.Count >= 1)
                    {
                        var item = items?.FirstOrDefault(q => q.Selected);
                        if (item == null)
                            item = items[0];
                        Select(item);                        

                        var model = item?.Model;
                        ShowEventiIppica(model);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Does nothing when the model is null or when NavigatorService holds no detail view.
        /// Otherwise it forwards the model to that view.
        /// </summary>
        public void ShowEventiIppica(TipoScommessaIppicaModel model)
        {
            try
            {
                if (model != null)
                {
                    CorsaDetailView view = NavigatorService.ViewDettaglioCorsa;
                    if (view != null)
                        view.ShowEventiIppica(model);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Selection is exclusive: every current panel item is cleared before the given one is set.
        /// The given item is set even if it is not a child of the panel.
        /// </summary>
        public void Select(TipoScommessaIppicaItem item)
        {
            try
            {
                if (item != null)
                {
                    var items = Items;
                    if (items != null && items.Count >= 1)
                    {
                        var models = items?.ToList();
                        if (models?.Count >= 1)
                        {
                            models.ForEach(q =>
                            {
                                q.Selected = false;
                            });
                        }
                    }

                    // Set after the loop so that clearing the flags cannot undo the new selection.
                    item.Selected = true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// This overload does not touch the item views. It passes a fixed key to
        /// NavigatorService.Select.
        /// </summary>
        public void Select()
        {
            try
            {
                NavigatorService.Select("IPPICA");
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
        #endregion
    }
}
