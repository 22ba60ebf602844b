// Jobs met on the host (helper v9's area): the runner rows of a race detail, the footer's login
// button after a logout, and the odds of a live event's detail following the live feed.
using System;
using System.Linq;
using App.Services;
using App.ViewModels;
using App.Views.Evento.TipoIppica;
using Host.Screen;
using SharedLayer.Models;
using Xamarin.Forms;
using Xunit;
using static App.Tests.Screen;

namespace App.Tests
{
    public class IppicaRowsVerifyTests
    {
        private static string[] Texts(Element root) =>
            ScreenPrinter.VisibleElements(root).Select(q => ScreenPrinter.TextOf(q.element)).Where(q => !string.IsNullOrEmpty(q)).ToArray();

        // Job: a race's detail draws each runner's row with its number, name, sex, age, jockey and
        // weight (the row the server sends, drawn by TemplateItemQFVP).
        [Fact]
        public void RaceDetail_RunnerRowShowsNumberNameAndJockey()
        {
            _ = AppFixture.App;
            var corsa = new DataService().GetCorse(null, null, null, null, null, null, null).GetAwaiter().GetResult()
                .Select(q => q.Corsa).First(q => q.DescrizioneAvvenimento == "PREMIO DEL MATTINO");
            AppFixture.OnMainThread(() => { NavigatorService.ShowDettaglioCorsa(corsa); return 0; });

            var riga = Within(() => NavigatorService.ViewDettaglioCorsa?.Corsa == corsa
                ? ScreenPrinter.VisibleElements(NavigatorService.ViewDettaglioCorsa).Select(q => q.element).OfType<TemplateItemQFVP>().FirstOrDefault() : null);

            Assert.Equal(new[] { "1", "FULMINE", "|", "M", "|", "|", "4", "A. ROSSI", "57" }, AppFixture.OnMainThread(() => Texts(riga)).Take(9));
        }

        // Job: a racecourse's race list draws each race's row with its distance, time and name (the
        // row the server sends, drawn by TemplateItemCorsa).
        [Fact]
        public void RaceList_RaceRowShowsDistanceTimeAndName()
        {
            _ = AppFixture.App;
            var riga = new DataService().GetCorse(null, null, null, null, null, null, null).GetAwaiter().GetResult()
                .First(q => q.Corsa.DescrizioneAvvenimento == "PREMIO DEL MATTINO");

            var testi = AppFixture.OnMainThread(() => Texts(new global::App.Views.Corsa.TemplateItemCorsa { BindingContext = riga }.View));

            Assert.Equal(new[] { " 1", "SAN SIRO", "1600 m", "14:30", "PREMIO DEL MATTINO" }, testi.Take(5));
        }

        // Job: after a logout the footer offers the login again (and hides it while logged in).
        [Fact]
        public void Logout_ShowsTheFooterLoginAgain()
        {
            _ = AppFixture.App;
            var footer = AppFixture.OnMainThread(() => NavigatorService.MainPage.FindByName<View>("loginFooterView"));
            SendLoginForm();
            Assert.NotNull(Within(() => NavigatorService.UserInfo != null && !footer.IsVisible ? "hidden" : null));

            var prima = AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["logout"](); return NavigatorService.Breadcrumbs; });

            // The logout ends on the home (a new history), shown once its data is reloaded: the
            // test waits for it too, so no navigation is left pending for the next test.
            Assert.NotNull(Within(() => footer.IsVisible && NavigatorService.Breadcrumbs != prima ? "shown" : null));
        }

        // Job: the odds of a live event's detail follow the live feed, as the live list's do.
        [Fact]
        public void LiveDetail_OddsFollowTheFeed()
        {
            _ = AppFixture.App;
            var view = OpenLiveDetail("ARSENAL - CHELSEA");
            string[] Quote() => ScreenPrinter.VisibleElements(view).Where(q => q.name == "lblQuota").Select(q => ScreenPrinter.TextOf(q.element)).ToArray();
            var prima = Within(() => Quote() is var quote && quote.Length >= 1 ? quote : null);

            Assert.NotNull(Within(() => Quote() is var quote && quote.Length >= 1 && !quote.SequenceEqual(prima) ? quote : null, 200));
        }
    }
}
