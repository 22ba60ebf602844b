/*
 * Code-behind for an expandable burger-menu entry: it copies the expander's open state onto the
 * bound menu item model and sends taps on child views to navigation, using the model carried as
 * the tap's command parameter. Both handlers pass any exception to App.ManageException instead of
 * letting it escape.
 */
using System.Linq;
using App.Models;
using App.Services;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.BurgerMenu.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateMenuItemExpander : ContentView
    {
        public TemplateMenuItemExpander()
        {
            InitializeComponent();
        }
        private void MenuExpanded(object sender, Syncfusion.XForms.Expander.ExpandedAndCollapsedEventArgs e)
        {
            try
            {
                HamburgerMenuItemModel hamburgerMenuItemModel = this.BindingContext as HamburgerMenuItemModel;
                // If the BindingContext is null or another type, the expanded state is not
                // recorded.
                if (hamburgerMenuItemModel != null)
                {
                    hamburgerMenuItemModel.IsExpanderExpanded = this.ExpanderMenu.IsExpanded;
                }
            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void MenuItemClicked(object sender, System.EventArgs e)
        {
            try
            {
                if (sender is View senderView)
                {
                    // Only the first gesture recognizer is checked, so a tap with no menu item
                    // model as its parameter does nothing.
                    if (senderView.GestureRecognizers.FirstOrDefault() is TapGestureRecognizer tapGestureRecognizer)
                    {
                        if (tapGestureRecognizer.CommandParameter is HamburgerMenuItemModel hamburgerMenuItemModel)
                        {
                            NavigatorService.BurgerMenuNavigation(hamburgerMenuItemModel);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
