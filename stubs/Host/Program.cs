// The start here: does the phone's part (Xamarin.Forms platform, the services a phone supplies),
// creates the real App and starts it, then acts as screen and finger. After each step it prints
// the current page; it reads commands from standard input:
//   tap <x:Name or text>     type <x:Name> <text>     back     quit
//   tap <x:Name or text>#n   (the n-th place on screen that matches, e.g. the second odds cell of a row)
//   hold <x:Name or text>[#n]   (a long press on it, e.g. on an odd to open the quick bet)
//   drag <x:Name or text> <x:Name or text>   (one finger moves the first onto the second)
//   push [title|]message     (a push notification arrives while the App is open)
//   rotate portrait|landscape
// Settings (environment): HOST_DATA, the folder for the App's stored data (default ./.hostdata);
// HOST_LINK, the link the App is opened with (a deep link such as app://live), if any.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Host.Phone;
using Host.Platform;
using Host.Screen;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;
using Plugin.FirebasePushNotification;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public static class Program
    {
        private const int SettleMilliseconds = 600, MaxWaitMilliseconds = 15000;

        public static int Main(string[] args)
        {
            string dataFolder = Environment.GetEnvironmentVariable("HOST_DATA") ?? Path.Combine(Directory.GetCurrentDirectory(), ".hostdata");
            Directory.CreateDirectory(dataFolder);
            // The phone's locale: the App writes and reads amounts in the Italian format.
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
            MainThread.Attach();
            MainThread.Error += ex => Console.Error.WriteLine($"[exception on the main thread] {ex}");

            var platform = new HostPlatformServices(dataFolder);
            bool quit = false;
            platform.QuitRequested += () => quit = true;
            platform.UriOpened += uri => Console.Error.WriteLine($"[open] {uri}");
            Install(platform, dataFolder);

            var dialogs = new Dialogs();
            var finger = new Finger(dialogs);
            // The link the phone was opened with (on Android, the launch intent's data), before the App starts.
            if (Uri.TryCreate(Environment.GetEnvironmentVariable("HOST_LINK"), UriKind.Absolute, out var link))
                global::App.App.DeepLink = link;
            var app = new global::App.App();
            var screen = new HostScreen(app, dialogs);
            app.SendStart();
            // The push service gives the phone its token once the App runs.
            ((FirebasePushNotificationManager)CrossFirebasePushNotification.Current).RegisterToken("host-" + Guid.NewGuid().ToString("N"));
            CrossDeviceOrientation.Current.OrientationChanged += (s, e) => screen.Turn(e.Orientation == DeviceOrientations.Landscape || e.Orientation == DeviceOrientations.LandscapeLeft);

            var commands = new BlockingQueue();
            var reader = new Thread(() =>
            {
                while (true)
                {
                    commands.WaitForTurn();
                    string line = Console.In.ReadLine();
                    MainThread.Post(() => commands.Run(line));
                    if (line == null)
                        break;
                }
            }) { IsBackground = true };

            int notification = 0;
            commands.Handler = line =>
            {
                if (line == null || line.Trim() == "quit")
                {
                    quit = true;
                    return;
                }
                line = line.Trim();
                if (line.Length == 0)
                    return;
                string verb = line.Split(' ')[0];
                string rest = line.Substring(verb.Length).Trim();
                string error = null;
                Page page = screen.Current;
                switch (verb)
                {
                    case "tap":
                        error = finger.Tap(page, rest);
                        break;
                    case "hold":
                        error = finger.Hold(page, rest);
                        break;
                    case "type":
                        int space = rest.IndexOf(' ');
                        error = space < 0 ? "type <x:Name> <text>" : finger.Type(page, rest.Substring(0, space), rest.Substring(space + 1));
                        break;
                    case "drag":
                        string[] ends = rest.Split(' ', 2, StringSplitOptions.TrimEntries);
                        error = ends.Length < 2 ? "drag <x:Name or text> <x:Name or text to drop it on>" : finger.Drag(page, ends[0], ends[1]);
                        break;
                    case "back":
                        if (!finger.Back(app))
                        {
                            // The App let the back button leave it: on a phone it goes to the background.
                            Console.WriteLine("[the App was left by the back button; it sleeps until the next command]");
                            app.SendSleep();
                            app.SendResume();
                        }
                        break;
                    case "push":
                        string[] parts = rest.Split('|');
                        var data = new Dictionary<string, object> { ["nid"] = (++notification).ToString(), ["message"] = parts.Last() };
                        if (parts.Length > 1)
                            data["android_header"] = parts[0];
                        ((FirebasePushNotificationManager)CrossFirebasePushNotification.Current).RegisterData(data);
                        break;
                    case "rotate":
                        ((DeviceOrientationImplementation)CrossDeviceOrientation.Current).Turn(rest.StartsWith("land") ? DeviceOrientations.Landscape : DeviceOrientations.Portrait);
                        break;
                    default:
                        error = "commands: tap <name|text>[#n], hold <name|text>[#n], type <name> <text>, drag <name> <onto>, back, push [title|]message, rotate portrait|landscape, quit";
                        break;
                }
                if (error != null)
                    Console.WriteLine($"[{error}]");
            };

            reader.Start();
            long waitStart = Environment.TickCount64;
            bool printed = false;
            while (!quit)
            {
                if (MainThread.RunOne(50))
                {
                    if (commands.JustRan)
                    {
                        commands.JustRan = false;
                        printed = false;
                        waitStart = Environment.TickCount64;
                    }
                    continue;
                }
                // After a step, the screen is shown once the App has settled.
                if (!printed && screen.Sync())
                    continue;
                if (!printed && (MainThread.IdleFor >= SettleMilliseconds || Environment.TickCount64 - waitStart >= MaxWaitMilliseconds))
                {
                    Console.WriteLine(screen.Render());
                    Console.Out.Flush();
                    printed = true;
                    commands.NextTurn();
                }
            }
            app.SendSleep();
            app.SavePropertiesAsync().Wait();
            return 0;
        }

        /// <summary>What Forms.Init does on a phone: the platform services, the device, the system resources.</summary>
        public static void Install(HostPlatformServices platform, string dataFolder)
        {
            Device.PlatformServices = platform;
            Device.Info = new HostDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResources());
            DependencyService.RegisterSingleton<IDeserializer>(new PropertiesStore(Path.Combine(dataFolder, "properties.bin")));
            // What AppDroid's MainActivity registers for the App's DependencyService calls.
            DependencyService.RegisterSingleton<global::App.Interfaces.IShare>(new HostShare());
            DependencyService.RegisterSingleton<global::App.Interfaces.IImageCapture>(new HostImageCapture());
            DependencyService.RegisterSingleton<global::App.Interfaces.IGalritec>(new HostGalritec());
            DependencyService.RegisterSingleton<global::App.Interfaces.IAppsFlyer>(new HostAppsFlyer());
            DependencyService.RegisterSingleton<QuabeDor.Form.IGCClient>(new HostGeolocationClient());
        }

        /// <summary>Lets the reader take the next command only after the screen was shown.</summary>
        private class BlockingQueue
        {
            private readonly SemaphoreSlim turn = new SemaphoreSlim(0);

            public Action<string> Handler { get; set; }

            public bool JustRan { get; set; }

            public void WaitForTurn() => turn.Wait();

            public void NextTurn() => turn.Release();

            public void Run(string line)
            {
                Console.WriteLine($"> {line}");
                JustRan = true;
                Handler(line);
            }
        }
    }
}
