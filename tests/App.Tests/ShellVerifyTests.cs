// The shell's jobs as a user meets them on the host (helper v4's area): a deep link opening its
// section, an info page of the menu, the casino lobby's sections, the roulette shortcut.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using App.Services;
using Xunit;

namespace App.Tests
{
    public class ShellVerifyTests
    {
        // The view on top of the navigation once the App has settled.
        private static Type TopViewWithin(Func<Type, bool> wanted)
        {
            Type top = null;
            for (int i = 0; i < 50; i++)
            {
                top = AppFixture.OnMainThread(() => NavigatorService.Breadcrumbs?.LastOrDefault()?.View?.GetType());
                if (top != null && wanted(top))
                    break;
                Thread.Sleep(100);
            }
            return top;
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
