/*
 * Shows today's hippodrome list as IppodromoItem children of panelIppodromi, built from
 * IppodromoViewModel, and keeps that list in step with fresh data. The constructor builds the view
 * model, registers the view with NavigatorService, stops NavigatorService's other synchronizers
 * and starts a 15-second timer that reloads quietly. BindViewIppodromi reconciles the panel by
 * CodiceRiunione: it drops items whose code is gone, inserts new ones at their model's position
 * and updates the rest in place. On a full load it also restores the selection from
 * SelectedIppodromo and hands the selected model to NavigatorService.ViewIppica. The syncing flag
 * stops loads from overlapping.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using App.Interfaces;
using App.Services;
using App.ViewModels;

namespace App.Views.Ippodromo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IppodromoView : ContentView, IView
    {
        #region Properties

        /// <summary>
        /// Set while BindViewIppodromi runs, so a timer tick that arrives mid-load does nothing. It
        /// is reset on both the normal and the exception path, so one failed load cannot block
        /// later ones.
        /// </summary>
        private bool syncing = false;

        /// <summary>
        /// Also keeps the timer alive, because the timer callback returns this value. Setting it to
        /// false ends the timer after its next tick. While it is true, StartTimingSynchronizer will
        /// not start a second timer.
        /// </summary>
        public bool TimerSynchronizerIppica { get; set; }
        public IppodromoViewModel ViewModel { get; set; }
        public IppodromoModel SelectedIppodromo { get; set; }
        public IppodromoModel Ippodromo => Items?.FirstOrDefault(q => q.Selected)?.Model;
        /// <summary>
        /// Builds a new list from the panel children on every read, so callers get a snapshot. Cast
        /// throws if any child is not an IppodromoItem.
        /// </summary>
        public System.Collections.Generic.IList<IppodromoItem> Items => panelIppodromi.Children?.Cast<IppodromoItem>()?.ToList();
        public IppodromoItem ItemSelected => Items?.FirstOrDefault(q => q.Selected);
        public IppodromoItem NextItemSelected => GetNextItemSelected();

        /// <summary>
        /// Finds the index of the first selected item. It returns that item unless it is the last
        /// one, and in that case returns the item before it. For 5 items with index 4 selected it
        /// returns index 3, and with index 2 selected it returns index 2. If nothing is selected or
        /// the panel is empty it returns null.
        /// </summary>
        private IppodromoItem GetNextItemSelected()
        {
            IppodromoItem item = null;

            try
            {
                var items = Items;

                if (items != null && items.Count >= 1)
                {
                    if (items?.Count(q => q.Selected) >= 1)
                    {
                        var i = 0;

                        foreach (var q in items)
                        {
                            if (q.Selected)
                                break;

                            i++;
                        }

                        // The i == 0 test covers a single selected item: Count - 1 is 0 there, and
                        // without the test items[-1] would be read.
                        if (i < items.Count - 1 || i == 0)
                            return items[i];
                        else
                            return items[i - 1];
                    }
                }
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }

            return item;
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// SelectedIppodromo is stored before InitView runs, so the first full load can find the
        /// matching item and select it.
        /// </summary>
        public IppodromoView(IppodromoModel ippodromo = null)
        {
            try
            {
                InitializeComponent();

                SelectedIppodromo = ippodromo;

                InitView();
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        /// <summary>
        /// Declared async void because the constructor cannot await it, so the first load runs
        /// without being awaited. The view model has to exist before BindView, because
        /// BindViewIppodromi skips all work when ViewModel is null.
        /// </summary>
        private async void InitView()
        {
            try
            {
                InitViewModel();
                InitNavigator();
                await BindView();
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        private void InitNavigator()
        {
            try
            {
                NavigatorService.ViewIppodromo = this;
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        /// <summary>
        /// Each 15-second tick hops to the main thread because BindViewIppodromi changes panel
        /// children. The returned Task is not awaited. While connectivity is broken a tick skips
        /// the reload but the timer keeps running.
        /// </summary>
        private void StartTimingSynchronizer()
        {
            try
            {
                if (!TimerSynchronizerIppica)
                {
                    TimerSynchronizerIppica = true;

                    Device.StartTimer(TimeSpan.FromSeconds(15), () =>
                    {
                        if (!NavigatorService.ConnectivityBroken)
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                BindViewIppodromi(true);
                            });
                        }

                        return TimerSynchronizerIppica;
                    });
                }
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        private void InitViewModel()
        {
            try
            {
                ViewModel = new IppodromoViewModel();
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        /// <summary>
        /// Stops NavigatorService's other synchronizers before starting this view's timer. It then
        /// does a full load, which shows the waiting indicator.
        /// </summary>
        public async Task BindView()
        {
            try
            {
                NavigatorService.StopTimingSynchronizerVirtual();
                NavigatorService.StopTimingSynchronizer();

                StartTimingSynchronizer();

                await BindViewIppodromi();
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        public async Task BindViewIppodromi(bool synchronize = false)
        {
            try
            {
                if (!syncing)
                {
                    syncing = true;

                    if (ViewModel != null)
                    {
                        if (!synchronize)
                        {
                            NavigatorService.ShowWaiting();
                        }

                        // The date passed to Load is the current local date at midnight.
                        var tomorrow = DateTime.Today;

                        await ViewModel.Load(tomorrow, synchronize);

                        var items = Items;

                        var models = ViewModel.Models;

                        if (models?.Count >= 1 && items != null)
                        {
                            // Selects items whose model code matches none of the loaded models. An
                            // item with a null Model has a null code, so it is removed unless some
                            // model's code is also null.
                            var deletedItems = items.Where(q => models.All(r => r.CodiceRiunione != q.Model?.CodiceRiunione))?.ToList();

                            if (deletedItems?.Count >= 1)
                            {
                                foreach (var deletedItem in deletedItems)
                                {
                                    panelIppodromi.Children.Remove(deletedItem);
                                }
                            }

                            // index follows each model's position in models. A new item is
                            // inserted at that position, or appended once index reaches the count
                            // of the snapshot taken before removals.
                            int index = 0;

                            foreach (var model in models)
                            {
                                var item = items.Where(q => q.Model?.CodiceRiunione == model.CodiceRiunione).FirstOrDefault();

                                if (item == null)
                                {
                                    item = new IppodromoItem(model, this);

                                    if (index >= items.Count)
                                    {
                                        panelIppodromi.Children.Add(item);
                                    }
                                    else
                                    {
                                        panelIppodromi.Children.Insert(index, item);
                                    }
                                }
                                else
                                {
                                    // Reusing the existing item keeps its Selected state across
                                    // timer refreshes.
                                    item.Model = model;
                                }

                                index++;
                            }

                            // The selection is restored only on a full load, so a timer tick never
                            // changes what the user picked.
                            if (!synchronize)
                            {
                                // Read again because the panel changed above.
                                items = Items;

                                if (items != null && items.Count >= 1)
                                {
                                    var ippodromo = SelectedIppodromo;

                                    var itemForSelected = items.Where(q => q.Model?.CodiceRiunione == ippodromo?.CodiceRiunione).FirstOrDefault();

                                    if (itemForSelected != null)
                                    {
                                        Select(itemForSelected);
                                        ShowAvvenimentiIppica();
                                    }
                                }
                            }
                        }

                        if (!synchronize)
                        {
                            // Hidden only on a full load, because only a full load showed it.
                            NavigatorService.HideWaiting(true);
                        }
                    }

                    syncing = false;
                }
            }
            catch (Exception exception)
            {
                syncing = false;

                if (!synchronize)
                {
                    NavigatorService.HideWaiting(true);
                }

                App.ManageException(exception);
            }
        }

        /// <summary>
        /// Clears only the first selected item found. Select keeps a single item selected at a
        /// time.
        /// </summary>
        public void DeselectAll()
        {
            try
            {
                var item = Items?.FirstOrDefault(q => q.Selected);

                if (item != null)
                {
                    item.Selected = false;
                }
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        public void ShowAvvenimentiIppica()
        {
            try
            {
                // Passes null when nothing is selected. Nothing happens if ViewIppica is not set.
                NavigatorService.ViewIppica?.ShowCorse(ItemSelected?.Model);
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        /// <summary>
        /// A null item is ignored. Otherwise every item is cleared first, so only one stays
        /// selected, and the new selection is pushed to ViewIppica.
        /// </summary>
        public void Select(IppodromoItem item)
        {
            try
            {
                if (item != null)
                {
                    var items = Items;

                    if (items != null && items.Count >= 1)
                    {
                        items?.ToList().ForEach(q => q.Selected = false);
                    }

                    item.Selected = true;

                    ShowAvvenimentiIppica();
                }
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        /// <summary>
        /// Scrolls so the item from NextItemSelected is at the end of the visible area. The scroll
        /// task is not awaited.
        /// </summary>
        public void ScrollSelected()
        {
            try
            {
                var item = NextItemSelected;

                if (item != null)
                {
                    scrollView.ScrollToAsync(item, ScrollToPosition.End, true);
                }
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        /// <summary>
        /// This overload takes no item and asks NavigatorService to select its "IPPICA" entry.
        /// </summary>
        public void Select()
        {
            try
            {
                NavigatorService.Select("IPPICA");
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        public void ResetView()
        {
        }

        /// <summary>
        /// Restarts synchronization without reloading. StartTimingSynchronizer does nothing if
        /// TimerSynchronizerIppica is still true.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                NavigatorService.StopTimingSynchronizerVirtual();
                NavigatorService.StopTimingSynchronizer();

                StartTimingSynchronizer();
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        #endregion Methods
    }
}
