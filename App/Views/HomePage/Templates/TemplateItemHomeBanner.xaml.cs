/*
 * Sizes a banner panel to the screen width and turns link taps inside the banner web view into app
 * navigation. The constructor sets the panel height once. NavigatingBanner catches http
 * navigations that leave the loaded source, cancels them, and passes the URL to NavigateBanner
 * along with parameters from NavigatorService. NavigateBanner may ask for login first, then opens
 * the URL in the chosen mode. On Android, NavigatedBanner rewrites _blank links to _self after
 * each load, so those links load in the same web view, where NavigatingBanner sees them.
 */
namespace App.Views.HomePage.Templates
{
    using global::App.Controls;
    using global::App.Services;
    using SharedLayer.Models;
    using System;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Xamarin.Forms.Xaml;

    public partial class TemplateItemHomeBanner : ContentView
    {
        public TemplateItemHomeBanner()
        {
            InitializeComponent();
            // InitBannerLayout reads panelBanners padding, so it must run after
            // InitializeComponent has created the panel.
            InitBannerLayout();
        }

        private void InitBannerLayout()
        {
            try
            {
                double horizontalMargin = panelBanners.Padding.Left + panelBanners.Padding.Right;
                double imageRatio = 0.28611111111111112d;

                var displayInfo = DeviceDisplay.MainDisplayInfo;
                // Pixel width divided by density gives device-independent units, the same units
                // HeightRequest uses; for example, 1080 px at density 3 gives 360.
                var displayWidth = displayInfo.Width / displayInfo.Density;
                var displayDimension = displayWidth - horizontalMargin;
                // Height keeps a fixed ratio to the usable width: 400 wide minus 20 of padding
                // leaves 380, and 380 × 0.28611 ≈ 108.7.
                var imageHeight = imageRatio * displayDimension;

                panelBanners.HeightRequest = imageHeight;
                panelBanners.MinimumHeightRequest = imageHeight;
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
                var url = e.Url;
                var source = ((UrlWebViewSource)webViewBanner.Source).Url;
                // Only URLs starting with "http" that differ from the loaded source are taken
                // over; the source's own load and other schemes proceed inside the web view.
                if (url != null && source != null && url.StartsWith("http") && url != source)
                {
                    var parameter = NavigatorService.GetBannerParameter(url);
                    NavigateBanner(parameter, url, false);

                    // NavigateBanner is async void, so the navigation is cancelled before it
                    // finishes.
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

                    // With no user, login is shown with a callback that re-enters this method with
                    // the same arguments, so the check runs again after login.
                    if (parameter?.ForceLogin == true && userInfo == null)
                    {
                        await NavigatorService.ShowLogin(() =>
                        {
                            NavigateBanner(parameter, url, permission);
                        });

                        return;
                    }

                    // For a logged-in user, GetUrlLogged rewrites the URL before any open mode is
                    // applied.
                    if (userInfo != null)
                        url = NavigatorService.GetUrlLogged(url);

                    // VideoLive takes priority over OpenMode. OpenMode "1" and "2" both open
                    // externally, and any other value or a null parameter opens in-app.
                    if (parameter?.VideoLive == true)
                        NavigatorService.ShowVideoLive();

                    else if (parameter?.OpenMode == "1")
                        NavigatorService.OpenExternalUrl(url);

                    else if (parameter?.OpenMode == "2")
                        NavigatorService.OpenExternalUrl(url);

                    else
                        NavigatorService.OpenUrl(url, true);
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
                if (Device.RuntimePlatform == Device.Android)
                {
                    string script = "var links = document.links; for(var i=0; i<links.length;i++){ if(links[i].target=='_blank') links[i].target = '_self';}";
                    // The script's result is not awaited, and nothing depends on it.
                    webViewBanner.EvaluateJavaScriptAsync(script);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
