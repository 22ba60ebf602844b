/*
 * The app's root page: it hands its XAML panels and web views to the static NavigatorService, sets
 * up push notifications, permissions, the cart and connectivity checks, and refreshes
 * session-dependent state each time it appears. InitView stores the page's named elements in
 * NavigatorService, picks the first screen (a shared ticket or home) and starts push registration.
 * Push payloads can come from Firebase events, MessagingCenter messages or App.NotificationsQueue,
 * and every one of them ends in ShowPushNotification, which shows the push overlay and reports the
 * notification id. Logout, the ellipsis menu and the store review prompt use one-shot timers that
 * post UI changes back to the main thread. Persistent flags such as the review-sent and
 * push-registered markers live in StorageService under keys taken from ParameterService.
 */
using App.Controls;
using App.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using SharedLayer.BusinessLogic.Enumeration;
using QuabeDor.Form;
using Plugin.FirebasePushNotification;
using Plugin.DeviceOrientation;
using Xamarin.Essentials;
using System.Threading.Tasks;
using Plugin.DeviceOrientation.Abstractions;
using App.Views;
using App.Views.AvvenimentoDetail;
using App.Views.CorsaDetail;
using SharedLayer.Models;
using System.Diagnostics;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace App
{
    public partial class MainPage : ContentPage, IGCClientListener, IGCClientDeviceConfigListener, IGCClientIpChangeListener, IGCCLientStopUpdatingListener, IGCClientBluetoothListener, IGCClientGeolocationCancellationListener
    {
        #region Protected

        /// <summary>
        /// Runs every time the page is shown. Safe-area insets are applied first so later panels
        /// lay out with the right padding. All steps share one try block, so an exception in any
        /// step skips the steps after it and goes to App.ManageException.
        /// </summary>
        protected override void OnAppearing()
        {
            try
            {
                base.OnAppearing();
                SetSafeAreaInsets();
                NavigatorService.ModePage = Tipo.ModePage.Main;
                // Checker is created in InitView; until then it is null and the connection check
                // is skipped.
                Checker?.CheckConnection();
                CheckUpdate();
                BindViewUserInfo();
                ShowPushIfExistInEnqueue();
                CheckStreaming();
                CheckStoreReview();
                CheckEllipsisMenu();
                CheckCashout();
                App.NavigateDeepLinkIfNecessary();
                NavigatorService.CheckTicketsLiveEnabled();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void CheckEllipsisMenu()
        {
            bool logoNewsVisible = ParameterService.LogoNewsVisible;
            bool logoPromoVisible = ParameterService.LogoPromoVisible;
            bool logged = NavigatorService.Logged();
        }

        /// <summary>
        /// Ends the session in two phases. Local session state is cleared at once while an overlay
        /// loads the site's logout URL in a hidden web view. Five seconds later the UI returns to
        /// home and the overlay is torn down.
        /// </summary>
        public void Logout()
        {
            try
            {
                string url = ParameterService.UrlWebRoot + "/user/logout";
                panelOpacityContainer.IsVisible = true;
                panelLogout.IsVisible = true;
                // Loading the logout URL in its own web view lets the web site end its session on
                // its side.
                webViewLogout.Source = new UrlWebViewSource { Url = url };
                NavigatorService.UserInfo = null;
                // The live tickets belong to the session that ends: the hub connection closes and
                // the list goes, so the next login's InitializeAsync loads and connects again.
                _ = TicketLiveManagerService.DisconnectAsync();
                NavigatorService.TicketsLive = null;
                NavigatorService.ResetMovimentoDettaglioOpenTickets();
                NavigatorService.InvalidateCacheCaptainUp();
                NavigatorService.InvalidateWebView();
                // The games platform's session belongs to the user who leaves.
                NavigatorService.APIGADAccessToken = null;
                // ViewHome may not exist yet, in which case the banner rebind is skipped.
                NavigatorService.ViewHome?.BindViewBanners();
                // Returning false from the callback makes the timer fire once. The 5-second delay
                // gives webViewLogout time to load the logout URL before its source is blanked at
                // the end of the callback.
                Xamarin.Forms.Device.StartTimer(TimeSpan.FromSeconds(5), () =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        NavigatorService.ShowHome();
                        SetLayoutHeader(false);
                        // The main web view's session is cleared and the view is blanked, so no
                        // page from the old session stays on screen after logout.
                        webView.ClearWebViewSession();
                        webView.Source = "about:blank";
                        panelOpacityContainer.IsVisible = false;
                        panelLogout.IsVisible = false;
                        webViewLogout.Source = "about:blank";
                    });
                    return false;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Moves a view between the toolbar grid and the ellipsis grid, always into row 0 at the
        /// given column. With visible true it ends up in the toolbar, otherwise in the ellipsis
        /// menu. Because of the Contains checks, repeating a call with the same arguments leaves a
        /// single copy of the view in the target grid.
        /// </summary>
        private void SetEllipsisMenu(View view, bool visible, int column)
        {
            try
            {
                if (visible)
                {
                    if (gridEllipsisMenu.Children.Contains(view))
                        gridEllipsisMenu.Children.Remove(view);

                    if (!gridToolbarMenu.Children.Contains(view))
                        gridToolbarMenu.Children.Add(view, column, 0);
                }
                else
                {
                    if (gridToolbarMenu.Children.Contains(view))
                        gridToolbarMenu.Children.Remove(view);

                    if (!gridEllipsisMenu.Children.Contains(view))
                        gridEllipsisMenu.Children.Add(view, column, 0);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Toggles the ellipsis panel. Each time it opens, a one-shot 3-second timer hides it
        /// again.
        /// </summary>
        private void ShowEllipsisMenu(object sender, EventArgs e)
        {
            try
            {
                bool visible = panelEllipsisMenu.IsVisible;
                panelEllipsisMenu.IsVisible = !visible;
                if (panelEllipsisMenu.IsVisible)
                {
                    Device.StartTimer(TimeSpan.FromSeconds(3), () =>
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            HideEllipsisMenu();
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
        /// Event-handler overload for XAML bindings; the parameterless overload below is the one
        /// the timer calls.
        /// </summary>
        private void HideEllipsisMenu(object sender, EventArgs e)
        {
            try
            {
                HideEllipsisMenu();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void HideEllipsisMenu()
        {
            try
            {
                panelEllipsisMenu.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Only runs on iOS. When the parameter enables the review prompt and the stored flag says
        /// no review was sent, the request is scheduled once, 5 seconds later, on the main thread.
        /// </summary>
        private void CheckStoreReview()
        {
            try
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    bool storeReviewVisible = ParameterService.StoreReviewVisible;
                    bool storeReviewSent = StorageService.GetValue<bool>(ParameterService.StoreReviewSent);
                    if (storeReviewVisible && !storeReviewSent)
                    {
                        Device.StartTimer(TimeSpan.FromSeconds(5), () =>
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                SafeStoreReview();
                            });
                            return false;
                        });
                    }
                    else
                    {
                        StorageService.SetValue<bool>(ParameterService.StoreReviewSent, false);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The sent flag is stored only after RequestReview returns without throwing, so a failed
        /// request leaves the flag unchanged.
        /// </summary>
        private void SafeStoreReview()
        {
            try
            {
                Plugin.StoreReview.CrossStoreReview.Current.RequestReview(false);
                StorageService.SetValue<bool>(ParameterService.StoreReviewSent, true);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Lets an open event or race detail view recheck its streaming orientation when the page
        /// reappears. The comparisons test the exact runtime type, so subclasses of these views do
        /// not match.
        /// </summary>
        private void CheckStreaming()
        {
            try
            {
                var view = NavigatorService.CurrentView;
                if (view != null)
                {
                    if(view.GetType() == typeof(AvvenimentoDetailView))
                    {
                        (view as AvvenimentoDetailView).CheckStreamingRotation();
                    }
                    if (view.GetType() == typeof(CorsaDetailView))
                    {
                        (view as CorsaDetailView).CheckStreamingRotation();
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// On iOS the automatic safe area is turned off and the insets are applied by hand to the
        /// page and panelContainer. When the bottom inset is above zero, a footer filler of that
        /// height is shown, shifted down by the same amount. On both platforms an orientation
        /// handler adjusts the layout, but only while a game web view is showing.
        /// </summary>
        private void SetSafeAreaInsets()
        {
            try
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    On<Xamarin.Forms.PlatformConfiguration.iOS>().SetUseSafeArea(false);
                    // The insets read at this moment are kept in portraitSafeArea for
                    // RestoreSafeArea, and the orientation handler below closes over the same
                    // value.
                    var safeInsets = portraitSafeArea = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                    Padding = safeInsets;
                    panelContainer.Padding = safeInsets;
                    if (safeInsets.Bottom > 0)
                    {
                        panelFooterSafeArea.TranslationY = safeInsets.Bottom;
                        panelFooterSafeArea.HeightRequest = safeInsets.Bottom;
                        panelFooterSafeArea.IsVisible = true;
                    }

                    CrossDeviceOrientation.Current.OrientationChanged += (s, e) =>
                    {
                        if (NavigatorService.WebViewGameShowing)
                        {
                            // An orientation value in neither group sets neither flag, so the
                            // handler leaves the layout as it is.
                            bool isLandscape = e.Orientation == DeviceOrientations.Landscape || e.Orientation == DeviceOrientations.LandscapeLeft;
                            bool isPortrait = e.Orientation == DeviceOrientations.Portrait || e.Orientation == DeviceOrientations.PortraitUpsideDown;
                            if (isLandscape)
                            {
                                // Landscape: the safe-area padding and footer come back, and the
                                // full-screen logo uses width 82 with no margin.
                                panelFooterSafeArea.IsVisible = true;
                                Padding = panelContainer.Padding = safeInsets;
                                imgBrandNORLEREXFullScreen.WidthRequest = 82;
                                imgBrandNORLEREXFullScreen.MinimumWidthRequest = 82;
                                imgBrandNORLEREXFullScreen.Margin = new Thickness(0);
                            }
                            else if (isPortrait)
                            {
                                // Portrait: padding drops to zero and the footer hides, so the
                                // game takes the whole screen; the logo widens to 84 with a
                                // 15-unit left margin.
                                panelFooterSafeArea.IsVisible = false;
                                Padding = panelContainer.Padding = new Thickness(0);
                                imgBrandNORLEREXFullScreen.WidthRequest = 84;
                                imgBrandNORLEREXFullScreen.MinimumWidthRequest = 84;
                                imgBrandNORLEREXFullScreen.Margin = new Thickness(15, 0, 0, 0);
                            }
                        }
                    };
                }

                if (Device.RuntimePlatform == Device.Android)
                {
                    CrossDeviceOrientation.Current.OrientationChanged += (s, e) =>
                    {
                        if (NavigatorService.WebViewGameShowing)
                        {
                            bool isLandscape = e.Orientation == DeviceOrientations.Landscape || e.Orientation == DeviceOrientations.LandscapeLeft;
                            bool isPortrait = e.Orientation == DeviceOrientations.Portrait || e.Orientation == DeviceOrientations.PortraitUpsideDown;
                            if (isLandscape)
                            {
                                // On Android only the full-screen web views' margins change: none
                                // in landscape, 60 units on each side in portrait.
                                webViewFullScreen.Margin = new Thickness(0);
                                casinoWebViewFullScreen.Margin = new Thickness(0);
                            }
                            else if (isPortrait)
                            {
                                webViewFullScreen.Margin = new Thickness(60, 0, 60, 0);
                                casinoWebViewFullScreen.Margin = new Thickness(60, 0, 60, 0);
                            }
                        }
                    };
                }

                // Set on every platform, each time the page appears.
                DeviceDisplay.KeepScreenOn = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Puts the layout back to the landscape-style defaults without checking whether a game is
        /// showing: logo width 82 with no margin, the stored insets as page padding and the footer
        /// when there is a bottom inset on iOS, and zero web view margins on Android.
        /// </summary>
        public void RestoreSafeArea()
        {
            imgBrandNORLEREXFullScreen.WidthRequest = 82;
            imgBrandNORLEREXFullScreen.MinimumWidthRequest = 82;
            imgBrandNORLEREXFullScreen.Margin = new Thickness(0);
            if (Device.RuntimePlatform == Device.iOS)
            {
                Padding = portraitSafeArea;
                if (portraitSafeArea.Bottom > 0)
                    panelFooterSafeArea.IsVisible = true;
            }
            if (Device.RuntimePlatform == Device.Android)
            {
                webViewFullScreen.Margin = new Thickness(0);
                casinoWebViewFullScreen.Margin = new Thickness(0);
            }
        }

        /// <summary>
        /// Returning true tells the platform the back press was handled, so navigation goes only
        /// through NavigatorService.GoBack. CheckClosingApp starts without being awaited, so the
        /// method returns before the exit alert is answered. The method returns false only after an
        /// exception, which leaves the press to the default handling.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            try
            {
                NavigatorService.GoBack();
                CheckClosingApp();
                return true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// Runs after GoBack. When there is no breadcrumb left (null or empty), it asks in Italian
        /// whether to leave the app, and a "SI" answer kills the current process.
        /// </summary>
        private async Task CheckClosingApp()
        {
            try
            {
                if (NavigatorService.Breadcrumbs == null || NavigatorService.Breadcrumbs?.Count == 0)
                {
                    bool confirm = await DisplayAlert("Chiusura Applicazione", "Si è scelto di uscire dall'applicazione corrente. Vuoi continuare ad eseguire l'operazione?", "SI", "NO");
                    if (confirm)
                    {
                        Process.GetCurrentProcess().Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion
        #region Private
        /// <summary>
        /// Wires the page into NavigatorService: the page itself and each named panel, web view and
        /// label are stored there so other code can show and hide them. The connectivity checker
        /// gets this page as its listener. Then the first screen is chosen, the deep link is
        /// dispatched, the web views are initialised, and push registration, the logos and the cart
        /// are set up in that order.
        /// </summary>
        private void InitView()
        {
            try
            {
                Checker = new ConnectivityChecker(this);
                NavigatorService.MainPage = this;
                NavigatorService.PanelWaiting = panelWaiting;
                NavigatorService.PanelOpacityWaiting = panelOpacityWaiting;
                NavigatorService.PanelWaitingBRF = panelWaitingBRF;
                NavigatorService.PanelOpacityWaitingBRF = panelOpacityWaitingBRF;
                NavigatorService.ViewMenuBottomContainer = panelMenuBottom;
                NavigatorService.ViewMainContainer = viewMainContainer;
                NavigatorService.WebViewHome = webView;
                NavigatorService.WebViewHomePermission = webViewPermission;
                NavigatorService.WebViewMessage = lblWebViewMessage;
                NavigatorService.PanelWebViewHome = panelWebView;
                NavigatorService.ImageBrandNORLEREX = imgBrandNORLEREX;
                NavigatorService.ProgressWebViewHome = progressWebView;
                NavigatorService.PanelFastBet = panelFastBet;
                NavigatorService.PanelCasinoView = panelCasinoView;
                NavigatorService.PanelBurgerMenu = burgerMenuView;
                NavigatorService.PanelContoMenu = contoMenuView;
                NavigatorService.PanelTemplateImageTitleTextActionPage = panelTemplateImageTitleTextActionPage;
                NavigatorService.WebViewHomeFullScreen = webViewFullScreen;
                NavigatorService.CasinoWebViewHomeFullScreen = casinoWebViewFullScreen;
                casinoWebViewFullScreen.OnJsMessageReceived += CasinoWebViewFullScreen_OnJsMessageReceived;
                NavigatorService.StackCasinoWebViewAdvanced = stackCasinoWebViewAdvanced;
                NavigatorService.StackWebViewAdvanced = stackWebViewAdvanced;
                NavigatorService.StackWebViewFullScreenClose = stackWebViewFullScreenClose;
                NavigatorService.PanelWebViewHomeFullScreen = panelWebViewFullScreen;
                NavigatorService.PanelMovimentoDettaglioPopup = movimentoDettaglioPopup;
                NavigatorService.TipoScommessaLista = tipoScommessaLista;
                NavigatorService.BonusDettaglio = new BonusDettaglioModel();
                txtBonus.Text = ParameterService.TestoBonusPrenotazione;

                NavigatorService.ShowMenuBottom();
                
                var ticket = App.Ticket;
                // A non-empty App.Ticket opens the shared cart for that ticket instead of home.
                if (ticket != null && ticket.Length >= 1)
                {
                    NavigatorService.ShowSharedCarrello(ticket);
                }
                else
                {
                    NavigatorService.ShowHome();
                }
                // Passes App.DeepLink to the Application's app-link request handling.
                Xamarin.Forms.Application.Current.SendOnAppLinkRequestReceived(App.DeepLink);
                // CheckPermissions is async void, so the steps after it run without waiting for
                // the permission dialogs.
                CheckPermissions();
                NavigatorService.InitWebView();
                NavigatorService.InitWebViewPermission();
                NavigatorService.CheckFirstLogin();
                
                // One-shot timer: the roulette check runs once, 2 seconds after initialisation, on
                // the main thread.
                Device.StartTimer(TimeSpan.FromSeconds(2), () =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        CheckRoulette();
                    });
                    return false;
                });
                StartEzPushRegistration();
                CheckLogoNews();
                CheckLogoPromo();
                InitCarrello();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// A single CarrelloView instance is shared by the bottom sheet, the frameset, the popup,
        /// this page and NavigatorService, so all containers show the same cart.
        /// </summary>
        private void InitCarrello()
        {
            try
            {
                CarrelloView carrello = new CarrelloView();
                carrelloBottomsheet.Carrello = carrello;
                carrelloFrameset.Carrello = carrello;
                carrelloPopup.Carrello = carrello;
                Carrello = carrello;
                NavigatorService.ViewCarrello = carrello;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void CheckLogoNews()
        {
            try
            {
                bool visible = ParameterService.LogoNewsVisible;
                string url = ParameterService.UrlImageLogoNews;
                if (url != null)
                {
                    if((url == null || url.Length < 4) || url.Substring(0, 4).ToLower() != "http")
                    {
                        url = "./assets/images/mobile/" + ParameterService.UrlImageLogoNews;
                    }
                }
                else
                {
                    visible = false;
                }
                imgLogoNews.Source = url;
                btnLogoNews.IsVisible = visible;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Same rules as CheckLogoNews, applied to the promo logo and its button.
        /// </summary>
        private void CheckLogoPromo()
        {
            try
            {
                bool visible = ParameterService.LogoPromoVisible;
                string url = ParameterService.UrlImageLogoPromo;
                if (url != null)
                {
                    if ((url == null || url.Length < 4) || url.Substring(0, 4).ToLower() != "http")
                    {
                        url = "./assets/images/mobile/" + ParameterService.UrlImageLogoPromo;
                    }
                }
                else
                {
                    visible = false;
                }
                imgLogoPromo.Source = url;
                btnLogoPromo.IsVisible = visible;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Checks camera, storage and location in turn. For each one not granted, an explanatory
        /// alert is shown when the platform says a rationale is due, and then the permission is
        /// requested. Each await finishes before the next check starts, so the system dialogs
        /// appear one at a time.
        /// </summary>
        private async void CheckPermissions()
        {
            try
            {
                var cameraStatus = await CrossPermissions.Current.CheckPermissionStatusAsync<CameraPermission>();
                if (cameraStatus != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Camera))
                    {
                        await DisplayAlert("Camera", "Accesso al dispositivo camera", "OK");
                    }
                    cameraStatus = await CrossPermissions.Current.RequestPermissionAsync<CameraPermission>();
                }

                var storageStatus = await CrossPermissions.Current.CheckPermissionStatusAsync<StoragePermission>();
                if (storageStatus != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Storage))
                    {
                        await DisplayAlert("Storage", "Accesso al dispositivo storage", "OK");
                    }
                    storageStatus = await CrossPermissions.Current.RequestPermissionAsync<StoragePermission>();
                }

                var locationStatus = await CrossPermissions.Current.CheckPermissionStatusAsync<LocationPermission>();
                if (locationStatus != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Location))
                    {
                        await DisplayAlert("Location", "Accesso alla posizione del dispositivo", "OK");
                    }
                    locationStatus = await CrossPermissions.Current.RequestPermissionAsync<LocationPermission>();
                }
            }
            catch(Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Starts the footer's BindView without waiting for it to complete.
        /// </summary>
        private void InitLoginFooterView()
        {
            loginFooterView.BindView().GetAwaiter();
        }

        /// <summary>
        /// The first argument of each Subscribe is the subscriber object, the string "IOS" or
        /// "Video", and the messages must be sent with a string sender. Remote notifications and
        /// deep-link tickets are posted to the main thread. The video restore callback calls
        /// StopFullScreenPiP directly, on whatever thread sends the message.
        /// </summary>
        private void InitMessagingCenterSubscribe()
        {
            try
            {
                MessagingCenter.Subscribe<string, Dictionary<string, object>>("IOS", "RemoteNotification", (msg, notification) =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        ShowPushNotification(notification);
                    });
                });
                MessagingCenter.Subscribe<string, string>("IOS", "DeepLink", (message, ticket) =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        NavigatorService.ShowSharedCarrello(ticket);
                    });
                });
                MessagingCenter.Subscribe<string>("Video", "Restore", (sender) =>
                {
                    StopFullScreenPiP();
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The lock guards App.NotificationsQueue against concurrent access. At most one queued
        /// notification is taken per appearance; any others stay queued for later appearances. The
        /// display itself is posted to the main thread and runs after the lock is released.
        /// </summary>
        private void ShowPushIfExistInEnqueue()
        {
            try
            {
                lock (App.NotificationsQueue)
                {
                    if (App.NotificationsQueue.Any())
                    {
                        var notification = App.NotificationsQueue.Dequeue();
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            ShowPushNotification(notification);
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// A token already available at startup is registered at once. The refresh handler
        /// registers every later token, and notifications that are received or opened are both
        /// passed to ShowPushNotification.
        /// </summary>
        private void StartEzPushRegistration()
        {
            try
            {
                string pushToken = CrossFirebasePushNotification.Current.Token;
                if (pushToken?.Length >= 1)
                {
                    CheckRegisterEzPush(pushToken);
                }
                CrossFirebasePushNotification.Current.OnTokenRefresh += (s, e) =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        CheckRegisterEzPush(e.Token);
                    });
                };
                // Solo in foregraund
                CrossFirebasePushNotification.Current.OnNotificationReceived += (s, e) =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        ShowPushNotification(e.Data);
                    });
                };
                // Solo se toccata
                CrossFirebasePushNotification.Current.OnNotificationOpened += (s, e) =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        ShowPushNotification(e.Data);
                    });
                };
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Reads the payload by platform. Android needs a "message" key and takes its title from
        /// "android_header". iOS reads "aps.alert.title" and "aps.alert.body", and these dotted
        /// names must be literal keys in the dictionary, because GetPushData does no nested lookup.
        /// The default title is used only when the key is missing, not when it is empty. A blank
        /// message shows nothing and reports nothing; otherwise the overlay is shown and the nid,
        /// which may be null, is sent to ChangeNotificationStatus.
        /// </summary>
        private async void ShowPushNotification(IDictionary<string, object> data)
        {
            try
            {
                if (Device.RuntimePlatform == Device.Android && data != null)
                {
                    if (data.ContainsKey("message"))
                    {
                        string nid = GetPushData(data, "nid");
                        string title = GetPushData(data, "android_header") ?? "NORLEREX SPORT";
                        string message = GetPushData(data, "message") ?? String.Empty;
                        if(!string.IsNullOrWhiteSpace(message) && !string.IsNullOrEmpty(message))
                        {
                            ShowPushMessage(title, message);
                            var service = new EzPushService();
                            await service.ChangeNotificationStatus(nid);
                        }
                    }
                }
                if (Device.RuntimePlatform == Device.iOS && data != null)
                {
                    string nid = GetPushData(data, "nid");
                    string title = GetPushData(data, "aps.alert.title") ?? "NORLEREX SPORT";
                    string message = GetPushData(data, "aps.alert.body") ?? String.Empty;
                    if (!string.IsNullOrWhiteSpace(message) && !string.IsNullOrEmpty(message))
                    {
                        ShowPushMessage(title, message);
                        var service = new EzPushService();
                        await service.ChangeNotificationStatus(nid);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Returns null when data or key is null or the key is missing. A value that is not a
        /// string makes the cast throw; the exception is logged and null is returned.
        /// </summary>
        private string GetPushData(IDictionary<string, object> data, string key)
        {
            try
            {
                if (data != null && key != null && data.ContainsKey(key))
                {
                    return (string)data[key];
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Can be called from any thread; the label and panel updates are posted to the main thread
        /// through ShowPushMessageSafe.
        /// </summary>
        public void ShowPushMessage(string title, string message)
        {
            try
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    ShowPushMessageSafe(title, message);
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Fills the push overlay's labels and shows it together with its dimming layer.
        /// </summary>
        private void ShowPushMessageSafe(string title, string message)
        {
            try
            {
                lblPushMessage.Text = message;
                lblPushTitle.Text = title;
                panelOpacityPush.IsVisible = true;
                panelMessagePush.IsVisible = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Hides the push overlay and its dimming layer together.
        /// </summary>
        private void ClosePush(object sender, EventArgs e)
        {
            try
            {
                panelOpacityPush.IsVisible = false;
                panelMessagePush.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Null or empty tokens are ignored, and the token is first mapped through GetPushToken.
        /// Before the stored flag is set, the device is registered and the flag is stored only when
        /// registration succeeds. Once the flag is set, each call registers again and also sends
        /// the token through UpdateToken.
        /// </summary>
        private async void CheckRegisterEzPush(string deviceToken)
        {
            try
            {
                if (deviceToken?.Length >= 1)
                {
                    string pushToken = GetPushToken(deviceToken);
                    var service = new EzPushService();
                    if (!StorageService.GetValue<bool>(ParameterService.RegisteredEzPush))
                    {
                        bool registered = await service.RegisterDevice(pushToken);
                        if (registered)
                        {
                            StorageService.SetValue<bool>(ParameterService.RegisteredEzPush, true);
                        }
                    }
                    else
                    {
                        bool registered = await service.RegisterDevice(pushToken);
                        if (registered)
                        {
                            StorageService.SetValue<bool>(ParameterService.RegisteredEzPush, true);
                        }
                        await service.UpdateToken(pushToken);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// On Android the Firebase token is returned as given. On iOS the argument is ignored:
        /// App.PushTokenIOS is used and saved to storage when present, and the stored value from an
        /// earlier save is used when it is null.
        /// </summary>
        private string GetPushToken(string deviceToken)
        {
            try
            {
                var pushToken = deviceToken;
                if (Device.RuntimePlatform == Device.iOS)
                {
                    pushToken = App.PushTokenIOS;
                    if (pushToken == null)
                    {
                        pushToken = StorageService.GetValue<string>(ParameterService.PushTokenIOS);
                    }
                    else
                    {
                        StorageService.SetValue<string>(ParameterService.PushTokenIOS, pushToken);
                    }
                }
                return pushToken;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// The callback returns true, so the check repeats every 5 seconds for as long as the app
        /// runs; nothing here stops it.
        /// </summary>
        private void StartCheckConnectivity()
        {
            try
            {
                Device.StartTimer(TimeSpan.FromSeconds(5), () =>
                {
                    CheckConnectivity();
                    return true;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void CheckConnectivity()
        {
            try
            {
                Checker?.CheckConnection();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Can be called from any thread. A broken value of true shows the connectivity overlay,
        /// and false hides it.
        /// </summary>
        public void ShowHideConnectivity(bool broken)
        {
            try
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    ShowHideConnectivitySafe(broken);
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The null checks skip the update when the overlay elements do not exist yet.
        /// </summary>
        private void ShowHideConnectivitySafe(bool broken)
        {
            try
            {
                if (panelOpacityConnectivity != null)
                    panelOpacityConnectivity.IsVisible = broken;
                if (panelCheckConnectivity != null)
                    panelCheckConnectivity.IsVisible = broken;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion
    }
}
