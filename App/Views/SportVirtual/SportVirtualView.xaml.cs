/*
 * Shows the virtual sports as a panel of SportVirtualItem controls and keeps them matched to
 * SportVirtualViewModel.Models. On construction it creates the view model, registers itself as
 * NavigatorService.ViewSportVirtual and binds. Each bind stops the live timers and starts a single
 * 30-second timer that reloads silently. BindViewSports removes, adds or updates items by their
 * Sigla and Channel pair, chooses a selection on non-silent loads, and pushes the summed counters
 * to the bottom menu. The syncing flag makes overlapping loads skip rather than queue.
 */
using App.Interfaces;
using App.Models;
using App.Services;
using App.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms.Xaml;
using App.Views.MenuBottom;
using Xamarin.Forms;

namespace App.Views.SportVirtual
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SportVirtualView : ContentView, IView
    {
        /// <summary>
        /// True while BindViewSports runs. Any call that arrives meanwhile does nothing and is not
        /// retried. It is cleared on both the normal and the exception path.
        /// </summary>
        private bool syncing;

        /// <summary>
        /// Stops a second timer from being started. The timer callback returns this value, so
        /// setting it to false ends the timer after its next tick and lets a later call start a new
        /// one.
        /// </summary>
        public bool TimerSynchronizer { get; set; } = false;
        public SportVirtualViewModel ViewModel { get; set; }

        public SportVirtualView()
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

        /// <summary>
        /// The constructor cannot await, so this async void method runs the bind as
        /// fire-and-forget. Its exceptions are caught here instead of reaching the caller.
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
                NavigatorService.ViewSportVirtual = this;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void StartTimingSynchronizer()
        {
            try
            {
                if (!TimerSynchronizer)
                {
                    TimerSynchronizer = true;

                    // Ticks every 30 seconds. A tick is skipped while connectivity is broken.
                    // Otherwise it runs a silent reload on the main thread, because that reload
                    // edits panelSports.Children.
                    Device.StartTimer(TimeSpan.FromSeconds(30), () =>
                    {

                        if (!NavigatorService.ConnectivityBroken)
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                BindViewSports(true);
                            });
                        }


                        return TimerSynchronizer;
                    });
                }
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
                ViewModel = new SportVirtualViewModel();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The live and live-detail timers are stopped before this view's timer starts. A
        /// user-initiated load is then run, which shows the waiting indicator and reapplies the
        /// selection.
        /// </summary>
        public async Task BindView()
        {
            try
            {

                // POINT OF VIEW
                NavigatorService.StopTimingSynchronizerLive();
                NavigatorService.StopTimingSynchronizerLiveDetail();


                StartTimingSynchronizer();
                await BindViewSports();

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Same as BindView, except that sportModel, when given, picks the item to select by its
        /// Sigla and Channel in place of the current selection.
        /// </summary>
        public async Task BindViewSportFromLive(SharedLayer.Models.SportModel sportModel = null)
        {
            try
            {

                // POINT OF VIEW
                NavigatorService.StopTimingSynchronizerLive();
                NavigatorService.StopTimingSynchronizerLiveDetail();


                StartTimingSynchronizer();
                await BindViewSports(false, sportModel);

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public SharedLayer.Models.SportModel Sport
        {
            get
            {
                var items = Items;
                if (items == null) return null;

                return items.FirstOrDefault(q => q.Selected)?.Model;
            }
        }

        /// <summary>
        /// Returns a new list snapshot each time, so later changes to the panel do not change a
        /// list that was already taken.
        /// </summary>
        public IList<SportVirtualItem> Items
        {
            get
            {
                var items = panelSports.Children.Cast<SportVirtualItem>();

                if (items == null) return null;

                return items.ToList();
            }
        }

        public SportVirtualItem ItemSelected
        {
            get
            {
                var items = Items;

                if (items == null) return null;

                return items.FirstOrDefault(q => q.Selected);

            }
        }

        private async Task BindViewSports(bool synchronize = false, SharedLayer.Models.SportModel sportModel = null)
        {
            try
            {

                // When a load is already in progress, this call returns at once and does no work.
                if (!syncing)
                {
                    syncing = true;

                    if (ViewModel != null)
                    {
                        // The waiting indicator appears only for user-initiated loads, never for
                        // timer ticks.
                        if (!synchronize)
                            NavigatorService.ShowWaiting();


                        await ViewModel.Load(synchronize);


                        // Load Layout


                        var items = Items;

                        // When there are zero models, the panel is left as it is and the counter
                        // is not updated.
                        if (ViewModel.Models?.Count >= 1 && items != null)
                        {
                            #region Remove Item

                            // An item is removed when no model has both its Sigla and its Channel.
                            // The two values are compared as a pair, so a match on Sigla alone is
                            // not enough.
                            var remItems = items.Where(q => ViewModel.Models.All(r => r.Sigla != q.Model?.Sigla || r.Channel != q.Model?.Channel));

                            if (remItems != null)
                            {
                                remItems?.ToList().ForEach(q =>
                                {
                                    panelSports.Children.Remove(q);
                                });
                            }


                            #endregion


                            #region Add Or Placed Item

                            // Position follows the model order, so a new item is inserted at its
                            // model index. Example: the panel holds [A,C] and the models are
                            // [A,B,C]. A is updated, B is inserted at index 1, and C is updated.
                            // Existing items stay where they are even if the model order changes.
                            int position = 0;

                            foreach (var model in ViewModel.Models)
                            {
                                // The lookup uses the snapshot taken before removal, so items
                                // added earlier in this loop are never found again.
                                var item = items?.Where(q => q.Model?.Sigla == model.Sigla && q.Model?.Channel == model?.Channel)?.FirstOrDefault();

                                if (item == null)
                                {
                                    item = new SportVirtualItem(model, this);

                                    if (position >= items.Count)
                                        panelSports.Children.Add(item);
                                    else
                                        panelSports.Children.Insert(position, item);
                                }
                                else
                                {
                                    item.Model = model;
                                }

                                position++;

                            }

                            #endregion



                            #region Selected

                            // Selection is handled only on non-silent loads, so a timer refresh
                            // keeps the user's selection and does not reset the video panel.
                            if (!synchronize)
                            {
                                // The panel is re-read so the list includes the items just added
                                // and leaves out the ones removed.
                                items = Items;

                                if (items != null && items.Count >= 1)
                                {

                                    //Selezione fornita in QueryProperty
                                    if (sportModel != null)
                                    {
                                        //Reset Selected
                                        items?.ToList().ForEach(item =>
                                        {
                                            item.Selected = false;
                                        });


                                        // When no item matches sportModel, every item stays
                                        // deselected, and the code below falls back to the first
                                        // item.
                                        var itemSelected = items?.FirstOrDefault(x => x.Model?.Sigla == sportModel.Sigla && x.Model?.Channel == sportModel.Channel);

                                        if (itemSelected != null)
                                        {
                                            itemSelected.Selected = true;
                                        }
                                    }


                                    // Without sportModel, the item that was already selected is
                                    // kept. When none is selected, the first item is chosen.
                                    var item = items?.FirstOrDefault(q => q.Selected);
                                    if (item == null)
                                        item = items[0];

                                    Select(item);

                                    var eventModel = item?.Model;
                                    ShowAvvenimentiVirtual(eventModel);

                                }
                            }

                            #endregion



                            // The counters of all models are summed, for example 3 and 5 give 8.
                            // This runs on timer loads as well, so the bottom menu badge keeps
                            // refreshing.
                            int counter = ViewModel.Models?.Sum(q => q.Counter) ?? 0;

                            NavigatorService.VirtualMenuBottom?.UpdateCounter(counter);
                        }

                        if (!synchronize)
                            NavigatorService.HideWaiting();

                    }

                    syncing = false;
                }


            }
            catch (Exception ex)
            {
                // Clearing the flag here keeps one failed load from blocking every later load. The
                // waiting indicator is hidden only if it was shown.
                syncing = false;
                if (!synchronize)
                    NavigatorService.HideWaiting();
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Does nothing for a null sport. The sport is not passed on: NavigatorService.ViewVirtual
        /// rebinds its events and resets its video panel.
        /// </summary>
        public void ShowAvvenimentiVirtual(SharedLayer.Models.SportModel sport)
        {
            try
            {

                if (sport != null)
                {
                    var viewVirtual = NavigatorService.ViewVirtual;

                    viewVirtual?.BindViewAvvenimentiVirtual();
                    viewVirtual?.ResetPanelVideo();
                }



            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Every other item is deselected, matched by the Sigla and Channel pair, and then this
        /// item is selected, so at most one distinct pair stays selected.
        /// </summary>
        public void Select(SportVirtualItem item)
        {
            try
            {
                if (item != null)
                {
                    var items = Items;

                    if (items != null && items.Count >= 1)
                    {
                        var items2 = items.Where(q => q.Model?.Sigla != item.Model?.Sigla || q.Model?.Channel != item.Model?.Channel).ToList();

                        if (items2?.Count >= 1)
                        {
                            items2.ForEach(q =>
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

        public void ScrollSelected()
        {
            try
            {
                var item = ItemSelected;

                if (item != null)
                {
                    // The scroll is started but not awaited. It is animated and brings the
                    // selected item to the end of the visible area.
                    scrollView.ScrollToAsync(item, ScrollToPosition.End, true);

                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// This overload switches the navigator to the "VIRTUAL" section. It does not change which
        /// item is selected.
        /// </summary>
        public void Select()
        {
            try
            {
                NavigatorService.Select("VIRTUAL");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ResetView()
        {
            //do nothing
        }

        /// <summary>
        /// Restarts polling without loading anything now. If the timer is already running, the
        /// start call does nothing.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                // POINT LIVE
                NavigatorService.StopTimingSynchronizerLive();
                NavigatorService.StopTimingSynchronizerLiveDetail();
                StartTimingSynchronizer();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
