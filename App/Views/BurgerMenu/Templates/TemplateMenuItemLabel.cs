using Xamarin.Forms;

namespace App.Views.BurgerMenu.Templates
{
    /// <summary>
    /// A section title of the menu (no action).
    /// </summary>
    public class TemplateMenuItemLabel : ContentView
    {
        public TemplateMenuItemLabel() : this(false)
        {
        }

        protected TemplateMenuItemLabel(bool highlighted)
        {
            var label = new Label
            {
                FontSize = 13,
                Padding = new Thickness(30, 15, 30, 5),
                TextColor = highlighted ? (Color)Application.Current.Resources["EvidenceColor"] : (Color)Application.Current.Resources["GrayColor"]
            };
            label.SetBinding(Label.TextProperty, "Label.Description");
            Content = label;
        }
    }

    /// <summary>
    /// A section title in the evidence colour.
    /// </summary>
    public class TemplateMenuItemLabelHighlighted : TemplateMenuItemLabel
    {
        public TemplateMenuItemLabelHighlighted() : base(true)
        {
        }
    }
}
