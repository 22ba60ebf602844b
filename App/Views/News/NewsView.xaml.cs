/*
 * Shows a list of news items, optionally limited to the CorsaModel passed to the constructor. The
 * constructor creates a NewsViewModel. BindView then posts BindViewNews to the main thread.
 * BindViewNews loads the view model, binds the results to the list, and toggles an empty-data
 * label and the footer while a waiting indicator is shown. The pull-to-refresh handler runs
 * BindView again and then clears the list's refreshing flag. Each non-empty method wraps its body
 * in a try/catch that passes exceptions to App.ManageException.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using App.Interfaces;
using App.Services;
using App.ViewModels;
using SharedLayer.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.News
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewsView : ContentView, IView
    {
        public NewsViewModel ViewModel { get; set; }
        public ObservableCollection<NewsModel> ItemsSource { get; set; }
        /// <summary>
        /// Null by default, in which case BindViewNews passes null to ViewModel.Load.
        /// </summary>
        public CorsaModel Corsa { get; set; }

        public NewsView(CorsaModel corsa = null)
        {
            try
            {
                InitializeComponent();
                // Set before InitView so that later BindViewNews calls read this value.
                Corsa = corsa;
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitView()
        {
            try
            {
                InitViewModel();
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
                ViewModel = new NewsViewModel();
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
                // The Task returned by BindViewNews is discarded, so BindView can return before
                // loading ends. Errors raised there are caught by BindViewNews itself.
                await Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        BindViewNews();
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async Task BindViewNews()
        {
            try
            {
                if (ViewModel != null)
                {
                    // Hidden while loading and shown again once the new collection is bound.
                    panelFooter.IsVisible = false;
                    NavigatorService.ShowWaiting(false, 30);
                    CorsaModel corsa = Corsa;
                    await ViewModel.Load(corsa, false);
                    var result = ViewModel?.Models;
                    var data = new ObservableCollection<NewsModel>();
                    // A null or empty result still binds an empty collection, replacing any
                    // earlier items.
                    if (result != null && result.Count >= 1)
                    {
                        data = new ObservableCollection<NewsModel>(result);
                        lblEmptyData.IsVisible = false;
                        panelFooter.Margin = new Thickness(0d, 0d, 0d, 0d);
                    }
                    else
                    {
                        // Runs once, after 100 ms, because the callback returns false. The footer
                        // height is read from listNews.Height at that moment; for example, a list
                        // 415 high gives a footer height of 400 with a bottom margin of 15.
                        Device.StartTimer(TimeSpan.FromMilliseconds(100), () =>
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                lblEmptyData.IsVisible = true;
                                panelFooter.HeightRequest = listNews.Height - 15;
                                panelFooter.Margin = new Thickness(0d, 0d, 0d, 15d);
                            });
                            return false;
                        });
                    }
                    // The same collection instance serves as the binding context, the list source
                    // and the ItemsSource property.
                    BindingContext = data;
                    listNews.ItemsSource = data;
                    ItemsSource = data;
                    NavigatorService.HideWaiting(true);
                    panelFooter.IsVisible = true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void Select()
        {
            try
            {
                // Always passes the fixed key "IPPICA".
                NavigatorService.Select("IPPICA");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void UpdateView()
        {
        }

        public void ResetView()
        {

        }

        private void RefreshView(object sender, EventArgs e)
        {
            try
            {
                Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await BindView();
                        if (listNews != null)
                        {
                            // Cleared once BindView returns, which can happen before the news have
                            // finished loading.
                            listNews.IsRefreshing = false;
                        }
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
