/*
 * Builds the home tab: a top bar with two feature buttons, two banner WebViews sized from the
 * screen width, a menu-tab strip, and a content slot that swaps between agenda, runner and
 * top-event views. The constructor runs the XAML setup, then InitView sizes the banners, hands the
 * content slot to NavigatorService and starts binding. Link taps inside either banner are caught
 * by the Navigating handlers and routed through NavigateBanner, which may ask for login and then
 * opens the link externally or in-app. Each method wraps its work in try/catch and passes
 * exceptions to App.ManageException instead of throwing them to callers.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using App.Interfaces;
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeView : ContentView, IView
    {
        public HomeView()
        {
            try
            {
                // InitializeComponent must run first because InitView reads the named XAML
                // elements, such as btnTotocalcio, panelBanners and panelMenuTabItems.
                InitializeComponent();

                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void InitView()
        {
            try
            {
                InitTopBarFeatures();

                InitBannerLayout();

                InitNavigator();

                // BindView is started without being awaited, so the constructor returns while the
                // banner sources and the menu tab are still being set on later main-thread turns.
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void InitTopBarFeatures()
        {
            try
            {
                // Visibility is read once from the ParameterService flags, so a later change to a
                // flag shows only if this method runs again.
                btnTotocalcio.IsVisible = ParameterService.TotocalcioVisible;

                btnAdrenalinik.IsVisible = ParameterService.AdrenalinikVisible;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void InitBannerLayout()
        {
            try
            {
                // The banner height is this fixed fraction of the screen width, in
                // device-independent units.
                double realHeight = 0.2861111111111111;

                var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
                // Dividing the pixel width by Density gives device-independent units. For example,
                // 1080 px at density 3 gives 360, and 0.28611 × 360 ≈ 103.
                double width = mainDisplayInfo.Width / mainDisplayInfo.Density;
                double height = realHeight * width;

                panelBanners.HeightRequest = height;
                panelBanners.MinimumHeightRequest = height;

                // The first-login panel gets the same height, so both banners take the same
                // vertical space.
                panelFirstLogin.HeightRequest = height;
                panelFirstLogin.MinimumHeightRequest = height;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void InitNavigator()
        {
            try
            {
                // NavigatorService keeps a reference to the content slot that the BindViewAgenda,
                // BindViewRunner and BindViewAvvenimentiTop methods below fill.
                NavigatorService.ViewMenuTabItems = panelMenuTabItems;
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
                // Task.Run only posts BindViewBanners to the main thread. The await ends once the
                // post is queued, not once the banners are bound, so the menu tab can be scheduled
                // before the banners load.
                await Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        BindViewBanners();
                    });
                });

                // The menu tab is built later through NavigatorService.AsyncExecute rather than
                // inline.
                NavigatorService.AsyncExecute(() =>
                {
                    BindViewMenuTab();
                }, 25);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void BindViewAgenda()
        {
            try
            {
                // Only the first child is inspected, and every swap here clears the slot before
                // adding. An empty slot or one of the other two views is replaced by a new
                // DiarioView. An existing DiarioView is rebound in place. Any other child type is
                // left untouched.
                var control = panelMenuTabItems.Children.FirstOrDefault();
                if (control == null || control is AvvenimentoTop.AvvenimentoTopView || control is AvvenimentoRunner.AvvenimentoRunnerView)
                {
                    control = new Diario.DiarioView();

                    panelMenuTabItems.Children.Clear();
                    panelMenuTabItems.Children.Add(control);
                }
                else if (control is Diario.DiarioView)
                {
                    (control as Diario.DiarioView).BindView();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void BindViewRunner()
        {
            try
            {
                var control = panelMenuTabItems.Children.FirstOrDefault();
                // Same swap-or-rebind rule as BindViewAgenda, with AvvenimentoRunnerView as the
                // target.
                if (control == null || control is Diario.DiarioView || control is AvvenimentoTop.AvvenimentoTopView)
                {
                    control = new AvvenimentoRunner.AvvenimentoRunnerView();

                    panelMenuTabItems.Children.Clear();
                    panelMenuTabItems.Children.Add(control);
                }
                else if (control is AvvenimentoRunner.AvvenimentoRunnerView)
                {
                    (control as AvvenimentoRunner.AvvenimentoRunnerView).BindView();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void BindViewAvvenimentiTop(SportModel sport)
        {
            try
            {
                var control = panelMenuTabItems.Children.FirstOrDefault();
                // Same rule again. An existing top view keeps its instance and only gets the new
                // Sport before rebinding, so the passed sport is shown either way.
                if (control == null || control is Diario.DiarioView || control is AvvenimentoRunner.AvvenimentoRunnerView)
                {
                    control = new AvvenimentoTop.AvvenimentoTopView(sport);

                    panelMenuTabItems.Children.Clear();
                    panelMenuTabItems.Children.Add(control);
                }
                else if (control is AvvenimentoTop.AvvenimentoTopView)
                {
                    (control as AvvenimentoTop.AvvenimentoTopView).Sport = sport;
                    (control as AvvenimentoTop.AvvenimentoTopView).BindView();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void BindViewMenuTab()
        {
            try
            {
                // Cast throws InvalidCastException if the first child is not a MenuTabView, and
                // that lands in the catch. A new MenuTabView is given this HomeView.
                var control = panelMenuTabs.Children.Cast<MenuTab.MenuTabView>().FirstOrDefault();
                if (control == null)
                {
                    control = new MenuTab.MenuTabView(this);

                    panelMenuTabs.Children.Clear();
                    panelMenuTabs.Children.Add(control);
                }
                else
                {
                    control.BindView();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void BindViewBanners(bool force = false)
        {
            try
            {
                var userIsFirstLogin = NavigatorService.IsFirstLogin();

                // The first-login banner gets a source only when IsFirstLogin returns false. It is
                // loaded only once unless force is true, so repeated binds don't reload the page.
                if (!userIsFirstLogin && (webViewFirstLogin.Source == null || force))
                    webViewFirstLogin.Source = NavigatorService.GetUrlLogged(ParameterService.UrlBannerFirstLogin);

                // The main banner loads whatever the login state, again only on the first bind or
                // when forced.
                if (webViewBanner.Source == null || force)
                    webViewBanner.Source = NavigatorService.GetUrlLogged(ParameterService.UrlBanner);

                // The panel is visible exactly when IsFirstLogin is false, the same condition
                // under which its WebView got a source.
                panelFirstLogin.IsVisible = !userIsFirstLogin ? true : false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void NavigatingBanner(object sender, WebNavigatingEventArgs e)
        {
            try
            {
                var url = e.Url;
                // The current source must be a UrlWebViewSource. Another type throws
                // InvalidCastException, and a null Source throws on .Url. Both land in the catch,
                // and the navigation is then not cancelled.
                var urlCurrent = ((UrlWebViewSource)webViewBanner.Source).Url;

                // Only http or https URLs that differ from the loaded banner page are intercepted.
                // The banner's own load, where url equals urlCurrent, and other schemes pass
                // through to the WebView.
                if (url != null && urlCurrent != null && url.StartsWith("http") && url != urlCurrent)
                {
                    var parameter = NavigatorService.GetBannerParameter(url);

                    NavigateBanner(parameter, url, false);

                    // Cancelling keeps the banner WebView on its page, while NavigateBanner opens
                    // the target instead.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// This is async void, so callers cannot await it. The steps run in order: login gate,
        /// logged-URL rewrite, live-video shortcut, then open mode.
        /// </summary>
        async void NavigateBanner(BannerParameterModel parameter, string url, bool permission)
        {
            try
            {
                if (url != null)
                {
                    var userInfo = NavigatorService.UserInfo;
                    // When login is required and no user is present, the login screen gets a
                    // callback that reruns this method with the same arguments, and the current
                    // call stops. A null parameter skips the gate through the ?. operator.
                    if (parameter?.ForceLogin == true && userInfo == null)
                    {
                        await NavigatorService.ShowLogin(() =>
                        {
                            NavigateBanner(parameter, url, permission);
                        });
                        return;
                    }

                    // The logged form of the URL is used only when a user exists. An anonymous tap
                    // on a link without ForceLogin opens the plain URL.
                    if (userInfo != null)
                        url = NavigatorService.GetUrlLogged(url);

                    // Live video ignores both the URL and the open mode.
                    if (parameter?.VideoLive == true)
                    {
                        NavigatorService.ShowVideoLive();
                        return;
                    }

                    // OpenMode "1" and "2" both go to OpenExternalUrl. A null parameter or any
                    // other value falls to the default, where permission selects OpenUrlPermission
                    // or OpenUrl.
                    switch (parameter?.OpenMode)
                    {
                        case "1":
                            NavigatorService.OpenExternalUrl(url);
                            break;
                        case "2":
                            NavigatorService.OpenExternalUrl(url);
                            break;
                        default:
                            if (permission)
                                NavigatorService.OpenUrlPermission(url);
                            else
                                NavigatorService.OpenUrl(url);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void NavigatingFirstLogin(object sender, WebNavigatingEventArgs e)
        {
            try
            {
                var url = e.Url;
                var urlCurrent = ((UrlWebViewSource)webViewFirstLogin.Source).Url;

                if (url != null && urlCurrent != null && url.StartsWith("http") && url != urlCurrent)
                {
                    var parameter = NavigatorService.GetBannerParameter(url);

                    // Unlike the main banner handler, this passes permission as true, so
                    // default-mode links go through OpenUrlPermission.
                    NavigateBanner(parameter, url, true);

                    e.Cancel = true;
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
                // Each selection marks "Home" as selected and resets the cart type to Reale.
                NavigatorService.Select("Home");

                NavigatorService.SetTipoCarrello(Tipo.Carrello.Reale);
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
                // UpdateView is forwarded to the menu tab and to the current content view. A child
                // that is not IView yields null from the as-cast, and the resulting exception is
                // caught.
                var control = panelMenuTabs.Children.FirstOrDefault();
                if (control != null)
                    (control as IView).UpdateView();

                control = panelMenuTabItems.Children.FirstOrDefault();
                if (control != null)
                    (control as IView).UpdateView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void NavigatedBanner(object sender, WebNavigatedEventArgs e)
        {
            try
            {
                if (Device.RuntimePlatform == Device.Android)
                {
                    // On Android only, after each page load, this script changes every link with
                    // target _blank to _self, so those links load in the same frame where the
                    // Navigating handler sees them.
                    var js = "var links = document.links; for(var i=0; i<links.length;i++){ if(links[i].target=='_blank') links[i].target = '_self';}";
                    // The script result is not awaited, so the handler returns at once.
                    webViewBanner.EvaluateJavaScriptAsync(js);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void NavigatedFirstLogin(object sender, WebNavigatedEventArgs e)
        {
            try
            {
                if (Device.RuntimePlatform == Device.Android)
                {
                    var js = "var links = document.links; for(var i=0; i<links.length;i++){ if(links[i].target=='_blank') links[i].target = '_self';}";
                    // Same link-target rewrite, applied to the first-login banner.
                    webViewFirstLogin.EvaluateJavaScriptAsync(js);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void ShowTotocalcio(object sender, EventArgs e)
        {
            try
            {
                // Both top-bar handlers only delegate to NavigatorService. Whether their buttons
                // show is set in InitTopBarFeatures.
                NavigatorService.ShowTotocalcio();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void ShowAdrenalinik(object sender, EventArgs e)
        {
            try
            {
                NavigatorService.ShowAdrenalinik();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
