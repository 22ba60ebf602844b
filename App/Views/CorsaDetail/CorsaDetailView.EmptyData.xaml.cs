/*
 * Shows the view's empty-data panel only when the items source is null or has no items, and hides
 * it otherwise.
 */
namespace App.Views.CorsaDetail
{
    using global::App.Interfaces;
    using global::App.Models;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class CorsaDetailView : ContentView, IView
    {
        private void ShowHideEmptyDataIppica()
        {
            // Skips the update while the panel field is still null.
            if (this.panelDataEmpty != null)
            {
                this.panelDataEmpty.IsVisible = this.ItemsSource == null || this.ItemsSource?.Count == 0;
            }
        }
    }
}
