// Login's checks and reports as a user meets them on the host: the geolocation
// check asked at login on a fresh install, the attribution tracker's login event, and the racing
// news each at its own time.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using App.Services;
using SharedLayer.Models;
using Xamarin.Forms;
using Xunit;
using static App.Tests.Screen;

namespace App.Tests
{
    public class LoginGeolocationVerifyTests
    {
        /// <summary>Logs in through the form and returns what the phone and the back end printed
        /// (the back end's log lines go to standard output, the phone's services to standard error)
        /// once <paramref name="seen"/> holds or the wait ends; then logs out.</summary>
        private static string LogInWithTheFormAndRead(Func<string, bool> seen)
        {
            _ = AppFixture.App;
            var output = new StringWriter();
            var printed = TextWriter.Synchronized(output);
            TextWriter stdout = Console.Out, stderr = Console.Error;
            Console.SetOut(printed);
            Console.SetError(printed);
            try
            {
                SendLoginForm();
                string Read() { lock (printed) return output.ToString(); }
                for (int i = 0; i < 100 && !seen(Read()); i++)
                    Thread.Sleep(100);
                return Read();
            }
            finally
            {
                Console.SetOut(stdout);
                Console.SetError(stderr);
                var prima = AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["logout"](); return NavigatorService.Breadcrumbs; });
                for (int i = 0; i < 100 && NavigatorService.Breadcrumbs == prima; i++)
                    Thread.Sleep(100);
            }
        }

        // Job: at login, on this fresh install too, the geolocation check is asked; the client
        // refuses its licence and the App reports the failure to the back end.
        [Fact]
        public void Login_AsksGeolocationAndReportsTheRefusal()
        {
            string printed = LogInWithTheFormAndRead(t => t.Contains("Geolocation failed:"));

            Assert.Contains("Info: Geolocation failed: 1001 Invalid license", printed);
        }

        // Job: at login the attribution tracker gets the user, the card and the login time.
        [Fact]
        public void Login_TracesTheLoginForAttribution()
        {
            string printed = LogInWithTheFormAndRead(t => t.Contains("[appsflyer] login"));

            var line = printed.Split('\n').FirstOrDefault(l => l.StartsWith("[appsflyer] login"));
            Assert.NotNull(line);
            Assert.Matches(@"^\[appsflyer\] login login=demo card=1000001 time=\d{4}-\d\d-\d\d \d\d:\d\d:\d\d", line);
        }

        // Job: a race's news shows the time the item was published, not midnight.
        [Fact]
        public void RaceNews_ShowsEachItemsOwnTime()
        {
            _ = AppFixture.App;
            var view = AppFixture.OnMainThread(() => new global::App.Views.News.NewsView(new CorsaModel { CodiceRiunione = 501, NumeroAvvenimento = 2 }));
            AppFixture.OnMainThread(view.BindView);

            string[] times = null;
            for (int i = 0; i < 100 && times == null; i++)
            {
                times = AppFixture.OnMainThread(() => view.ItemsSource?.Select(q => q.Orario).ToArray());
                if (times == null)
                    Thread.Sleep(100);
            }
            Assert.Equal(new[] { "11:40" }, times);
        }
    }
}
