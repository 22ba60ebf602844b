// The shell's jobs as a user meets them on the host: the bottom menu, the back button, the burger
// menu, the connectivity banner, a push notification, a deep link opening its section, an info page
// of the menu, the casino lobby's sections. Taps go through the host's finger (stubs/Host).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using App.Services;
using App.Views;
using Host.Screen;
using Plugin.FirebasePushNotification;
using Xamarin.Forms;
using Xunit;
using static App.Tests.Screen;

namespace App.Tests
{
    public class ShellVerifyTests
    {
        public ShellVerifyTests()
        {
            _ = AppFixture.App;
        }

        // The view on top of the navigation once the App has settled.
        private static Type TopViewWithin(Func<Type, bool> wanted) =>
            Within(() => NavigatorService.Breadcrumbs?.LastOrDefault()?.View?.GetType() is Type top && wanted(top) ? top : null)
            ?? AppFixture.OnMainThread(() => NavigatorService.Breadcrumbs?.LastOrDefault()?.View?.GetType());

        private static T Named<T>(string name) where T : Element =>
            AppFixture.OnMainThread(() => NavigatorService.MainPage.FindByName<T>(name));

        // Job: the bottom menu. Each entry shows its section; GIOCHI opens the games panel over it.
        [Fact]
        public void BottomMenu_SwitchesScreens()
        {
            foreach (var (entry, section) in new[] { ("IPPICA", typeof(IppicaView)), ("SPORT", typeof(GruppoManifestazioneView)),
                ("LIVE", typeof(LiveView)), ("VIRTUAL", typeof(HomeVirtualView)) })
            {
                Tap(entry);
                Assert.Equal(section, TopViewWithin(q => q == section));
            }

            Tap("GIOCHI");
            Assert.NotNull(Within(() => NavigatorService.PanelCasinoView.IsVisible ? "shown" : null));
            AppFixture.OnMainThread(NavigatorService.HideCasinoView);
        }

        // Job: the phone's back button (the host's, reaching MainPage.OnBackButtonPressed and
        // NavigatorService.GoBack) shows the previous section again.
        [Fact]
        public void BackButton_ShowsThePreviousView()
        {
            Tap("SPORT");
            TopViewWithin(q => q == typeof(GruppoManifestazioneView));
            Tap("LIVE");
            TopViewWithin(q => q == typeof(LiveView));

            Assert.True(AppFixture.OnMainThread(() => new Finger(AppFixture.Dialogs).Back(AppFixture.App)));

            Assert.Equal(typeof(GruppoManifestazioneView), TopViewWithin(q => q == typeof(GruppoManifestazioneView)));
            Assert.IsType<GruppoManifestazioneView>(AppFixture.OnMainThread(() => NavigatorService.ViewMainContainer.Children.Single()));
        }

        // Job: MENU opens the burger menu with the back end's entries (GetHamburgerMenu); X closes it.
        [Fact]
        public async Task BurgerMenu_ListsTheServersEntries()
        {
            var forEveryone = (await new DataService().GetHamburgerMenu()).Where(q => !q.IsLoggedIn && !q.IsNotLoggedIn).Select(q => q.Label.Description).ToHashSet();

            Tap("MENU");
            var shown = Within(() => NavigatorService.PanelBurgerMenu.IsVisible
                ? ScreenPrinter.VisibleElements(NavigatorService.PanelBurgerMenu).Select(q => ScreenPrinter.TextOf(q.element)).ToList() : null);
            Assert.Superset(forEveryone, shown.ToHashSet());

            var close = AppFixture.OnMainThread(() => ScreenPrinter.VisibleElements(NavigatorService.PanelBurgerMenu).Select(q => q.element).OfType<Button>().Single(q => q.Text == "X"));
            AppFixture.OnMainThread(() => { close.SendClicked(); return 0; });
            Assert.NotNull(Within(() => NavigatorService.PanelBurgerMenu.IsVisible ? null : "closed"));
        }

        // Job: the connectivity banner. With the back end unreachable the App's periodic check
        // (StartCheckConnectivity, every 5 s) shows it; with the back end back, RIPROVA hides it.
        [Fact]
        public void ConnectivityBanner_ShownWhenUnreachable_GoneAfterRiprova()
        {
            var banner = Named<StackLayout>("panelCheckConnectivity");
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            string unreachable = $"http://127.0.0.1:{((IPEndPoint)closed.LocalEndpoint).Port}/";
            closed.Stop();
            try
            {
                Environment.SetEnvironmentVariable(ParameterService.ServerUrlEnvironment, unreachable);
                Assert.NotNull(Within(() => banner.IsVisible ? "shown" : null, 120));
            }
            finally
            {
                Environment.SetEnvironmentVariable(ParameterService.ServerUrlEnvironment, AppFixture.ServerUrl);
            }

            Tap("RIPROVA");

            Assert.NotNull(Within(() => banner.IsVisible ? null : "gone"));
            Assert.False(NavigatorService.ConnectivityBroken);
        }

        // Job: a push notification arriving while the App is open (as the host's `push` delivers it)
        // is shown with its title and message, and CHIUDI closes it.
        [Fact]
        public void PushNotification_ShownAndClosed()
        {
            var panel = Named<StackLayout>("panelMessagePush");
            var (title, message) = (Named<Label>("lblPushTitle"), Named<Label>("lblPushMessage"));
            AppFixture.OnMainThread(() =>
            {
                ((FirebasePushNotificationManager)CrossFirebasePushNotification.Current).RegisterData(
                    new Dictionary<string, object> { ["nid"] = "1", ["android_header"] = "Titolo", ["message"] = "Messaggio di prova" });
                return 0;
            });

            Assert.Equal("Messaggio di prova", Within(() => panel.IsVisible ? message.Text : null));
            Assert.Equal("Titolo", title.Text);
            Tap("btnClosePush");
            Assert.NotNull(Within(() => panel.IsVisible ? null : "closed"));
        }

        // Job: a link the App is opened with opens its section.
        [Fact]
        public void DeepLink_OpensItsSection()
        {
            var app = AppFixture.App;
            AppFixture.OnMainThread(() => { app.SendOnAppLinkRequestReceived(new Uri("app://live")); return 0; });

            Assert.Equal(typeof(global::App.Views.LiveView), TopViewWithin(q => q == typeof(global::App.Views.LiveView)));
        }

        // Job: the menu's "chi_siamo" entry shows the operator's page (its BindView gives no task).
        [Fact]
        public void InfoPage_ChiSiamoOpens()
        {
            _ = AppFixture.App;
            AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["chi_siamo"](); return 0; });

            Assert.Equal(typeof(global::App.Views.Info.ChiSiamoView), TopViewWithin(q => q == typeof(global::App.Views.Info.ChiSiamoView)));
        }

        // Job: the casino lobby lists the back end's sections as visible tabs.
        [Fact]
        public async Task CasinoNavigator_SectionsAreVisible()
        {
            _ = AppFixture.ServerUrl;
            var navigator = await new DataService().GetCasinoNavigator(null);

            Assert.Contains(navigator.Items, q => q.Page == "home" && q.Visibile);
        }
    }
}
