/*
 * Drives the shell's navigation through static members shared by the whole partial
 * NavigatorService. ShowWaiting and HideWaiting share a counter of open waiting requests that a
 * one-shot timer can also clear. Most section openers mark a bottom-menu entry, reuse the cached
 * view and rebind it (or build and cache it the first time), then hand it to ShowViewMain. Openers
 * that need a user call ShowLogin with a lambda that calls them again, and that lambda waits in
 * LoginAction until the login ends. GetUrlLogged adds the session to links before OpenUrl or
 * OpenUrlPermission puts them in one of the web views. The timer stops only clear flags that the
 * timers' own callbacks return.
 */
using App.Models;
using App.Views;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace App.Services
{
    /// <summary>
    /// The shell's navigation: the waiting panels and dialogs, the bottom-menu selection, the
    /// sections the bottom menu, the side menu and deep links open, the web views, the login,
    /// and the stops of the screens' timers.
    /// </summary>
    public partial class NavigatorService
    {
        /// <summary>
        /// Holds IsGetCashOutModeRealTime.
        /// </summary>
        private static bool? iim;

        /// <summary>
        /// Requests of the waiting panel still open; the panel hides when the last one ends.
        /// </summary>
        private static int waitingCount;

        /// <summary>
        /// Storage key read by IsFirstLogin, which reports a first login whenever the stored value
        /// is not true; CheckFirstLogin writes true under it.
        /// </summary>
        private const string FirstLoginKey = "FirstLogin";

        /// <summary>
        /// What a tap on an odd did to the slip besides adding or removing it: nothing more, the
        /// replacement of the odd or of the bet already chosen on the same event, or the switch
        /// to system mode.
        /// </summary>
        public enum TipoSelezioneQuota
        {
            /// <summary>
            /// The tap only added or removed the odd; nothing else in the slip changed.
            /// </summary>
            Nessuna,
            SostituzioneQuota,
            SostituzioneScommessa,
            AttivazioneSistema
        }

        #region Waiting, messages, dialogs

        /// <summary>
        /// Shows the waiting panel (the lighter BRF one when show is set). It hides itself after
        /// maxTimeoutInSeconds, so a request that never ends cannot lock the screen.
        /// </summary>
        public static void ShowWaiting(bool show = false, double maxTimeoutInSeconds = 15)
        {
            try
            {
                // Every call counts, even when the panel is already visible, so each one needs its
                // own HideWaiting (or a forced one) before the panels go. For example, with two
                // overlapping loads the count is 2, and after the first HideWaiting the count is 1
                // and the panels stay.
                waitingCount++;
                // show only picks which pair of panels appears; HideWaiting always hides both
                // pairs, so a caller never has to remember which one it opened.
                if (show)
                {
                    // A panel that has not been assigned yet is skipped rather than failing the
                    // whole call.
                    if (PanelOpacityWaitingBRF != null) PanelOpacityWaitingBRF.IsVisible = true;
                    if (PanelWaitingBRF != null) PanelWaitingBRF.IsVisible = true;
                }
                else
                {
                    if (PanelOpacityWaiting != null) PanelOpacityWaiting.IsVisible = true;
                    if (PanelWaiting != null) PanelWaiting.IsVisible = true;
                }
                // A zero or negative timeout sets no safety timer, so only HideWaiting can close
                // this request's panel.
                if (maxTimeoutInSeconds > 0)
                {
                    // Snapshot of the counter for this request. For example, a call that makes the
                    // count 3 forces the hide if the count is still 3 when the timer fires, and
                    // does nothing if it has become 4 or 2. If it dropped to 2 and a new request
                    // brought it back to 3, the forced hide also cuts that newer request short.
                    int count = waitingCount;
                    // The hide is posted to the main thread because it changes the visibility of
                    // views.
                    Device.StartTimer(TimeSpan.FromSeconds(maxTimeoutInSeconds), () =>
                    {
                        // Only the request that is still the last one hides the panel.
                        if (count == waitingCount)
                            Device.BeginInvokeOnMainThread(() => HideWaiting(true));
                        // Returning false makes the timer fire once instead of repeating.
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
        /// Ends a waiting request; the panels hide when none is left, or at once with force.
        /// </summary>
        public static void HideWaiting(bool force = false)
        {
            try
            {
                // The counter never goes below zero. An extra HideWaiting with nothing open still
                // hides the panels and leaves no debt, so the next ShowWaiting starts again from
                // 1.
                if (waitingCount > 0)
                    waitingCount--;
                // force drops every pending request at once. HideWaiting calls that arrive later
                // find zero and only hide again.
                if (force)
                    waitingCount = 0;
                if (waitingCount == 0)
                {
                    // All four panels are hidden together, the normal pair and the BRF pair alike.
                    if (PanelOpacityWaiting != null) PanelOpacityWaiting.IsVisible = false;
                    if (PanelWaiting != null) PanelWaiting.IsVisible = false;
                    if (PanelOpacityWaitingBRF != null) PanelOpacityWaitingBRF.IsVisible = false;
                    if (PanelWaitingBRF != null) PanelWaitingBRF.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Returns the alert's task so a caller can await its closing; with no main page nothing is
        /// shown and an already completed task comes back.
        /// </summary>
        public static Task ShowMessage(string title, string message, string cancel)
        {
            try
            {
                // Application.Current or its page can be missing early in startup or during
                // teardown; the null-conditional turns both cases into no alert.
                var page = Application.Current?.MainPage;
                if (page != null)
                    return page.DisplayAlert(title, message, cancel);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            // Reached on a missing page and after an exception alike, so callers that await never
            // hang.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Asks a question; true when the user chose accept.
        /// </summary>
        public static async Task<bool> ShowDialog(string title, string message, string accept, string cancel)
        {
            // The result is DisplayAlert's: true for the accept button, false for cancel.
            try
            {
                var page = Application.Current?.MainPage;
                if (page != null)
                    return await page.DisplayAlert(title, message, accept, cancel);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            // With no main page, or when the alert throws, the answer is false, so callers take it
            // as a refusal.
            return false;
        }

        /// <summary>
        /// Runs action on the main thread after duration milliseconds, once the current layout
        /// pass is done.
        /// </summary>
        public static void AsyncExecute(Action action, int duration = 1)
        {
            try
            {
                // A null action schedules nothing.
                if (action == null)
                    return;
                // Math.Max keeps the delay at one millisecond or more: a duration of 0 or -5 both
                // wait 1 ms.
                Device.StartTimer(TimeSpan.FromMilliseconds(Math.Max(duration, 1)), () =>
                {
                    // The action runs on the main thread inside its own try, so an exception in it
                    // goes to ManageException instead of escaping the dispatcher, where the outer
                    // catch could no longer see it.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        try
                        {
                            action();
                        }
                        catch (Exception ex)
                        {
                            App.ManageException(ex);
                        }
                    });
                    // false stops the timer after its first tick.
                    return false;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Bottom menu

        /// <summary>
        /// Marks the bottom-menu entry with that title (IPPICA, SPORT, LIVE, VIRTUAL, GIOCHI) as
        /// selected; any other name (Home, Conto...) leaves none selected.
        /// </summary>
        public static void Select(string titolo)
        {
            try
            {
                // Before the bottom menu is built the list is null, and nothing is marked.
                var items = MenuBottomItems;
                if (items == null)
                    return;
                foreach (var item in items)
                {
                    // Each item is computed again, so the old selection is cleared in the same
                    // pass, and a null titolo clears every item. The match ignores case: "live"
                    // selects the entry titled "LIVE".
                    item.Selected = titolo != null && string.Equals(item.Model?.Titolo, titolo, StringComparison.OrdinalIgnoreCase);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Lets the view shown select its own section (its public Select()).
        /// </summary>
        public static void Select(ContentView view)
        {
            try
            {
                // Reflection looks for a public parameterless method named Select on the view's
                // own type. A view without one leaves the menu as it is, unless it is the home.
                var select = view?.GetType().GetMethod("Select", Type.EmptyTypes);
                if (select != null)
                    select.Invoke(view, null);
                else if (view is HomeViewAdvanced)
                    Select("Home");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Views that do not implement IView are ignored.
        /// </summary>
        public static void UpdateView(ContentView view)
        {
            try
            {
                (view as global::App.Interfaces.IView)?.UpdateView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static void UpdateCounterLive(IList<SportModel> models)
        {
            try
            {
                // The live bottom entry shows the sum of Counter over the sports, for example 12 +
                // 5 = 17; a null list shows 0.
                LiveMenuBottom?.UpdateCounter(models?.Sum(q => q.Counter) ?? 0);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static void UpdateCounterVirtual(IList<SportModel> models)
        {
            try
            {
                // The same sum as for live, shown on the virtual entry.
                VirtualMenuBottom?.UpdateCounter(models?.Sum(q => q.Counter) ?? 0);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Sections

        /// <summary>
        /// The home page; it starts a new history, so back from the home asks to close the app.
        /// </summary>
        public static async void ShowHome()
        {
            try
            {
                Select("Home");
                // The home view is built once and cached; later visits only rebind it.
                var view = ViewHome;
                if (view == null)
                {
                    view = new HomeViewAdvanced();
                    ViewHome = view;
                }
                else
                {
                    await view.BindView();
                }
                // The breadcrumbs are replaced before ShowViewMain, so the home is shown on the
                // new, empty history and not on the old one.
                Breadcrumbs = new List<BreadcrumbModel>();
                ShowViewMain(view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static async void ShowIppica()
        {
            try
            {
                // Same reuse pattern as the home, but the history is kept.
                Select("IPPICA");
                var view = ViewIppica;
                if (view == null)
                {
                    view = new IppicaView();
                    ViewIppica = view;
                }
                else
                {
                    await view.BindView();
                }
                ShowViewMain(view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static void ShowGruppiManifestazioni()
        {
            // No sport and keepSport false, so the sport chosen last is used.
            ShowGruppiManifestazioni(null, false);
        }

        /// <summary>
        /// The sports prematch section, on sport when given (otherwise the one chosen last).
        /// </summary>
        public static async void ShowGruppiManifestazioni(SportModel sport, bool keepSport)
        {
            try
            {
                Select("SPORT");
                // Three cases: a given sport becomes the global choice; with none and keepSport
                // false, the global choice is taken; with none and keepSport true, sport stays
                // null.
                if (sport != null)
                    GlobalSportSelected = sport;
                else if (!keepSport)
                    sport = GlobalSportSelected;
                var view = ViewGruppiManifestazioni;
                if (view == null)
                {
                    // sport only reaches a view that is being built; a cached view is only rebound
                    // and never receives it. With no sport the parameterless constructor is used.
                    view = sport != null ? new GruppoManifestazioneView(sport) : new GruppoManifestazioneView();
                    ViewGruppiManifestazioni = view;
                }
                else
                {
                    await view.BindView();
                }
                ShowViewMain(view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static async void ShowLive()
        {
            try
            {
                // Live keeps one cached view, rebound on each visit.
                Select("LIVE");
                var view = ViewLive;
                if (view == null)
                {
                    view = new LiveView();
                    ViewLive = view;
                }
                else
                {
                    await view.BindView();
                }
                ShowViewMain(view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static async void ShowVirtual()
        {
            try
            {
                // The virtual home follows the same build-once, rebind-later pattern.
                Select("VIRTUAL");
                var view = ViewVirtual;
                if (view == null)
                {
                    view = new HomeVirtualView();
                    ViewVirtual = view;
                }
                else
                {
                    await view.BindView();
                }
                ShowViewMain(view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The games panel; with gioco, that game is opened in it.
        /// </summary>
        public static async Task ShowCasinoView(string gioco = null)
        {
            try
            {
                // The menu is marked before the panel check, so without a panel only the selection
                // changes.
                Select("GIOCHI");
                var view = PanelCasinoView;
                if (view != null)
                {
                    await view.BindView();
                    view.IsVisible = true;
                    if (!string.IsNullOrWhiteSpace(gioco))
                    {
                        // The game opens full screen in the casino web view, with the session
                        // appended when a user is logged.
                        OpenUrl(GetUrlLogged(gioco), true, true);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static Task HideCasinoView()
        {
            try
            {
                var view = PanelCasinoView;
                if (view != null)
                {
                    view.IsVisible = false;
                    // After hiding, the panel is reset so the next opening starts fresh.
                    view.ResetView();
                }
                // Gives the menu selection back to the view under the panel.
                Select(CurrentView);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// The account panel, after the login when the user is not logged.
        /// </summary>
        public static async void ShowConto()
        {
            try
            {
                // Logged users go straight to the animated account panel.
                if (Logged())
                {
                    await ShowAnimationMenuContoView();
                }
                else
                {
                    // The lambda calls ShowConto again after the login, so the logged check is
                    // made a second time.
                    await ShowLogin(() => ShowConto());
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static async void ShowPrenotazioni()
        {
            try
            {
                // "Conto" matches no bottom entry, so the menu is left with none selected.
                Select("Conto");
                var view = ViewPrenotazione;
                if (view == null)
                {
                    view = new global::App.Views.Prenotazione.PrenotazioneView();
                    ViewPrenotazione = view;
                }
                else
                {
                    await view.BindView();
                }
                ShowViewMain(view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static async void ShowManifestazioniPreferite()
        {
            try
            {
                // No Select call here: the menu keeps whatever selection it had.
                var view = ViewManifestazioniPreferite;
                if (view == null)
                {
                    view = new global::App.Views.ManifestazionePreferita.ManifestazionePreferitaView();
                    ViewManifestazioniPreferite = view;
                }
                else
                {
                    await view.BindView();
                }
                ShowViewMain(view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The user's tickets of the period (after the login when needed).
        /// </summary>
        public static async void ShowUltimeScommesse()
        {
            try
            {
                // The return stops this run; the login callback starts the method again from the
                // top.
                if (!Logged())
                {
                    await ShowLogin(() => ShowUltimeScommesse());
                    return;
                }
                Select("Conto");
                var view = ViewMovimento;
                if (view == null)
                {
                    view = new global::App.Views.Movimento.MovimentoView(false);
                    ViewMovimento = view;
                }
                else
                {
                    await view.BindView();
                }
                ShowViewMain(view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static void ShowChiSiamo()
        {
            try
            {
                // The view binds itself when built; its BindView returns no task to await.
                ShowViewMain(new global::App.Views.Info.ChiSiamoView());
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static void ShowAssistenza()
        {
            try
            {
                // Built new on every visit and never cached.
                ShowViewMain(new global::App.Views.Info.AssistenzaView());
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The app's version and platform.
        /// </summary>
        public static void ShowVersioneApp()
        {
            try
            {
                string version;
                try
                {
                    // When Essentials throws, the assembly version is used instead; a null version
                    // shows as an empty text.
                    version = Xamarin.Essentials.AppInfo.VersionString;
                }
                catch (Exception)
                {
                    version = typeof(App).Assembly.GetName().Version?.ToString();
                }
                // The message is not awaited, so the method returns while the alert is still open.
                ShowMessage("VERSIONE APP", $"Versione {version} ({GetOS()})", "OK");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static async void ShowVerificaTicket()
        {
            try
            {
                // Like the bookings view, it is cached, rebound on later visits, and marks no menu
                // entry.
                var view = ViewVerificaTicket;
                if (view == null)
                {
                    view = new global::App.Views.QRCode.VerificaTicketView();
                    ViewVerificaTicket = view;
                }
                else
                {
                    await view.BindView();
                }
                ShowViewMain(view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static async void ShowRicaricaNORLEREXPay()
        {
            try
            {
                // Login gate; the retry lambda repeats the whole call once the user is logged.
                if (!Logged())
                {
                    await ShowLogin(() => ShowRicaricaNORLEREXPay());
                    return;
                }
                var view = ViewRicaricaNORLEREXPay;
                if (view == null)
                {
                    view = new global::App.Views.QRCode.RicaricaNORLEREXPay();
                    ViewRicaricaNORLEREXPay = view;
                }
                else
                {
                    await view.BindView();
                }
                ShowViewMain(view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The live video page (tipzone).
        /// </summary>
        public static void ShowVideoLive()
        {
            try
            {
                ShowViewMain(new global::App.Views.VideoLive.VideoLiveView());
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static void ShowTotocalcio()
        {
            try
            {
                // The site's web root plus the page path, opened full screen and logged when
                // possible.
                OpenUrl(GetUrlLogged(ParameterService.UrlWebRoot + "/totocalcio"), true);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static void ShowAdrenalinik()
        {
            try
            {
                // When no link is configured, nothing opens and no message is shown.
                string url = ParameterService.InfoApplicazione?.UrlAdrenalinik;
                if (!string.IsNullOrWhiteSpace(url))
                    OpenUrl(GetUrlLogged(url), true);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Slip type

        /// <summary>
        /// Switches the slip to tipoCarrello; another slip than the one shown is worked out and
        /// shown at once, the same one is shown again by the slip frameset with update.
        /// </summary>
        public static void SetTipoCarrello(SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello tipoCarrello, bool update = true)
        {
            try
            {
                // The comparison is made before the assignment. For example, from one type to
                // another, altro is true and the slip is worked out again; calling with the type
                // already set skips that and only rebinds the frameset when update is true.
                var altro = TipoCarrello != tipoCarrello;
                TipoCarrello = tipoCarrello;
                if (altro)
                    UpdateCarrello();
                else if (update)
                    MainPage?.BindViewCarrelloFrameset();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Opens the slip shared by a ticket code (a launch link) in the slip popup.
        /// </summary>
        public static async void ShowSharedCarrello(string ticket)
        {
            try
            {
                // An empty ticket just shows the home.
                if (string.IsNullOrWhiteSpace(ticket))
                {
                    ShowHome();
                    return;
                }
                // When the home was never built, for example when the app was opened from the
                // link, it is shown first, under the popup.
                if (ViewHome == null)
                    ShowHome();
                // Each ShowWaiting is paired with a HideWaiting on both paths, including the
                // catch, so a failed build does not leave a request counted.
                ShowWaiting();
                bool built = await BuildSharedCarrello(ticket, null);
                HideWaiting();
                if (built)
                    MainPage?.ShowCarrelloPopup();
                else
                    await ShowMessage("ATTENZIONE", "Non è stato possibile caricare il biglietto condiviso.", "OK");
            }
            catch (Exception ex)
            {
                // Balances the ShowWaiting when the build throws.
                HideWaiting();
                App.ManageException(ex);
            }
        }

        #endregion

        #region Login

        /// <summary>
        /// Shows the login; callback runs once the user is logged.
        /// </summary>
        public static Task ShowLogin(Action callback)
        {
            try
            {
                // Only one callback waits at a time: a second ShowLogin before the first ends
                // replaces the first one's callback.
                LoginAction = callback;
                MainPage?.ShowLogin();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// True until the user has logged once on this device.
        /// </summary>
        public static bool IsFirstLogin()
        {
            try
            {
                // The negation turns "a login was recorded" into "this is still the first".
                return !StorageService.GetValue<bool>(FirstLoginKey);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// Records that a user logged on this device (the home's first-login banner then
        /// stops).
        /// </summary>
        public static void CheckFirstLogin()
        {
            try
            {
                // Writes only when a user is logged and nothing was recorded, so the value is set
                // once.
                if (Logged() && IsFirstLogin())
                    StorageService.SetValue<bool>(FirstLoginKey, true);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Web

        public static string GetTipoFrontEnd()
        {
            // The upper-cased OS name after "APP_", sent as tipo_frontend in logged links.
            return "APP_" + GetOS().ToUpperInvariant();
        }

        /// <summary>
        /// Adds the logged user's session to url, so the page opens logged; unchanged when no one
        /// is logged or url is empty.
        /// </summary>
        public static string GetUrlLogged(string url)
        {
            try
            {
                var user = UserInfo;
                // An empty link, a missing user or a failed logged check returns the link
                // unchanged.
                if (string.IsNullOrWhiteSpace(url) || user == null || !Logged())
                    return url;
                // For example, ".../page" gets "?token=..." and ".../page?a=1" gets "&token=...".
                // Each value is escaped, and a null field becomes an empty value.
                string separator = url.Contains("?") ? "&" : "?";
                return url + separator
                    + "token=" + Uri.EscapeDataString(user.Token ?? "")
                    + "&carta=" + Uri.EscapeDataString(user.Carta ?? "")
                    + "&user=" + Uri.EscapeDataString(user.Username ?? "")
                    + "&tipo_frontend=" + GetTipoFrontEnd();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return url;
        }

        /// <summary>
        /// Opens url inside the app: in the page's web panel, or full screen (games, statistics)
        /// with the brand bar; casino pages use the casino web view. closingAction runs when the
        /// full-screen page is closed; rotation lets a full-screen page follow the device.
        /// </summary>
        public static void OpenUrl(string url, bool fullScreen = false, bool casino = false, Action closingAction = null, bool rotation = true)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(url))
                    return;
                if (fullScreen)
                {
                    // The closing action and the rotation flag live in shared statics, so a later
                    // full-screen opening replaces them.
                    WebViewGameClosingAction = closingAction;
                    WebViewGameShowing = rotation;
                    // Only one of the two full-screen stacks is visible, the casino one or the
                    // normal one.
                    if (StackWebViewAdvanced != null) StackWebViewAdvanced.IsVisible = !casino;
                    if (StackCasinoWebViewAdvanced != null) StackCasinoWebViewAdvanced.IsVisible = casino;
                    if (casino)
                        CasinoWebViewHomeFullScreen.Source = new UrlWebViewSource { Url = url };
                    else
                        WebViewHomeFullScreen.Source = new UrlWebViewSource { Url = url };
                    PanelWebViewHomeFullScreen.IsVisible = true;
                }
                else
                {
                    // The permission web view is hidden, so only one web view in the panel is
                    // visible; OpenUrlPermission does the opposite.
                    if (WebViewHomePermission != null) WebViewHomePermission.IsVisible = false;
                    WebViewHome.IsVisible = true;
                    WebViewHome.Source = new UrlWebViewSource { Url = url };
                    PanelWebViewHome.IsVisible = true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Opens url in the web view that can answer the page's permission requests (camera,
        /// files, location).
        /// </summary>
        public static void OpenUrlPermission(string url, bool fullScreen = false, bool casino = false)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(url))
                    return;
                // Only a full-screen casino page is sent on to OpenUrl. fullScreen alone still
                // opens the page in the panel's permission web view.
                if (fullScreen && casino)
                {
                    OpenUrl(url, true, true);
                    return;
                }
                // Mirrors the non-full-screen branch of OpenUrl, but with the permission web view
                // in front.
                WebViewHome.IsVisible = false;
                WebViewHomePermission.IsVisible = true;
                WebViewHomePermission.Source = new UrlWebViewSource { Url = url };
                PanelWebViewHome.IsVisible = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Opens a page of the user's account (top-up, withdrawals...) logged; asks for the
        /// login first when needed.
        /// </summary>
        public static async void OpenSeamlessUrl(string url, Action closingAction = null, bool fullScreen = false, bool permission = true)
        {
            try
            {
                if (!Logged())
                {
                    // The lambda captures every argument, so the same opening repeats after the
                    // login.
                    await ShowLogin(() => OpenSeamlessUrl(url, closingAction, fullScreen, permission));
                    return;
                }
                string urlLogged = GetUrlLogged(url);
                // The permission path passes no casino flag and no closingAction. A full-screen
                // request therefore lands in the page panel, and closingAction only runs on the
                // OpenUrl path.
                if (permission)
                    OpenUrlPermission(urlLogged, fullScreen);
                else
                    OpenUrl(urlLogged, fullScreen, false, closingAction);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Opens url in the device's browser.
        /// </summary>
        public static void OpenExternalUrl(string url)
        {
            try
            {
                // Only absolute links reach the browser; an empty or relative link shows a message
                // instead.
                if (string.IsNullOrWhiteSpace(url) || !Uri.TryCreate(url, UriKind.Absolute, out Uri uri))
                {
                    ShowMessage("Attenzione", "Dovrebbe essere un link esterno, ma non è configurato correttamente...", "OK");
                    return;
                }
                Device.OpenUri(uri);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Wires the page's web panel: the progress while a page loads and a message when it
        /// fails.
        /// </summary>
        public static void InitWebView()
        {
            try
            {
                // The normal and permission web views share one progress indicator and one message
                // label.
                InitWebViewEvents(WebViewHome);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static void InitWebViewPermission()
        {
            try
            {
                InitWebViewEvents(WebViewHomePermission);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private static void InitWebViewEvents(WebView webView)
        {
            // A web view not yet assigned is left without handlers.
            if (webView == null)
                return;
            // Each new navigation hides the last failure message and starts the progress.
            webView.Navigating += (s, e) =>
            {
                if (WebViewMessage != null) WebViewMessage.IsVisible = false;
                if (ProgressWebViewHome != null)
                {
                    ProgressWebViewHome.IsVisible = true;
                    ProgressWebViewHome.IsRunning = true;
                }
            };
            webView.Navigated += (s, e) =>
            {
                if (ProgressWebViewHome != null)
                {
                    ProgressWebViewHome.IsVisible = false;
                    ProgressWebViewHome.IsRunning = false;
                }
                // A cancelled navigation is not reported; any other result except success shows
                // the message.
                if (WebViewMessage != null && e.Result != WebNavigationResult.Success && e.Result != WebNavigationResult.Cancel)
                {
                    WebViewMessage.Text = "Non è stato possibile caricare la pagina.";
                    WebViewMessage.IsVisible = true;
                }
            };
        }

        #endregion

        #region Timers

        /// <summary>
        /// Flags of the timers that screens without their own flag run (event detail, streaming
        /// page, slip, virtual countdown): the screen sets its flag when it starts the timer and
        /// the timer's callback returns it, so clearing it stops the timer at its next tick.
        /// </summary>
        public static bool TimerKeepAliveSignalRDetail { get; set; }
        public static bool TimerKeepAliveSignalRStreamingPage { get; set; }
        public static bool TimerKeepAliveSignalRCarrello { get; set; }
        public static bool TimerSynchronizerLiveDetail { get; set; }
        public static bool TimerCountdownVirtual { get; set; }

        public static void StopTimingKeepAliveSignalRDetail()
        {
            TimerKeepAliveSignalRDetail = false;
        }

        public static void StopTimingKeepAliveSignalRStreamingPage()
        {
            TimerKeepAliveSignalRStreamingPage = false;
        }

        public static void StopTimingKeepAliveSignalRCarrello()
        {
            TimerKeepAliveSignalRCarrello = false;
        }

        public static void StopTimingSynchronizerLiveDetail()
        {
            TimerSynchronizerLiveDetail = false;
        }

        public static void StopTimingCountdownVirtual()
        {
            TimerCountdownVirtual = false;
        }

        /// <summary>
        /// Clears the synchronizer flags of the live sport, virtual sport and racetrack views; a
        /// view never built is skipped.
        /// </summary>
        public static void StopTimingSynchronizer()
        {
            try
            {
                if (ViewSportLive != null) ViewSportLive.TimerSynchronizer = false;
                if (ViewSportVirtual != null) ViewSportVirtual.TimerSynchronizer = false;
                if (ViewIppodromo != null) ViewIppodromo.TimerSynchronizerIppica = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static void StopTimingSynchronizerLive()
        {
            try
            {
                // Only the live events list's synchronizer is stopped here.
                if (ViewAvvenimentiLive != null) ViewAvvenimentiLive.TimerSynchronizer = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static void StopTimingSynchronizerVirtual()
        {
            try
            {
                // The virtual events list's flag alone; the other lists keep running.
                if (ViewAvvenimentiVirtual != null) ViewAvvenimentiVirtual.TimerSynchronizer = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static void StopTimingSynchronizerCorsa()
        {
            try
            {
                // The race view's synchronizer, skipped when no race view exists.
                if (ViewCorsa != null) ViewCorsa.TimerSynchronizer = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static void StopTimingKeepAliveSignalR()
        {
            try
            {
                // Only the live events list's SignalR keep-alive flag; the detail, streaming page
                // and slip have their own flags above.
                if (ViewAvvenimentiLive != null) ViewAvvenimentiLive.TimerSignalR = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Stops the live odds connection when one is open.
        /// </summary>
        public static void StopSignalREngine()
        {
            try
            {
                // The Stop task is discarded, so the method returns before the connection has
                // closed, and the catch sees only errors thrown before the task starts.
                if (SignalRService.HubConnection != null)
                    _ = new SignalRService().Stop();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static void StopSignalRCEngine()
        {
            try
            {
                // Same check and stop as StopSignalREngine, on the same HubConnection.
                if (SignalRService.HubConnection != null)
                    _ = new SignalRService().Stop();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
    }
}
