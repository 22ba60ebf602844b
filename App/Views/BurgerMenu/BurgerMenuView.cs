using System;
using System.Linq;
using System.Threading.Tasks;
using App.Services;
using Xamarin.Forms;

namespace App.Views.BurgerMenu
{
    /// <summary>
    /// The side menu: a header (the user, or the way to log in) and the menu entries the back end
    /// sends (DataService.GetHamburgerMenu), each drawn with the template its TemplateName
    /// names.
    /// </summary>
    public class BurgerMenuView : ContentView
    {
        private readonly Label lblUser;
        private readonly Button btnLogin;
        private readonly StackLayout itemsContainer;

        public bool IsLoggedIn { get; set; }

        public bool IsFirstLogin { get; set; }

        public BurgerMenuView()
        {
            lblUser = new Label { TextColor = Color.White, FontSize = 16, VerticalOptions = LayoutOptions.Center };
            btnLogin = new Button { Text = "ACCEDI", TextColor = Color.White, BackgroundColor = (Color)Application.Current.Resources["EvidenceColor"] };
            btnLogin.Clicked += Login;
            var btnClose = new Button { Text = "X", TextColor = Color.White, BackgroundColor = Color.Transparent, HorizontalOptions = LayoutOptions.EndAndExpand };
            btnClose.Clicked += Close;

            itemsContainer = new StackLayout { Spacing = 0, Padding = 0 };
            BindableLayout.SetItemTemplateSelector(itemsContainer, new ItemTemplateHomePageSelector.HamburgerMenuListViewItemTemplateSelector());

            var header = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(20, 10),
                BackgroundColor = (Color)Application.Current.Resources["DarkColor"],
                Children = { lblUser, btnLogin, btnClose }
            };

            Content = new StackLayout
            {
                Spacing = 0,
                WidthRequest = 300,
                HorizontalOptions = LayoutOptions.Start,
                BackgroundColor = (Color)Application.Current.Resources["BodyBackgroundColor"],
                Children =
                {
                    header,
                    new ScrollView { Content = itemsContainer, VerticalOptions = LayoutOptions.FillAndExpand }
                }
            };
        }

        /// <summary>
        /// Shows the user (or the login button) and the menu entries, loading them from the back
        /// end the first time.
        /// </summary>
        public async Task BindView()
        {
            try
            {
                var user = NavigatorService.UserInfo;
                lblUser.Text = IsLoggedIn ? user?.Username : String.Empty;
                lblUser.IsVisible = IsLoggedIn;
                btnLogin.IsVisible = !IsLoggedIn;

                if (NavigatorService.HamburgerMenuItemModels == null)
                {
                    await NavigatorService.LoadBurgerMenu();
                }
                // Each entry shows while the user is in the state its flags name (IsLoggedIn,
                // IsNotLoggedIn); an entry that names neither shows in both.
                BindableLayout.SetItemsSource(itemsContainer, NavigatorService.HamburgerMenuItemModels?
                    .Where(m => IsLoggedIn ? m.IsLoggedIn || !m.IsNotLoggedIn : m.IsNotLoggedIn || !m.IsLoggedIn).ToList());
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ResetView()
        {
            try
            {
                BindableLayout.SetItemsSource(itemsContainer, null);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void Login(object sender, EventArgs e)
        {
            try
            {
                await NavigatorService.HideAnimationBurgerView();
                await NavigatorService.ShowLogin(null);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void Close(object sender, EventArgs e)
        {
            NavigatorService.HideAnimationBurgerView().GetAwaiter();
        }
    }
}
