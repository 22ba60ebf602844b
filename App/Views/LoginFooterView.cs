/*
 * Builds a bar with one full-width button that opens the login page. BindView shows or hides the
 * whole bar from NavigatorService.Logged(), so the bar follows the login state only when BindView
 * is called again after that state changes.
 */
using System;
using System.Threading.Tasks;
using App.Services;
using Xamarin.Forms;

namespace App.Views
{
    /// <summary>
    /// The bar under the bottom menu that invites a user who is not logged in to log in; it
    /// hides itself once the user is logged.
    /// </summary>
    public class LoginFooterView : ContentView
    {
        private readonly Button btnFooterLogin;

        public LoginFooterView()
        {
            btnFooterLogin = new Button
            {
                Text = "ACCEDI",
                TextColor = Color.White,
                BackgroundColor = (Color)Application.Current.Resources["EvidenceColor"],
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            btnFooterLogin.Clicked += Login;
            Content = new StackLayout
            {
                Padding = new Thickness(10, 5),
                BackgroundColor = (Color)Application.Current.Resources["FooterBackgroundColor"],
                Children = { btnFooterLogin }
            };
        }

        public Task BindView()
        {
            try
            {
                // The bar hides itself once logged in. It comes back only if BindView is called
                // again while logged out.
                IsVisible = !NavigatorService.Logged();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            // The work is synchronous, so the task is already completed, even when an exception
            // was handled.
            return Task.CompletedTask;
        }

        private async void Login(object sender, EventArgs e)
        {
            try
            {
                // Passes null to ShowLogin; this bar does nothing after the login itself.
                await NavigatorService.ShowLogin(null);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
