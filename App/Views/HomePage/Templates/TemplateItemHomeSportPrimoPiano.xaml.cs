/*
 * A home block of featured sports that hides itself when it has no sports. A tapped sport is read
 * from the CommandParameter of the tapped view's first gesture. A sport with its own action runs
 * it through the home link's Navigate, and one without opens its competition groups with a
 * SportModel built from its code and description.
 */
using App.Models;
using App.Services;
using SharedLayer.Models;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.HomePage.Templates
{
    /// <summary>
    /// The sports in evidence on the home page; a tap runs the sport's action, or opens the
    /// sport's competitions when it has none.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemHomeSportPrimoPiano : ContentView
    {
        public TemplateItemHomeSportPrimoPiano()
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
            // A null or empty SportItems gives false here and hides the block.
            if (BindingContext is HomePageMenuItemModel model)
                model.IsVisible = model.SportItems?.Count >= 1;
        }

        private void SportClicked(object sender, EventArgs e)
        {
            try
            {
                // If the sender is not a View, or its first gesture is not a tap carrying a sport,
                // the tap does nothing.
                var gesture = (sender as View)?.GestureRecognizers.FirstOrDefault() as TapGestureRecognizer;
                if (gesture?.CommandParameter is HomeSportItemModel sport)
                {
                    if (sport.Action != null)
                        TemplateItemHomeNavigationLink.Navigate(sport.Action);
                    else
                        NavigatorService.ShowGruppiManifestazioni(new SportModel { Codice = sport.Codice, DescrizioneDisciplina = sport.DescrizioneDisciplina }, false);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
