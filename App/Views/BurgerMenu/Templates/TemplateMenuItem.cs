/*
 * Draws one side-menu entry bound to a HamburgerMenuItemModel: an icon, a text and an optional
 * separator line, with a tap that hands the bound entry to NavigatorService.BurgerMenuNavigation.
 * The highlighted subclass passes true to the shared constructor. That constructor then paints the
 * entry in EvidenceColor and fixes the text white instead of binding its colour.
 */
using System;
using App.Models;
using App.Services;
using Xamarin.Forms;

namespace App.Views.BurgerMenu.Templates
{
    /// <summary>
    /// A menu entry: icon and text; a tap runs the entry's action.
    /// </summary>
    public class TemplateMenuItem : ContentView
    {
        public TemplateMenuItem() : this(false)
        {
        }

        protected TemplateMenuItem(bool highlighted)
        {
            var image = new Image { WidthRequest = 24, HeightRequest = 24, Aspect = Aspect.AspectFit, VerticalOptions = LayoutOptions.Center };
            // Paths resolve against the view's BindingContext; nested paths such as Label.Image
            // read through the entry's Label.
            image.SetBinding(Image.SourceProperty, "Label.Image");
            image.SetBinding(IsVisibleProperty, "IsLabelImageVisible");

            var label = new Label { FontSize = 16, VerticalOptions = LayoutOptions.Center };
            label.SetBinding(Label.TextProperty, "Label.Description");
            // Highlighted entries keep white text on the evidence colour, so LabelColor is bound
            // only for plain entries.
            if (highlighted)
                label.TextColor = Color.White;
            else
                label.SetBinding(Label.TextColorProperty, "LabelColor");

            var separator = new BoxView { HeightRequest = 1, BackgroundColor = (Color)Application.Current.Resources["HScrollingBackgroundColor"] };
            separator.SetBinding(IsVisibleProperty, "HasSeparator");

            var row = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 50,
                Padding = new Thickness(30, 0),
                Spacing = 10,
                Children = { image, label }
            };
            // The tap sits on the row and not on the separator, so only the icon-and-text strip
            // reacts.
            var tap = new TapGestureRecognizer();
            tap.Tapped += MenuItemClicked;
            row.GestureRecognizers.Add(tap);

            Content = new StackLayout
            {
                Spacing = 0,
                BackgroundColor = highlighted ? (Color)Application.Current.Resources["EvidenceColor"] : Color.Transparent,
                Children = { row, separator }
            };
        }

        private void MenuItemClicked(object sender, EventArgs e)
        {
            try
            {
                // A BindingContext of any other type, or null, makes the tap do nothing.
                if (BindingContext is HamburgerMenuItemModel model)
                {
                    NavigatorService.BurgerMenuNavigation(model);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }

    /// <summary>
    /// A menu entry drawn on the evidence colour.
    /// </summary>
    public class TemplateMenuItemHighlighted : TemplateMenuItem
    {
        public TemplateMenuItemHighlighted() : base(true)
        {
        }
    }
}
