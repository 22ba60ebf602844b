using App.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.HomePage.Templates
{
    /// <summary>
    /// The layout of a home block with no template of its own (TemplateItemHomeEmpty, or a name
    /// the selector does not know): it shows nothing and hides the block.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemHomePageEmpty : ContentView
    {
        public TemplateItemHomePageEmpty()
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
                model.IsVisible = false;
        }
    }
}
