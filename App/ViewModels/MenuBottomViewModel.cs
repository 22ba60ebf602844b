/*
 * Builds the bottom menu entries and keeps the live and virtual counters refreshed. The
 * constructor starts a repeating 60-second timer. On each tick, unless NavigatorService reports
 * broken connectivity, it loads live and virtual sports on the main thread and passes them to
 * NavigatorService to update the counters. Load creates the items, each with an action that
 * navigates through NavigatorService, and stores the list and the live and virtual entries on
 * NavigatorService.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using App.Services;
using App.Views.MenuBottom;
using SharedLayer.Models;

namespace App.ViewModels
{
    public class MenuBottomViewModel
    {
        /// <summary>
        /// Set only by Load and stays null until Load runs.
        /// </summary>
        public IList<MenuBottomItem> Items { get; set; }
        /// <summary>
        /// Every instance starts its own timer, and that timer keeps repeating because the callback
        /// always returns true.
        /// </summary>
        public MenuBottomViewModel()
        {
            try
            {
                StartTimingSynchronizer();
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
                // The first tick comes after 60 seconds, not at construction.
                Device.StartTimer(TimeSpan.FromSeconds(60), (Func<bool>)(() =>
                {
                    // When connectivity is broken the tick does nothing, but the timer keeps
                    // running, so updates resume on a later tick once connectivity returns.
                    if (!NavigatorService.ConnectivityBroken)
                    {
                        // The counter updates are dispatched to the UI thread.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // Both methods are async void, so they start one after the other but
                            // then run concurrently, and the tick does not wait for them.
                            UpdateCounterLive();
                            UpdateCounterVirtual();
                        });
                    }
                    return true; // True = Repeat again, False = Stop the timer
                }));
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Uses a fresh SportLiveViewModel each call with synchronize set to true. As async void it
        /// cannot be awaited, so its own try/catch is what handles failures after the await.
        /// </summary>
        public async void UpdateCounterLive()
        {
            try
            {
                var viewModel = new SportLiveViewModel();
                await viewModel.Load(true);
                // If the load failed, Models may be null and is passed on as is.
                NavigatorService.UpdateCounterLive(viewModel.Models);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Mirrors UpdateCounterLive for virtual sports, with the same async void behaviour.
        /// </summary>
        public async void UpdateCounterVirtual()
        {
            try
            {
                var viewModel = new SportVirtualViewModel();
                await viewModel.Load(true);
                NavigatorService.UpdateCounterVirtual(viewModel.Models);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        public void Load()
        {
            try
            {
                var menuBottomItems = new List<MenuBottomItem>();
                // Every item starts with Counter 0, and only LIVE and VIRTUAL have CounterVisible
                // set.
                var sport = new MenuBottomItem(new MenuBottomModel
                {
                    Titolo = "SPORT",
                    Image = "icon_sport_white",
                    CounterVisible = false,
                    Counter = 0,
                    Action = new Action(() => {
                        NavigatorService.ShowGruppiManifestazioni();
                    })
                });

                var live = new MenuBottomItem(new MenuBottomModel
                {
                    Titolo = "LIVE",
                    Image = "icon_live_white",
                    CounterVisible = true,
                    Counter = 0,
                    Action = new Action(() => {
                        NavigatorService.ShowLive();
                    })
                });

                var virtuale = new MenuBottomItem(new MenuBottomModel
                {
                    Titolo = "VIRTUAL",
                    Image = "icon_virtual_white",
                    CounterVisible = true,
                    Counter = 0,
                    Action = new Action(() => {
                        NavigatorService.ShowVirtual();
                    })
                });

                var ippica = new MenuBottomItem(new MenuBottomModel
                {
                    Titolo = "IPPICA",
                    Image = "icon_ippica_white",
                    CounterVisible = false,
                    Counter = 0,
                    Action = new Action(() => {
                        NavigatorService.ShowIppica();
                    })
                });

                var conto = new MenuBottomItem(new MenuBottomModel
                {
                    Titolo = "Conto",
                    Image = "icon_conto_white",
                    CounterVisible = false,
                    Counter = 0,
                    Action = new Action(() => { NavigatorService.ShowConto(); })
                });

                var giochi = new MenuBottomItem(new MenuBottomModel
                {
                    Titolo = "GIOCHI",
                    Image = "icon_casino_white",
                    CounterVisible = false,
                    Counter = 0,
                    Action = new Action(() => { _ = NavigatorService.ShowCasinoView(); })
                });

                // The order of these Add calls sets the display order: IPPICA, SPORT, LIVE,
                // VIRTUAL, GIOCHI.
                menuBottomItems.Add(ippica);
                menuBottomItems.Add(sport);
                menuBottomItems.Add(live);
                menuBottomItems.Add(virtuale);
                menuBottomItems.Add(giochi);

                // Keeps direct references to the LIVE and VIRTUAL entries on NavigatorService,
                // alongside the full list.
                NavigatorService.LiveMenuBottom = live;
                NavigatorService.VirtualMenuBottom = virtuale;
                NavigatorService.MenuBottomItems = menuBottomItems;

                this.Items = menuBottomItems;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
