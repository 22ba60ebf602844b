/*
 * Builds the main page and runs the panels it hosts for the whole session: the header with balance
 * and login, the login panel, the slip's frameset, popup and bottom sheet, the keypad host, the
 * web view panels, picture in picture and the geolocation client's callbacks. Session state lives
 * in NavigatorService (user, pending login action, keypad, picture-in-picture and geolocation
 * values), which these methods read and reset. A successful login stores the user, refreshes the
 * header, reports the login, starts geolocation and then runs the action that asked for it. Most
 * methods send their exceptions to App.ManageException instead of letting them reach the caller.
 */
using App.Controls;
using App.Models;
using App.Services;
using App.Views;
using QuabeDor.Form;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App
{
    /// <summary>
    /// The start of MainPage (its constructor and the state its other parts share), the header
    /// (login, balance, menus), the slip panels it hosts, picture-in-picture, and the geolocation
    /// client's callbacks.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        #region Fields

        private ConnectivityChecker Checker { get; set; }
        private CarrelloView Carrello { get; set; }
        private Thickness portraitSafeArea;

        // Picker state (MainPage.Pickers)
        private Views.Evento.TipoCombo.EventoHeader itemCombo;
        private IList<Views.Evento.TipoCombo.EventoLabel> items1;
        private IList<Views.Evento.TipoCombo.EventoLabel> items2;
        private Views.Evento.TipoCombo.EventoLabel item1Selected;
        private Views.Evento.TipoCombo.EventoLabel item2Selected;
        private IList<Models.EventoItemModel> modelsPicker;
        private bool scrolling1;
        private bool scrolling2;
        private bool timer1Enabled;
        private bool timer2Enabled;

        // Roulette drag origin (MainPage.Pickers)
        private double X0;
        private double Y0;

        /// <summary>
        /// Seconds the bottom sheet stays open after it shows a new selection.
        /// </summary>
        private const int SecondsBottomsheet = 5;
        /// <summary>
        /// Set when the bottom sheet opens and cleared by StopTimerBottomsheet. The pending timer
        /// tick checks it, so clearing it cancels the automatic close.
        /// </summary>
        private bool timerBottomsheetEnabled;

        /// <summary>
        /// The geolocation client the platform registered, once started.
        /// </summary>
        private IGCClient GCClient { get; set; }

        #endregion

        /// <summary>
        /// InitializeComponent must run first because the later steps touch the named XAML panels.
        /// InitGeolocation uses whatever InfoApplicazione holds at this moment. That may still be
        /// the last run's settings, since the App constructor does not wait for
        /// ParameterService.Load.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
            InitView();
            InitLoginFooterView();
            InitMessagingCenterSubscribe();
            StartCheckConnectivity();
            InitGeolocation();
        }

        #region Update and user info

        /// <summary>
        /// Blocks the app with the back end's message and opens the store when this version is
        /// older than the minimum the back end requires.
        /// </summary>
        private async void CheckUpdate()
        {
            try
            {
                var info = ParameterService.InfoApplicazione;
                // With no settings or no minimum version there is no check, and an unparsable
                // minimum also skips it.
                if (info == null || string.IsNullOrWhiteSpace(info.MinVersion))
                    return;
                if (!Version.TryParse(info.MinVersion, out Version minVersion))
                    return;
                Version currentVersion = GetAppVersion();
                // Version compares its parts in order, and a missing part counts lower than 0.
                // Current 2.3.1 against minimum 2.4 is older (3 < 4) and triggers the alert, while
                // current 2.4.0 against minimum 2.4 is not older. A null current version skips the
                // alert.
                if (currentVersion != null && currentVersion < minVersion)
                {
                    string message = string.IsNullOrWhiteSpace(info.Message) ? "È disponibile una nuova versione dell'applicazione. Aggiorna per continuare." : info.Message;
                    // The store opens only after the one-button alert is dismissed.
                    await DisplayAlert("AGGIORNAMENTO", message, "AGGIORNA");
                    // iOS uses its own link. Other platforms use the Huawei link when
                    // ParameterService.DeviceHuawei is set and the Android link otherwise. An
                    // empty link leaves only the alert.
                    string url = Device.RuntimePlatform == Device.iOS ? info.UrlIOS : ParameterService.DeviceHuawei ? info.UrlAndroidHuawei : info.UrlAndroid;
                    if (!string.IsNullOrWhiteSpace(url))
                        NavigatorService.OpenExternalUrl(url);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private Version GetAppVersion()
        {
            try
            {
                // The installed app's version string is used when it parses as a Version. A string
                // that does not parse, or a failing platform call, falls back to the assembly
                // version.
                if (Version.TryParse(Xamarin.Essentials.AppInfo.VersionString, out Version version))
                    return version;
            }
            catch (Exception)
            {
                // Without a platform the version is the assembly's.
            }
            return typeof(App).Assembly.GetName().Version;
        }

        /// <summary>
        /// Shows the balance of the logged user in the header, or the login button.
        /// </summary>
        public void BindViewUserInfo()
        {
            try
            {
                var user = NavigatorService.UserInfo;
                // The user is read before Logged(), and the logged branch relies on it being
                // non-null.
                bool logged = NavigatorService.Logged();
                SetLayoutHeader(logged);
                if (logged)
                {
                    lblSaldo.Text = (user.Saldo / 100).ToString("0.00");
                    lblBonus.Text = (user.SaldoWagering / 100).ToString("0.00");
                    // The wagering panel shows only when FlagWagering is 1 or more; the logged-out
                    // branch of SetLayoutHeader hides it.
                    panelSaldoWagering.IsVisible = user.FlagWagering >= 1;
                }
                // The slip popup is refreshed in both states, after the header.
                carrelloPopup?.BindViewUserInfo();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void SetLayoutHeader(bool logged)
        {
            try
            {
                panelSaldo.IsVisible = logged;
                btnAccedi.IsVisible = !logged;
                // The footer's BindView task is started without being awaited, so its failures do
                // not reach this catch.
                loginFooterView?.BindView().GetAwaiter();
                if (!logged)
                {
                    // Logging out clears the shown amounts, so a later login never shows the
                    // previous user's balance before BindViewUserInfo writes the new one.
                    lblSaldo.Text = String.Empty;
                    lblBonus.Text = String.Empty;
                    panelSaldoWagering.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Reads once whether cashout amounts are real time, for the ticket views.
        /// </summary>
        private async void CheckCashout()
        {
            try
            {
                // Skipped when cashout is off; the awaited call's result is not used here.
                if (ParameterService.CashoutEnabled)
                    await NavigatorService.IsGetCashOutModeRealTimeAsync();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Login

        /// <summary>
        /// Opens the login panel; NavigatorService.LoginAction runs after a successful login.
        /// </summary>
        public void ShowLogin()
        {
            try
            {
                // The message and the password are cleared each time the panel opens, while the
                // username stays filled.
                lblLoginMessage.IsVisible = false;
                txtPassword.Text = String.Empty;
                panelOpacityContainer.IsVisible = true;
                panelLogin.IsVisible = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowLoginPanel(object sender, EventArgs e)
        {
            // A login opened from the header has no follow-up, so any action left by an earlier
            // request is dropped.
            NavigatorService.LoginAction = null;
            ShowLogin();
        }

        private void CloseLogin(object sender, EventArgs e)
        {
            try
            {
                panelLogin.IsVisible = false;
                panelOpacityContainer.IsVisible = false;
                // Cancelling drops the pending action, so it cannot run after a later, unrelated
                // login.
                NavigatorService.LoginAction = null;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void Login(object sender, EventArgs e)
        {
            try
            {
                // The username is trimmed but the password is sent as typed. If either is empty,
                // the method stops here with a message and no server call.
                string username = txtUsername.Text?.Trim();
                string password = txtPassword.Text;
                if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
                {
                    lblLoginMessage.Text = "Inserisci username e password.";
                    lblLoginMessage.IsVisible = true;
                    return;
                }
                NavigatorService.ShowWaiting();
                // If this call fails, control jumps to the catch, which also hides the waiting
                // overlay.
                var user = await new DataService().Login(username, password);
                NavigatorService.HideWaiting();
                // A null result and an unauthenticated one get the same message, and the panel
                // stays open for another try.
                if (user?.Authenticated != true)
                {
                    lblLoginMessage.Text = "Username o password non corretti.";
                    lblLoginMessage.IsVisible = true;
                    return;
                }
                // UserInfo must be set before BindViewUserInfo, which reads it through
                // NavigatorService.
                NavigatorService.UserInfo = user;
                NavigatorService.SetDettaglioBonus(user);
                txtPassword.Text = String.Empty;
                panelLogin.IsVisible = false;
                panelOpacityContainer.IsVisible = false;
                BindViewUserInfo();
                // The tracking call is not awaited; GalritecService sends its own failures to
                // App.ManageException.
                _ = global::App.Interfaces.GalritecService.Shared.LoginReportEvent(NavigatorService.GetTipoFrontEnd(), user.Saldo, user.Carta, NavigatorService.GetOS());
                // The attribution tracker is optional, and the call is skipped when none is
                // registered. The login time is local time in yyyy-MM-dd HH:mm:ss.
                DependencyService.Get<global::App.Interfaces.IAppsFlyer>()?.TraceLogin(user.Username, user.Carta, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // Geolocation starts here, and InitGeolocation is retried inside when the page was
                // built before the settings enabled it.
                StartGeolocation(user);
                // Live ticket tracking starts in the background without being awaited.
                _ = TicketLiveManagerService.InitializeAsync();
                // The favourites finish loading before the pending action runs.
                await NavigatorService.LoadManifestazioniPreferite();
                // The action is taken and cleared before it runs. An action that opens the login
                // again with a new follow-up therefore keeps that follow-up instead of having it
                // wiped afterwards.
                var action = NavigatorService.LoginAction;
                NavigatorService.LoginAction = null;
                action?.Invoke();
            }
            catch (Exception ex)
            {
                NavigatorService.HideWaiting();
                App.ManageException(ex);
            }
        }

        private void ShowBurgerMenu(object sender, EventArgs e)
        {
            // The burger menu animation is started without being awaited.
            NavigatorService.ShowAnimationBurgerView().GetAwaiter();
        }

        private void ShowContoMenu(object sender, EventArgs e)
        {
            NavigatorService.ShowConto();
        }

        #endregion

        #region Web views

        private void CloseWebView(object sender, EventArgs e)
        {
            try
            {
                panelWebView.IsVisible = false;
                // Both web views are pointed at about:blank, so the closed pages stop loading and
                // running.
                webView.Source = "about:blank";
                webViewPermission.Source = "about:blank";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void CloseWebViewFullScreen(object sender, EventArgs e)
        {
            try
            {
                // The game flag is cleared first. The closing action is taken and cleared before
                // it runs, so it runs once.
                NavigatorService.WebViewGameShowing = false;
                panelWebViewFullScreen.IsVisible = false;
                webViewFullScreen.Source = "about:blank";
                casinoWebViewFullScreen.Source = "about:blank";
                RestoreSafeArea();
                var closing = NavigatorService.WebViewGameClosingAction;
                NavigatorService.WebViewGameClosingAction = null;
                closing?.Invoke();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The game page's messages: close the game, ask for the login, log out.
        /// </summary>
        private void CasinoWebViewFullScreen_OnJsMessageReceived(object sender, Newtonsoft.Json.Linq.JObject message)
        {
            try
            {
                // A missing message or action matches no case, and unknown actions are ignored.
                switch ((string)message?["action"])
                {
                    case "closeCasinoWeb":
                        CloseWebViewFullScreen(sender, EventArgs.Empty);
                        break;
                    case "login4casino":
                        CloseWebViewFullScreen(sender, EventArgs.Empty);
                        // The game closes first, and after a successful login the pending action
                        // runs the silent login.
                        NavigatorService.ShowLogin(async () => await NavigatorService.APIGADSilentLoginAsync());
                        break;
                    case "casino4logout":
                        CloseWebViewFullScreen(sender, EventArgs.Empty);
                        // The game panel is closed before the logout.
                        Logout();
                        break;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Roulette

        /// <summary>
        /// Shows the roulette shortcut unless the user closed it for 24 hours less than 24 hours
        /// ago.
        /// </summary>
        private void CheckRoulette()
        {
            try
            {
                // With nothing stored under the RouletteTime key, the shortcut counts as never
                // closed and shows.
                DateTime? closed = StorageService.GetValue<DateTime?>(ParameterService.RouletteTime);
                // Example: if the shortcut was closed yesterday at 10:00, at 09:00 today 23 hours
                // have passed and the image stays hidden; at 10:30 it shows again.
                bool hidden = closed != null && DateTime.Now - closed.Value < TimeSpan.FromHours(24);
                // The panel is always shown; only the image inside it follows the 24-hour rule.
                panelRoulette.IsVisible = true;
                imgRoulette.IsVisible = !hidden;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Slip

        public void BindViewCarrelloFrameset()
        {
            try
            {
                bool exist = NavigatorService.ExistScommessa(NavigatorService.TipoCarrello);
                // The frameset hides while the popup is open, so the slip never appears twice. It
                // also hides when the current slip type has no bets.
                carrelloFrameset.IsVisible = exist && !panelCarrelloPopup.IsVisible;
                if (exist)
                    carrelloFrameset.BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public bool IsCarrelloPopupVisible => panelCarrelloPopup.IsVisible;

        public void BindViewCarrelloPopup(bool fromDelete)
        {
            try
            {
                // The popup's layout task is started without being awaited.
                carrelloPopup?.SetLayoutCarrello(fromDelete).GetAwaiter();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void HideCarrelloPopup()
        {
            try
            {
                // The popup's keypad closes before the popup does. The frameset is rebound
                // afterwards, so it reappears if bets remain.
                carrelloPopup?.HideSoftKeyboard();
                panelCarrelloPopup.IsVisible = false;
                BindViewCarrelloFrameset();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void UpdateCommandsCarrelloPopup(bool? btnFreeBetEnable, bool? btnInviaEnable, bool? btnSimulatoreEnable)
        {
            try
            {
                carrelloPopup?.UpdateCommandsCarrelloPopup(btnFreeBetEnable, btnInviaEnable, btnSimulatoreEnable);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void UpdateCarrelloSistemaPopup()
        {
            try
            {
                carrelloPopup?.UpdateSistemi();
                carrelloPopup?.UpdateCarrelloSistema();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void UpdateViewCarrelloPopupMinMax(int numero, decimal minimo, decimal massimo)
        {
            try
            {
                carrelloPopup?.UpdateViewCarrelloPopupMinMax(numero, minimo, massimo);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ShowDettaglioBiglietto(MovimentoItemModel movimento)
        {
            try
            {
                // Showing a ticket detail opens the popup and hides the frameset, the reverse of
                // HideCarrelloPopup.
                panelCarrelloPopup.IsVisible = true;
                carrelloFrameset.IsVisible = false;
                carrelloPopup?.ShowDettaglioBiglietto(movimento);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Reloads the count of the user's last open tickets shown by the slip.
        /// </summary>
        public async Task BindViewUltimeScommesse()
        {
            try
            {
                var user = NavigatorService.UserInfo;
                if (user != null)
                {
                    // A null list counts as zero tickets, and without a user the count is zero
                    // with no call made.
                    var tickets = await new DataService().GetLastOpenTicketAsync(user, NavigatorService.GetTipoFrontEnd());
                    NavigatorService.CountUltimeScommesse = tickets?.Count ?? 0;
                }
                else
                {
                    NavigatorService.CountUltimeScommesse = 0;
                }
                // The frameset is rebound after every count update, whether the user is logged in
                // or not.
                BindViewCarrelloFrameset();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void HideSoftKeyboard(bool fromSistemiUI)
        {
            try
            {
                // The shared flag is cleared together with the host panel, so NavigatorService and
                // the page agree the keypad is gone.
                NavigatorService.IsVisibleSoftKeyboard = false;
                panelSoftKeyboard.IsVisible = false;
                carrelloPopup?.HideSoftKeyboard(fromSistemiUI);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Shows the numeric keypad at the bottom of the page.
        /// </summary>
        public void ShowSoftKeyboard(global::App.Controls.SoftKeyboard view)
        {
            try
            {
                if (view == null)
                    return;
                // The host holds one keypad at a time. A different one replaces it, while the same
                // one is left in place rather than added again.
                if (!panelSoftKeyboard.Children.Contains(view))
                {
                    panelSoftKeyboard.Children.Clear();
                    panelSoftKeyboard.Children.Add(view);
                }
                panelSoftKeyboard.IsVisible = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Dims the page under a result panel of the slip; the panel's close button takes the
        /// dimming away.
        /// </summary>
        public void ShowOpacityFooter()
        {
            try
            {
                panelOpacityContainer.IsVisible = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Opens the bottom sheet of the slip; it closes by itself after SecondsBottomsheet unless
        /// the timer is stopped (the user opened the full slip).
        /// </summary>
        public async Task ShowCarrelloBottomsheet()
        {
            try
            {
                await carrelloBottomsheet.BindView();
                carrelloBottomsheet.IsVisible = true;
                // Each opening sets the flag. StopTimerBottomsheet or HideCarrelloBottomsheet
                // clears it, so a tick that arrives later does nothing.
                timerBottomsheetEnabled = true;
                // The callback returns false, so the timer fires once, after SecondsBottomsheet
                // (5) seconds, and passes the hide to the main thread.
                Device.StartTimer(TimeSpan.FromSeconds(SecondsBottomsheet), () =>
                {
                    if (timerBottomsheetEnabled)
                    {
                        Device.BeginInvokeOnMainThread(() => { HideCarrelloBottomsheet().GetAwaiter(); });
                    }
                    return false;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void StopTimerBottomsheet()
        {
            timerBottomsheetEnabled = false;
        }

        public async Task HideCarrelloBottomsheet(bool animated = true)
        {
            try
            {
                // The timer is stopped first, so a manual hide also cancels the pending automatic
                // one.
                StopTimerBottomsheet();
                if (animated && carrelloBottomsheet.IsVisible)
                {
                    // The sheet slides down by its own height over 250 ms. Without animation, or
                    // when it is already hidden, it just disappears.
                    await carrelloBottomsheet.TranslateTo(0, carrelloBottomsheet.Height, 250, Easing.SinIn);
                }
                carrelloBottomsheet.IsVisible = false;
                // The offset is reset after hiding, so the next opening starts at its resting
                // place.
                carrelloBottomsheet.TranslationY = 0;
                BindViewCarrelloFrameset();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Tells the user the booking was made, under which nickname and until when it is kept.
        /// </summary>
        public void ShowEsitoOKPrenotazione(string nickname, DateTime? dataScadenza)
        {
            try
            {
                lblEsitoNickname.Text = "Nickname: " + nickname;
                // With no expiry date the line stays empty.
                lblEsitoScadenza.Text = dataScadenza != null ? "Valida fino al " + dataScadenza.Value.ToString("dd/MM/yyyy HH:mm") : String.Empty;
                // The bonus text shows only when something else has filled it.
                txtBonus.IsVisible = !string.IsNullOrWhiteSpace(txtBonus.Text);
                panelOpacityContainer.IsVisible = true;
                panelEsitoPrenotazione.IsVisible = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void CloseEsitoPrenotazione(object sender, EventArgs e)
        {
            try
            {
                panelEsitoPrenotazione.IsVisible = false;
                // Closing removes the dimming that ShowEsitoOKPrenotazione added.
                panelOpacityContainer.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Picture in picture

        public void ShowPiP(VideoStreamingIppicaModel videoStreaming)
        {
            try
            {
                // Nothing opens without an HLS address.
                if (videoStreaming?.VideoHLS == null)
                    return;
                // The stream plays in a web view, and IsPiPMode records that the panel is open.
                webViewPiP.Source = videoStreaming.VideoHLS;
                panelPiP.IsVisible = true;
                NavigatorService.IsPiPMode = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ClosePiP()
        {
            try
            {
                panelPiP.IsVisible = false;
                // Blanking the source stops the stream, and the flag is cleared with it.
                webViewPiP.Source = "about:blank";
                NavigatorService.IsPiPMode = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ClosePiPClicked(object sender, EventArgs e)
        {
            ClosePiP();
        }

        /// <summary>
        /// The platform's own picture in picture ended (the user restored the app): the video
        /// goes back to its page.
        /// </summary>
        private void StopFullScreenPiP()
        {
            try
            {
                NavigatorService.IsPiPModeNative = false;
                // The close is posted to the main thread, where the panel and the web view are
                // changed.
                Device.BeginInvokeOnMainThread(ClosePiP);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Geolocation

        /// <summary>
        /// Starts the geolocation client the platform registered, when the back end enables it:
        /// the client first, then its listeners; the licence is the one the back end's settings
        /// hold.
        /// </summary>
        private void InitGeolocation()
        {
            try
            {
                var info = ParameterService.InfoApplicazione;
                // Disabled or missing settings leave GCClient null, and StartGeolocation tries
                // again at login.
                if (info?.DrareBexEnabled != true)
                    return;
                var client = DependencyService.Get<IGCClient>();
                // With no client registered on this platform, geolocation stays off.
                if (client == null)
                    return;
                client.InitDrareBexClient();
                client.SetEventListener(this);
                client.SetDeviceConfigEventListener(this);
                client.SetStopUpdatingListener(this);
                client.SetBluetoothListener(this);
                // The licence is set only when the settings hold a non-empty key.
                if (!string.IsNullOrWhiteSpace(info.DrareBexApiKey))
                    client.SetLicense(info.DrareBexApiKey);
                // Assigned last, so a failure in any earlier step leaves GCClient null and the
                // next login retries the whole setup.
                GCClient = client;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Binds the session to the logged user and asks where the device is. On a first launch
        /// the operator's settings arrive after the page is built, so the client starts here.
        /// </summary>
        private void StartGeolocation(LoginModel user)
        {
            try
            {
                // Settings loaded after the page was built may only now enable geolocation.
                if (GCClient == null)
                    InitGeolocation();
                var client = GCClient;
                // With no client or no user, nothing is requested.
                if (client == null || user == null)
                    return;
                // The user id is bound before the request, so the position check belongs to this
                // login.
                client.SetUserId(user.Username);
                client.SetGeolocationReason("Login");
                client.RequestGeolocation();
                // The address watcher is started only if it is not already running.
                if (!client.IsMyIpServiceRunning())
                    client.StartMyIpService(this);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void OnGeolocationAvailable(string data)
        {
            try
            {
                // The request id of the latest successful check is kept in NavigatorService; a
                // null client stores null.
                NavigatorService.DrareBexUUID = GCClient?.GetRequestUUID();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void OnGeolocationFailed(int errorCode, string errorMessage, bool needRetry)
        {
            try
            {
                // A failed check clears the id, so no earlier one stays in use, and the failure is
                // logged remotely.
                NavigatorService.DrareBexUUID = null;
                LoggingService.SendInfo($"Geolocation failed: {errorCode} {errorMessage}");
                // The user is told only when the client says a retry is needed.
                if (needRetry)
                {
                    NavigatorService.ShowMessage("ATTENZIONE", "Non è stato possibile verificare la tua posizione. Riprova.", "OK");
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public bool OnLocationServicesDisabled(bool gpsLocation, bool wifiAndNetWorkLocation)
        {
            try
            {
                // The warning appears only when both GPS and network location are off, and the
                // method returns false in every case.
                if (!gpsLocation && !wifiAndNetWorkLocation)
                {
                    NavigatorService.ShowMessage("ATTENZIONE", "Attiva i servizi di localizzazione per poter giocare.", "OK");
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        public void OnMyIpSuccess(string ip)
        {
            try
            {
                // A new address needs a new position check before it is accepted.
                NavigatorService.MyIpAddress = ip;
                // A new address triggers a position check only when the user is logged in. The
                // success is acknowledged to the client either way.
                if (NavigatorService.Logged())
                    GCClient?.RequestGeolocation();
                GCClient?.AckMyIpSuccess();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void OnMyIpFailure(int errorCode, string errorMessage, long timestamp)
        {
            try
            {
                // Address failures are only logged.
                LoggingService.SendInfo($"MyIp failed: {errorCode} {errorMessage} {timestamp}");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void OnStopUpdating(int errorCode, string message, bool needRetry)
        {
            try
            {
                // Stopped updates clear the request id like a failure, but show no message.
                NavigatorService.DrareBexUUID = null;
                LoggingService.SendInfo($"Geolocation updating stopped: {errorCode} {message}");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Both bluetooth callbacks fall back to the address watcher.
        /// </summary>
        public void OnBluetoothDisable(string message)
        {
            StartMyIpService();
        }

        public void OnBluetoothPermissionNotGranted(string message)
        {
            StartMyIpService();
        }

        /// <summary>
        /// Without bluetooth the position is checked through the device's address.
        /// </summary>
        private void StartMyIpService()
        {
            try
            {
                var client = GCClient;
                // Started only when a client exists and the watcher is not already running.
                if (client != null && !client.IsMyIpServiceRunning())
                    client.StartMyIpService(this);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void OnGeolocationCancellationFinished(bool isCancelled, string description)
        {
            try
            {
                // Only an actual cancellation clears the request id.
                if (isCancelled)
                    NavigatorService.DrareBexUUID = null;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
    }
}
