using App.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.HomePage.Templates
{
    /// <summary>
    /// A section title of the home page (Label.Description), with its icon when it has one.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemHomeLabel : ContentView
    {
        public TemplateItemHomeLabel()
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
            try
            {
                if (BindingContext is HomePageMenuItemModel model)
                {
                    imgLabel.IsVisible = !string.IsNullOrEmpty(model.Label?.Image);
                    // A title without text has nothing to show.
                    model.IsVisible = !string.IsNullOrEmpty(model.Label?.Description);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
