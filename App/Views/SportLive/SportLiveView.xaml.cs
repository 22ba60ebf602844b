/*
 * Shows live sports as a list of SportLiveItem children in panelSports and keeps that list in step
 * with SportLiveViewModel.Models. The constructor builds the view model, registers the view with
 * NavigatorService, then binds. Binding stops the virtual synchronizer and starts a 15-second
 * timer here, which reloads in synchronize mode. Each load removes, adds or updates items by
 * Codice, and the syncing flag keeps loads from overlapping. A non-synchronize load also selects
 * the first item when none is selected and pushes the summed live counter to the bottom menu.
 */
using App.Interfaces;
using App.Services;
using App.ViewModels;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.SportLive
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SportLiveView : ContentView, IView
    {
        /// <summary>
        /// The timer callback returns this value, so setting it false ends the repeating timer
        /// after its next tick. While it is true, StartTimingSynchronizer starts no second timer.
        /// </summary>
        public bool TimerSynchronizer { get; set; } = false;

        /// <summary>
        /// Set for the length of a BindViewSports run and cleared on both the normal and the
        /// exception path.
        /// </summary>
        bool syncing = false;

        #region public properties

        public SportLiveViewModel ViewModel { get; set; } = null;
        public SportModel Sport
        {
            get
            {
                var items = Items;
                // Null when no item is selected or the panel is empty.
                return items?.FirstOrDefault(q => q.Selected)?.Model;
            }
        }

        /// <summary>
        /// Builds a new list on each read, so callers work on a snapshot. Every child of
        /// panelSports must be a SportLiveItem, or Cast throws while the list is being built.
        /// </summary>
        public IList<SportLiveItem> Items => panelSports.Children.Cast<SportLiveItem>()?.ToList();
        public SportLiveItem ItemSelected => Items?.FirstOrDefault(q => q.Selected);
        public SportLiveItem NextItemSelected => GetNextItemSelected();
        #endregion


        #region ctor client

        public SportLiveView()
        {
            try
            {
                InitializeComponent();
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void InitView()
        {
            try
            {
                // The view model must exist before BindView, because BindViewSports does nothing
                // while ViewModel is null.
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
            try { NavigatorService.ViewSportLive = this; } catch (Exception ex) { App.ManageException(ex); }
        }

        private void StartTimingSynchronizer()
        {
            try
            {
                if (TimerSynchronizer == true) return;
                TimerSynchronizer = true;
                // Device.StartTimer repeats while the callback returns true. A tick during broken
                // connectivity skips the reload but keeps the timer alive.
                Device.StartTimer(TimeSpan.FromSeconds(15), () =>
                {
                    if (!NavigatorService.ConnectivityBroken)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // Synchronize mode skips the waiting overlay and the default
                            // selection.
                            BindViewSports(true);
                        });
                    }
                    return TimerSynchronizer;
                });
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
                ViewModel = new SportLiveViewModel();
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
                // Stops the navigator's other synchronizer before this view starts its own, so the
                // two do not run at once.
                NavigatorService.StopTimingSynchronizerVirtual();
                StartTimingSynchronizer();

                await BindViewSports();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async Task BindViewSports(bool synchronize = false)
        {
            try
            {
                // A call that arrives during a load returns at once, so a timer tick is dropped
                // rather than queued.
                if (syncing) return;
                syncing = true;

                if (ViewModel != null)
                {
                    if (!synchronize)
                    {
                        NavigatorService.ShowWaiting(false, 30);
                    }
                    
                    await ViewModel.Load(synchronize);

                    var items = Items;
                    var models = ViewModel.Models;

                    // When the view model returns no models, the panel and the menu counter are
                    // left unchanged.
                    if (models != null && models.Count >= 1 && items != null)
                    {
                        // Removes each item whose Codice matches no model.
                        var deleteItems = items.Where(q => models.All(r => r.Codice != q.Model?.Codice))?.ToList();
                        if (deleteItems?.Count >= 1)
                        {
                            foreach (var item in deleteItems)
                            {
                                panelSports.Children.Remove(item);
                            }
                        }

                        // Index is the item's position in models. A missing model is inserted at
                        // that position, so new items follow model order. For example, with a
                        // panel of A,C and models A,B,C, B is inserted at 1, giving A,B,C.
                        // Existing items are not moved.
                        var index = 0;
                        foreach (var model in models)
                        {
                            var item = items?.Where(q => q.Model?.Codice == model.Codice)?.FirstOrDefault();
                            if (item == null)
                            {
                                item = new SportLiveItem(model, this);
                                if (index >= items.Count)
                                {
                                    panelSports.Children.Add(item);
                                }
                                else
                                {
                                    panelSports.Children.Insert(index, item);
                                }
                            }
                            else
                            {
                                // Updating in place keeps the item's Selected state across syncs.
                                item.Model = model;
                            }

                            index++;
                        }

                        if (!synchronize)
                        {
                            // Reads the panel again, since the steps above may have changed it.
                            items = Items;
                            if (items != null && items.Count >= 1)
                            {
                                var item = items?.FirstOrDefault(q => q.Selected);
                                if (item == null)
                                {
                                    item = items[0];
                                    Select(item);
                                    ShowAvvenimentiLive();
                                }
                            }
                        }

                        // For example, counters 3 and 5 give 8 on the live bottom menu.
                        var counter = models?.Sum(q => q.Counter) ?? 0;
                        var menuBottomItem = NavigatorService.LiveMenuBottom;
                        menuBottomItem?.UpdateCounter(counter);
                    }

                    if (!synchronize)
                    {
                        NavigatorService.HideWaiting(true);
                    }
                }

                syncing = false;
            }
            catch (Exception ex)
            {
                // Clearing the flag here means one failed load does not block every later load.
                syncing = false;

                App.ManageException(ex);
            }
        }

        public void ShowAvvenimentiLive()
        {
            try
            {
                var viewLive = NavigatorService.ViewLive;
                viewLive?.BindViewAvvenimenti(false, "ShowAvvenimentiLive");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }


        public void Select(SportLiveItem item)
        {
            try
            {
                if (item != null)
                {
                    var items = Items;
                    if (items != null && items.Count >= 1)
                    {
                        // Deselects every item with a different Codice. Items that share the
                        // chosen item's Codice keep their state.
                        var itemsNot = items.Where(q => q.Model?.Codice != item.Model?.Codice)?.ToList();
                        if (itemsNot?.Count >= 1)
                        {
                            itemsNot?.ForEach(q => { q.Selected = false; });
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

        public void ScrollSelected()
        {
            try
            {
                var item = NextItemSelected;
                if (item != null)
                {
                    // The scroll is not awaited, and its exceptions are not caught here.
                    scrollView.ScrollToAsync(item, ScrollToPosition.End, true);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        SportLiveItem GetNextItemSelected()
        {            
            try
            {
                var items = Items;
                if(items != null && items.Count >= 1)
                {
                    // The loop below only stops on a selected item if one exists, and this check
                    // guarantees that.
                    if(items?.Count(q => q.Selected) >= 1)
                    {
                        var index = 0;
                        foreach(var item in items)
                        {
                            if (item.Selected) break;
                            index++;
                        }

                        // With 4 items and the selection at index 1, 1 < 3 returns items[1], the
                        // selected item itself. With the selection last, at index 3, it returns
                        // items[2], the one before.
                        return index < (items?.Count - 1) ? items[index] : items[index - 1];
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }
        #endregion


        #region IView implementation

        public void Select()
        {
            try
            {
                // Hands selection of the LIVE section to the navigator rather than changing this
                // view.
                NavigatorService.Select("LIVE");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ResetView()
        {
        }

        /// <summary>
        /// Restarts this view's timer after stopping the virtual one. Unless TimerSynchronizer was
        /// set to false, the running timer keeps going and no new one starts.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                NavigatorService.StopTimingSynchronizerVirtual();
                StartTimingSynchronizer();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion
    }
}
