using System;
using System.Collections.Generic;
using App.Services;
using App.ViewModels;
using Xamarin.Forms;

namespace App
{
    public partial class App : Application
    {
        #region Static

        /// <summary>
        /// Push notifications received before MainPage could show them; MainPage shows one per
        /// appearance.
        /// </summary>
        public static Queue<IDictionary<string, object>> NotificationsQueue { get; } = new Queue<IDictionary<string, object>>();

        /// <summary>
        /// The link the app was launched with (set by the platform head before the app starts).
        /// </summary>
        public static Uri DeepLink { get; set; }

        /// <summary>
        /// A shared-ticket code the app was launched with.
        /// </summary>
        public static string Ticket { get; set; }

        public static string PushTokenIOS { get; set; }

        /// <summary>
        /// Length in milliseconds of the panels' slide animations.
        /// </summary>
        public static uint AnimationSpeed { get; set; } = 250;

        /// <summary>
        /// Height of the app's page, in device-independent units.
        /// </summary>
        public static double ScreenHeight => Current?.MainPage?.Height ?? 0;

        public static string OS => Device.RuntimePlatform;

        /// <summary>
        /// A deep link that arrived before the navigator could open it.
        /// </summary>
        private static Uri PendingDeepLink { get; set; }

        /// <summary>
        /// The one sink of the app's exceptions: it writes them to the local log and sends them
        /// to the remote log, and never rethrows.
        /// </summary>
        public static void ManageException(Exception exception)
        {
            try
            {
                if (exception == null)
                    return;
                System.Diagnostics.Debug.WriteLine(exception);
                LoggingService.WriteLog(exception);
                LoggingService.SendLog(exception);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the section of a deep link that arrived before MainPage was ready.
        /// </summary>
        public static void NavigateDeepLinkIfNecessary()
        {
            try
            {
                var uri = PendingDeepLink;
                if (uri != null && NavigatorService.MainPage != null)
                {
                    PendingDeepLink = null;
                    NavigatorService.NavigateByDeepLink(uri);
                }
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        #endregion

        public App()
        {
            InitializeComponent();
            // The operator's settings are refreshed from the back end; until they arrive the
            // ones kept from the last run apply.
            _ = ParameterService.Load();
            // The static navigation (menus, sections) is loaded in the background while the
            // first page is built.
            _ = new NavigationViewModel().Load();
            var page = new NavigationPage(new MainPage());
            NavigationPage.SetHasNavigationBar(page.RootPage, false);
            MainPage = page;
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnAppLinkRequestReceived(Uri uri)
        {
            try
            {
                base.OnAppLinkRequestReceived(uri);
                // MainPage replays the launch link with a null uri when the app had none.
                if (uri == null)
                    return;
                PendingDeepLink = uri;
                if (NavigatorService.MainPage != null)
                {
                    Device.BeginInvokeOnMainThread(NavigateDeepLinkIfNecessary);
                }
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }
    }
}
