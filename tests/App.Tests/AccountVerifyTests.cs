// The account's jobs as a user meets them on the host (helper v5's area): a ticket's detail opened
// from the movements list, the real-time cashout offer, logout from the menu, live open tickets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using App.Services;
using Xamarin.Forms;
using Xunit;

namespace App.Tests
{
    public class AccountVerifyTests
    {
        private static T Within<T>(Func<T> read) where T : class
        {
            T value = null;
            for (int i = 0; i < 100 && value == null; i++)
            {
                value = AppFixture.OnMainThread(read);
                if (value == null)
                    Thread.Sleep(100);
            }
            return value;
        }

        private static IEnumerable<Element> Descendants(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                yield return child;
                foreach (var nested in Descendants(child))
                    yield return nested;
            }
        }

        private static void LogIn()
        {
            _ = AppFixture.App;
            NavigatorService.UserInfo = new DataService().Login("demo", "1234").GetAwaiter().GetResult();
        }

        // Job: a row of the movements list opens the ticket's detail.
        [Fact]
        public void Movements_RowOpensTheTicketDetail()
        {
            LogIn();
            try
            {
                AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["tickets"](); return 0; });
                var list = Within(() => NavigatorService.ViewMovimento == null ? null : Descendants(NavigatorService.ViewMovimento).OfType<CollectionView>()
                    .FirstOrDefault(q => (q.ItemsSource as IEnumerable)?.Cast<object>().Any() == true));
                AppFixture.OnMainThread(() => list.SelectedItem = ((IEnumerable)list.ItemsSource).Cast<object>().First());

                Assert.NotNull(Within(() => NavigatorService.Breadcrumbs?.LastOrDefault()?.View as global::App.Views.Movimento.MovimentoDettaglioView));
            }
            finally
            {
                NavigatorService.UserInfo = null;
            }
        }

        // Job: the real-time cashout button leaves its loading state for the server's offer (on the
        // second player's open ticket, which no other test cashes out).
        [Fact]
        public void CashoutButton_ShowsTheOffer()
        {
            _ = AppFixture.App;
            NavigatorService.IsGetCashOutModeRealTime = true;
            var button = AppFixture.OnMainThread(() => new global::App.Controls.CashoutButton { BindingContext = "d000000000002" });

            string text = Within(() => button.FindByName<Button>("ButtonCashout").Text is string t && t.StartsWith("Cashout per") ? t : null);
            TaskManagerCashoutService.StopAllTasks();

            Assert.Equal("Cashout per 9,50€", text);
        }

        // Job: the menu's logout entry logs the user out.
        [Fact]
        public void MenuLogout_LogsTheUserOut()
        {
            LogIn();
            var prima = AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["logout"](); return NavigatorService.Breadcrumbs; });

            Assert.Null(NavigatorService.UserInfo);
            // After its pause the logout starts a new history on the home.
            Assert.NotNull(Within(() => NavigatorService.Breadcrumbs != prima ? NavigatorService.Breadcrumbs?.LastOrDefault()?.View as global::App.Views.HomeViewAdvanced : null));
        }

        // Job: logging in through the form starts the live open tickets.
        [Fact]
        public void Login_StartsLiveOpenTickets()
        {
            _ = AppFixture.App;
            try
            {
                AppFixture.OnMainThread(() =>
                {
                    NavigatorService.CheckTicketsLiveEnabled();
                    var page = NavigatorService.MainPage;
                    page.FindByName<Entry>("txtUsername").Text = "demo";
                    page.FindByName<Entry>("txtPassword").Text = "1234";
                    page.FindByName<Button>("btnLogin").SendClicked();
                    return 0;
                });

                Assert.NotNull(Within(() => TicketLiveManagerService.IsConnected ? NavigatorService.TicketsLive : null));
            }
            finally
            {
                NavigatorService.UserInfo = null;
            }
        }
    }
}
