/*
 * Shows the virtual section: on construction it loads a banner web page through the logged-in URL
 * form, then after a one-second timer unlocks device orientation and places a single VideoView in
 * the tab panel, reusing one that is already there. Taps on banner links are caught in the
 * navigating handler, turned into banner parameters, and sent to login, an external browser or an
 * in-app page. Each non-empty method hands its exceptions to App.ManageException instead of
 * rethrowing them. Select, UpdateView and ResetView are the IView entry points, and UpdateView
 * runs the delayed video binding again.
 */
using System;
using System.Linq;
using App.Controls;
using App.Views.VideoVirtual;
using App.Interfaces;
using App.Services;
using SharedLayer.Models;
using Plugin.DeviceOrientation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeVirtualView : ContentView, IView
    {
        public HomeVirtualView()
        {
            try
            {
                // This must run before InitView, which uses the webView and panelMenuTabItems
                // controls it creates.
                InitializeComponent();
                // InitView is async void, so the constructor returns before the delayed video
                // binding has run.
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #region **** Initialization ****

        private async void InitView()
        {
            try
            {
                // The banner is bound at once, while the video binding waits for the timer in
                // BindView.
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
                webView.Source = NavigatorService.GetUrlLogged(ParameterService.UrlBannerVirtual);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async System.Threading.Tasks.Task BindView()
        {
            try
            {
                // The pool thread only queues work back to the main thread, so this await finishes
                // once the timer is scheduled, not once the video is bound.
                await System.Threading.Tasks.Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Device.StartTimer(TimeSpan.FromMilliseconds(1000), () =>
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                CrossDeviceOrientation.Current.UnlockOrientation();
                                // This call is not awaited, so the timer callback does not wait
                                // for the binding.
                                BindViewVideo();
                            });
                            // Returning false stops the timer, so the callback runs once, 1000 ms
                            // after scheduling.
                            return false;
                        });
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async System.Threading.Tasks.Task BindViewVideo()
        {
            try
            {
                await System.Threading.Tasks.Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        SafeBindViewVideo();
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void SafeBindViewVideo()
        {
            try
            {
                // FirstOrDefault stops at the first child, so only that child is cast; if it is
                // not a VideoView, an InvalidCastException reaches the catch below.
                var viewVideo = panelMenuTabItems.Children.Cast<VideoView>().FirstOrDefault();
                if(viewVideo == null)
                {
                    // The panel is left holding exactly one new VideoView.
                    panelMenuTabItems.Children.Clear();
                    viewVideo = new VideoView();
                    viewVideo.BindView();
                    panelMenuTabItems.Children.Add(viewVideo);
                }
                else
                {
                    viewVideo.BindView();
                }
                NavigatorService.LastSubViewVirtualVideo = viewVideo;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void NavigatingBanner(object sender, WebNavigatingEventArgs e)
        {
            try
            {
                var urlNavigate = e.Url;
                // The cast expects the UrlWebViewSource set in BindViewBanners.
                var urlCurrent = ((UrlWebViewSource)webView.Source).Url;
                // Only links starting with "http" (which includes https) and differing from the
                // banner's own URL are taken over, so loading the banner URL itself goes ahead in
                // place.
                if (urlNavigate != null && urlCurrent != null && urlNavigate.StartsWith("http") && urlNavigate != urlCurrent)
                {
                    var bannerParameter = NavigatorService.GetBannerParameter(urlNavigate);
                    NavigateBanner(bannerParameter, urlNavigate, false);
                    // Cancelling keeps the banner on its page while the target opens elsewhere.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void NavigateBanner(BannerParameterModel parameter, string url, bool permission)
        {
            try
            {
                if (url != null)
                {
                    var userInfo = NavigatorService.UserInfo;
                    // When login is required and no user is known, the login callback repeats this
                    // same call, and the return ends this pass.
                    if (parameter?.ForceLogin == true && userInfo == null)
                    {
                        await NavigatorService.ShowLogin(() =>
                        {
                            NavigateBanner(parameter, url, permission);
                        });
                        return;
                    }
                    else
                    {
                        if (userInfo != null)
                        {
                            // A known user gets the logged-in form of the URL whether or not login
                            // was required.
                            url = NavigatorService.GetUrlLogged(url);
                        }
                    }
                    // Modes "1" and "2" both open externally; any other mode, or a null parameter,
                    // opens in the app. Calls from NavigatingBanner always pass permission as
                    // false.
                    if (parameter?.OpenMode == "1")
                    {
                        NavigatorService.OpenExternalUrl(url);
                    }
                    else if (parameter?.OpenMode == "2")
                    {
                        NavigatorService.OpenExternalUrl(url);
                    }
                    else
                    {
                        if (permission)
                            NavigatorService.OpenUrlPermission(url, true, false);
                        else
                            NavigatorService.OpenUrl(url, true, false);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void NavigatedBanner(object sender, WebNavigatedEventArgs e)
        {
            try
            {
                // On Android only, after each page load, links with target _blank are changed to
                // _self so they navigate inside this web view and pass through NavigatingBanner.
                if (Device.RuntimePlatform == Device.Android)
                {
                    var eval = "var links = document.links; for(var i=0; i<links.length;i++){ if(links[i].target=='_blank') links[i].target = '_self';}";
                    webView.EvaluateJavaScriptAsync(eval);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region **** Methods ****

        public void Select()
        {
            try
            {
                // The virtual section shows the virtual slip, as its events' view selects it.
                NavigatorService.Select("VIRTUAL");
                // Selecting this view also switches the slip type to Virtuale.
                NavigatorService.SetTipoCarrello(SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.Virtuale, false);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void UpdateView()
        {
            try
            {
                // BindView is not awaited; each call schedules another one-second timer, which
                // rebinds the existing VideoView instead of adding a second one.
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Nothing is reset here; the banner and video stay as they are between selections.
        /// </summary>
        public void ResetView()
        {
        }

        #endregion
    }
}
