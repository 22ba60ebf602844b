/*
 * A Xamarin.Forms page that shows a banner web view above a tab strip whose content area,
 * panelMenuTabItems, hosts one of three sub-views: last five tickets, videos or news. Construction
 * loads the XAML, points the banner at a logged URL and then binds the tabs. Binding checks login
 * and whether tickets exist, rebuilds the tab column widths, and picks the tab to show from the
 * child the panel currently holds. Each tab switch clears the panel, builds a fresh child view,
 * highlights one label and locks or unlocks device orientation. In-page banner link clicks are
 * cancelled and reopened through NavigatorService according to the banner's open mode.
 */
using App.Services;
using App.Views.News;
using App.Views.Video;
using Plugin.DeviceOrientation;
using SharedLayer.Models;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeIppicaView : Interfaces.IView
    {
        /// <summary>
        /// InitializeComponent must run first, because InitView reads the named XAML elements
        /// (webViewHomeIppica, gridMenuTab and others) that it creates.
        /// </summary>
        public HomeIppicaView()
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
        /// As an async void method, it lets the constructor return before BindView's awaited work
        /// finishes, so the tabs fill in after construction.
        /// </summary>
        private async void InitView()
        {
            try
            {
                BindViewBanners();

                await BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void BindViewBanners()
        {
            try
            {
                // The banner page is loaded through GetUrlLogged. NavigatingBanner later compares
                // clicked URLs against this source, so it must be a UrlWebViewSource.
                webViewHomeIppica.Source = NavigatorService.GetUrlLogged(ParameterService.UrlBannerIppica);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// BeginInvokeOnMainThread only queues SafeBindView and returns, so the awaited task
        /// completes once the work is posted, not when the tabs are bound.
        /// </summary>
        public async Task BindView()
        {
            try
            {
                await Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        SafeBindView();
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        async private void SafeBindView()
        {
            try
            {
                // Despite its name, this holds the login state returned by
                // NavigatorService.Logged().
                bool lastTicket = NavigatorService.Logged();

                bool existLastTicket = await NavigatorService.ExistLast5Tickets();

                // The tickets tab is shown only when the user is logged in and at least one recent
                // ticket exists.
                bool visible = lastTicket && existLastTicket;

                panelLast5Tickets.IsVisible = visible;

                // Columns are rebuilt on every bind because the last-5-tickets tab appears or
                // disappears with login state. With it hidden column 0 gets zero width, and its
                // StackLayout at column 0 is invisible.
                gridMenuTab.ColumnDefinitions.Clear();
                // When the tab is hidden, the widths are 0, 0.33* and 0.33*, so video and news
                // split the row equally. When it is shown, the widths are 0.5*, 0.25* and 0.25*,
                // so the tickets tab takes half the row.
                if (!visible)
                {
                    gridMenuTab.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0) });
                    gridMenuTab.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.33, GridUnitType.Star) });
                    gridMenuTab.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.33, GridUnitType.Star) });
                }
                else
                {
                    gridMenuTab.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
                    gridMenuTab.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.25, GridUnitType.Star) });
                    gridMenuTab.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.25, GridUnitType.Star) });
                }

                // The hosted child tells which tab is active. It is null on the first bind, when
                // nothing has been added yet.
                View firstView = panelMenuTabItems.Children.FirstOrDefault();

                // With an empty panel or a ticket view showing, the choice is made again, because
                // a logout or an empty ticket list must move the user off the tickets tab.
                if (firstView == null || (firstView != null && firstView is Views.Biglietto.BigliettoView))
                {
                    if (lastTicket && existLastTicket)
                    {
                        ClearSelection();
                        lblLast5Tickets.TextColor = Color.White;
                        // Tickets are shown in landscape only; the orientation is locked after the
                        // ticket view is queued.
                        await BindViewBiglietti();
                        CrossDeviceOrientation.Current.LockOrientation(Plugin.DeviceOrientation.Abstractions.DeviceOrientations.Landscape);
                    }
                    else
                    {
                        // When tickets are not available, the view falls back to videos after a
                        // one-shot delay of 1000 ms, and orientation is unlocked again.
                        Device.StartTimer(TimeSpan.FromMilliseconds(1000), () =>
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                CrossDeviceOrientation.Current.UnlockOrientation();
                                ClearSelection();
                                lblVideos.TextColor = Color.White;
                                BindViewVideo();
                            });
                            // Returning false stops the timer after its first tick, so the
                            // callback runs once.
                            return false;
                        });
                    }
                }
                else if (firstView is Views.Video.VideoView)
                {
                    // With videos already showing, a new VideoView replaces the current one after
                    // the same one-second delay.
                    Device.StartTimer(TimeSpan.FromMilliseconds(1000), () =>
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            CrossDeviceOrientation.Current.UnlockOrientation();
                            ClearSelection();
                            lblVideos.TextColor = Color.White;
                            BindViewVideo();
                        });
                        return false;
                    });
                }
                else if (firstView is Views.News.NewsView)
                {
                    // With news showing, the existing NewsView is kept and rebound in place rather
                    // than replaced, and landscape is locked again.
                    Device.StartTimer(TimeSpan.FromMilliseconds(1000), () =>
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            CrossDeviceOrientation.Current.LockOrientation(Plugin.DeviceOrientation.Abstractions.DeviceOrientations.Landscape);
                            (firstView as Views.News.NewsView).BindView();
                        });
                        return false;
                    });
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// All three tab labels are reset to dark gray; each caller then sets the chosen tab's
        /// label to white.
        /// </summary>
        private void ClearSelection()
        {
            try
            {
                lblLast5Tickets.TextColor = Color.DarkGray;

                lblVideos.TextColor = Color.DarkGray;

                lblNews.TextColor = Color.DarkGray;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Tap handler for the tickets tab. BindViewBiglietti is not awaited, so the handler
        /// returns once the orientation and label changes are made.
        /// </summary>
        private void ShowLast5Tickets(object sender, EventArgs e)
        {
            try
            {
                CrossDeviceOrientation.Current.LockOrientation(Plugin.DeviceOrientation.Abstractions.DeviceOrientations.Landscape);

                ClearSelection();

                lblLast5Tickets.TextColor = Color.White;

                BindViewBiglietti();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The new BigliettoView is added to the panel only after its own BindView has been
        /// awaited, so it appears already filled.
        /// </summary>
        private async Task BindViewBiglietti()
        {
            try
            {
                await Task.Run(() =>
                {
                       Device.BeginInvokeOnMainThread(async () =>
                       {
                           panelMenuTabItems.Children.Clear();
                           Views.Biglietto.BigliettoView view = new Views.Biglietto.BigliettoView();
                           await view.BindView();
                           panelMenuTabItems.Children.Add(view);
                       });
                 });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Tap handler for the videos tab. Videos are the only tab that unlocks orientation;
        /// tickets and news lock it to landscape.
        /// </summary>
        private void ShowVideo(object sender, EventArgs e)
        {
            try
            {
                CrossDeviceOrientation.Current.UnlockOrientation();

                ClearSelection();

                lblVideos.TextColor = Color.White;

                BindViewVideo();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async Task BindViewVideo()
        {
            try
            {
                await Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        panelMenuTabItems.Children.Clear();
                        VideoView view = new VideoView();
                        view.BindView();
                        // The new VideoView is kept in NavigatorService.LastSubViewIppicaVideo, so
                        // code outside this page can reach the video view currently on screen.
                        NavigatorService.LastSubViewIppicaVideo = view;
                        panelMenuTabItems.Children.Add(view);
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Tap handler for the news tab, which locks landscape like the tickets tab.
        /// </summary>
        private void ShowNews(object sender, EventArgs e)
        {
            try
            {
                CrossDeviceOrientation.Current.LockOrientation(Plugin.DeviceOrientation.Abstractions.DeviceOrientations.Landscape);

                ClearSelection();
                
                lblNews.TextColor = Color.White;
                
                BindViewNews();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async Task BindViewNews()
        {
            try
            {
                await Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        panelMenuTabItems.Children.Clear();
                        NewsView view = new NewsView();
                        // BindView is called without awaiting, so the view is added before its
                        // binding completes.
                        view.BindView();
                        panelMenuTabItems.Children.Add(view);
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Opens the results page, a fixed path appended to ParameterService.UrlIppica.
        /// </summary>
        private void ShowRisultati(object sender, EventArgs e)
        {
            try
            {
                NavigatorService.OpenUrl(ParameterService.UrlIppica + "/risultati");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Opens the runners page, a fixed path appended to ParameterService.UrlIppica.
        /// </summary>
        private void ShowPartenti(object sender, EventArgs e)
        {
            try
            {
                NavigatorService.OpenUrl(ParameterService.UrlIppica + "/partenti");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Navigation inside the banner is let through for the banner's own URL and for non-http
        /// schemes. Any other http URL is cancelled here and handed to NavigateBanner. For example,
        /// loading the source URL itself proceeds, while clicking a link to a different http page
        /// sets e.Cancel.
        /// </summary>
        private void NavigatingBanner(object sender, WebNavigatingEventArgs e)
        {
            try
            {
                string url = e.Url;

                string currentUrl = ((UrlWebViewSource)webViewHomeIppica.Source).Url;

                if (url != null && currentUrl != null)
                {
                    if (url.StartsWith("http") && url != currentUrl)
                    {
                        BannerParameterModel parameter = NavigatorService.GetBannerParameter(url);
                        NavigateBanner(parameter, url, false);
                        // Cancelling keeps the banner web view on its own page while the target
                        // opens elsewhere.
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Opens a banner link according to its BannerParameterModel; a null parameter falls
        /// through to the in-app popup branch. NavigatingBanner always passes permission as false.
        /// </summary>
        async private void NavigateBanner(BannerParameterModel parameter, string url, bool permission)
        {
            try
            {
                if (url != null)
                {
                    LoginModel user = NavigatorService.UserInfo;

                    // When the banner demands login and no user is signed in, login is shown with
                    // a callback that re-enters this method with the same arguments. The return
                    // prevents opening anything before login completes.
                    if (parameter?.ForceLogin == true && user == null)
                    {
                        await NavigatorService.ShowLogin(() =>
                        {
                            NavigateBanner(parameter, url, permission);
                        });
                        return;
                    }

                    if (user != null)
                    {
                        // A signed-in user gets the logged form of the URL, the same transform
                        // used for the banner source.
                        url = NavigatorService.GetUrlLogged(url);
                    }

                    string openMode = parameter?.OpenMode;

                    // Open modes "1" and "2" both open the URL externally. Any other value,
                    // including null, opens it in-app.
                    if (openMode == "1")
                    {//redirect
                        NavigatorService.OpenExternalUrl(url);
                    }
                    else if (openMode == "2")
                    {//browser
                        NavigatorService.OpenExternalUrl(url);
                    }
                    else
                    { //popup
                        if (permission)
                            NavigatorService.OpenUrlPermission(url);
                        else
                            NavigatorService.OpenUrl(url);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// On Android only, after each banner page loads, every link whose target is _blank is
        /// rewritten to _self. Clicking such a link then navigates this web view rather than
        /// requesting a new window. The script's result is not awaited.
        /// </summary>
        private void NavigatedBanner(object sender, WebNavigatedEventArgs e)
        {
            try
            {
                if (Device.RuntimePlatform == "Android")
                {
                    string js = "var links = document.links; for(var i=0; i<links.length;i++){ if(links[i].target=='_blank') links[i].target = '_self';}";
                    webViewHomeIppica.EvaluateJavaScriptAsync(js);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #region IView
        /// <summary>
        /// IView member with no behaviour for this page.
        /// </summary>
        public void Select()
        {
            
        }

        /// <summary>
        /// Rebinding re-checks login and ticket state, so the tab widths and the chosen tab follow
        /// any change. BindView is not awaited.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// IView member with no behaviour for this page.
        /// </summary>
        public void ResetView()
        {
            
        }
        #endregion
    }
}
