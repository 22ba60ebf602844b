using App.Models;
using App.Services;
using SharedLayer.Models.HamburgerMenu;
using SharedLayer.Models.HomePage;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.HomePage.Templates
{
    /// <summary>
    /// A link of the home page to a section of the app or to a web page (Action), as the side
    /// menu's actions are run: Function runs a FunctionMappings entry, Casino opens the casino,
    /// Web opens the address in the app or in the phone's browser; login first when ForceLogin.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemHomeNavigationLink : ContentView
    {
        public TemplateItemHomeNavigationLink()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext is HomePageMenuItemModel model)
                model.IsVisible = model.Action != null && !string.IsNullOrWhiteSpace(model.Action.Type);
        }

        private void LinkClicked(object sender, EventArgs e)
        {
            try
            {
                Navigate((BindingContext as HomePageMenuItemModel)?.Action);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Runs a home action; an action of unknown type does nothing.
        /// </summary>
        public static void Navigate(HomeActionModel action)
        {
            if (action == null || string.IsNullOrWhiteSpace(action.Type))
                return;

            var actionType = Enum.TryParse(action.Type, true, out ActionType parsed) ? parsed : ActionType.Unknown;
            switch (actionType)
            {
                case ActionType.Function:
                    NavigatorService.ExecuteWithLoginCheck(() =>
                    {
                        if (action.Argument != null && NavigatorService.FunctionMappings.TryGetValue(action.Argument, out var function))
                            function();
                    }, action.ForceLogin);
                    break;
                case ActionType.Casino:
                    NavigatorService.ExecuteWithLoginCheck(async () =>
                    {
                        await NavigatorService.ShowCasinoView(action.Argument);
                    }, action.ForceLogin);
                    break;
                case ActionType.Web:
                    if (Enum.TryParse(action.Browser, true, out ActionWebType actionWebType))
                    {
                        NavigatorService.ExecuteWithLoginCheck(() =>
                        {
                            bool logged = NavigatorService.UserInfo?.Authenticated ?? false;
                            if (actionWebType == ActionWebType.InApp)
                                NavigatorService.OpenUrl(logged ? NavigatorService.GetUrlLogged(action.Link) : action.Link ?? "", true, false, null, false);
                            else
                                NavigatorService.OpenExternalUrl(action.Link);
                        }, action.ForceLogin);
                    }
                    break;
            }
        }
    }
}
