/*
 * Keeps the bound menu item model's expanded flag in step with the expander and, on tap, sends the
 * model held by the tapped view's first tap gesture to navigation.
 */
using App.Models;
using App.Services;
using System;
using Xamarin.Forms;
using System.Linq;
using Syncfusion.XForms.Expander;

namespace App.Views.BurgerMenu.Templates
{
    public partial class TemplateMenuItemExpanderHighlighted : ContentView
    {
        #region CONSTRUCTORS
        public TemplateMenuItemExpanderHighlighted()
        {
            InitializeComponent();
        }
        #endregion

        #region EVENTS
        private void MenuExpanded(object sender, ExpandedAndCollapsedEventArgs e)
        {
            try
            {
                // Any binding context other than a menu item model, including null, leaves the
                // handler without changes.
                HamburgerMenuItemModel item = (base.BindingContext as HamburgerMenuItemModel);

                if (item == null)
                    return;

                // Reads the control's state rather than the event args, so the model matches what
                // the expander shows.
                item.IsExpanderExpanded = ExpanderMenu.IsExpanded;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void MenuItemClicked(object sender, EventArgs e)
        {
            try
            {
                View view = sender as View;

                if (view == null)
                    return;

                // Only the first gesture recognizer is checked; its command parameter must be the
                // model or nothing happens.
                if ((view.GestureRecognizers.FirstOrDefault() is TapGestureRecognizer tapGesture) &&
                    (tapGesture?.CommandParameter is HamburgerMenuItemModel item))
                {
                    NavigatorService.BurgerMenuNavigation(item);
                }            
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion
    }
}
