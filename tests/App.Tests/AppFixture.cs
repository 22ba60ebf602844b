// The one shared setup of the tests: Xamarin.Forms' state (Device.PlatformServices,
// Application.Current, DependencyService, MessagingCenter) is global, so the tests run one at a
// time and the setup is done once, as stubs/Host's start does it: a main thread that runs the
// posted work, Host.Program.Install with the Host's platform, the Host's dialogs, the back-end
// stand-in (stubs/Server) on a free local port that the App finds through APP_SERVER_URL, and the
// real App, created on the main thread when a test first needs it.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Host.Platform;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    public static class AppFixture
    {
        private static readonly Lazy<string> server = new Lazy<string>(StartServer);
        private static readonly Lazy<global::App.App> app = new Lazy<global::App.App>(() => OnMainThread(Start));

        static AppFixture()
        {
            // The phone's language: the App writes amounts in it and reads them back with it-IT first.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.GetCultureInfo("it-IT");
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("it-IT");
            string folder = Path.Combine(Path.GetTempPath(), "app-tests-" + Environment.ProcessId);
            Directory.CreateDirectory(folder);
            using (var attached = new ManualResetEventSlim())
            {
                new Thread(() =>
                {
                    MainThread.Attach();
                    attached.Set();
                    while (true)
                        MainThread.RunOne(Timeout.Infinite);
                }) { IsBackground = true, Name = "main" }.Start();
                attached.Wait();
            }
            Host.Program.Install(new HostPlatformServices(folder), folder);
            Dialogs = new Host.Screen.Dialogs();
        }

        /// <summary>The phone's dialogs: an alert the App shows waits here until a test taps it.</summary>
        public static Host.Screen.Dialogs Dialogs { get; }

        /// <summary>The back end's base address, which the App also uses.</summary>
        public static string ServerUrl => server.Value;

        /// <summary>The real App (Application.Current), with the back end running.</summary>
        public static global::App.App App
        {
            get
            {
                _ = server.Value;
                return app.Value;
            }
        }

        public static T OnMainThread<T>(Func<T> work)
        {
            T result = default;
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                MainThread.Post(() =>
                {
                    try { result = work(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                throw error;
            return result;
        }

        /// <summary>As the Host starts the App: created, shown on the screen (which gives its
        /// pages their platform side, so dialogs open), started.</summary>
        private static global::App.App Start()
        {
            var started = new global::App.App();
            var screen = new Host.Screen.HostScreen(started, Dialogs);
            started.SendStart();
            for (int i = 0; i < 10 && screen.Sync(); i++)
            {
            }
            return started;
        }

        private static string StartServer()
        {
            var host = Server.ServerApp.Build(new[] { "--Port=0" });
            host.StartAsync().GetAwaiter().GetResult();
            string url = host.Urls.First();
            Environment.SetEnvironmentVariable(global::App.Services.ParameterService.ServerUrlEnvironment, url);
            return url;
        }
    }
}
