/*
 * Shows one casino game as a tile and opens that game when the tile is tapped. When the binding
 * context changes, the tile clears its image and hides its frame unless the context is a
 * CasinoGiocoItemModel. For a model, it sizes the image and frame to the view's own requested size
 * and sets the image source on a 100 ms one-shot timer. A tap opens the game at once for an
 * authenticated user; otherwise it shows the login and, after a silent login, runs the tap handler
 * again.
 */
using App.Services;
using SharedLayer.Models.Casino;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Casino
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CasinoGiocoViewItem : ContentView
    {
        #region Constructors

        public CasinoGiocoViewItem()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        #endregion

        #region Protected Methods

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Clearing the source first means the previous item's image is not shown while the
            // delayed assignment below is pending.
            cachedImage.Source = null;

            var dataModel = BindingContext as CasinoGiocoItemModel;
            frame.IsVisible = dataModel != null;

            if (frame.IsVisible)
            {
                // The name label is visible only when the model flags DefaultImage.
                name.IsVisible = dataModel.DefaultImage;
                name.Text = dataModel.Name;

                cachedImage.WidthRequest = WidthRequest;
                cachedImage.HeightRequest = HeightRequest;

                frame.WidthRequest = WidthRequest;
                frame.HeightRequest = HeightRequest;

                Device.StartTimer(TimeSpan.FromMilliseconds(100), () =>
                {
                    cachedImage.Source = dataModel.Image;

                    // Returning false makes the timer fire once, so the source is assigned a
                    // single time, about 100 ms after binding.
                    return false;
                });
            }
        }

        #endregion

        #region Private Methods

        private async void TapGestureRecognizer_Tapped_Legacy(object sender, EventArgs e)
        {
            await NavigatorService.OpenCasinoGiocoAsync(BindingContext as CasinoGiocoItemModel);
        }

        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            var userInfo = NavigatorService.UserInfo;
            if (userInfo != null && userInfo.Authenticated)
            {
                await NavigatorService.OpenCasinoGiocoAsync(BindingContext as CasinoGiocoItemModel);
                return;
            }

            await NavigatorService.ShowLogin(async () =>
            {
                await NavigatorService.APIGADSilentLoginAsync();

                // Re-entering the handler checks authentication again: on success the game opens,
                // otherwise the login is shown once more.
                TapGestureRecognizer_Tapped(sender, e);
            });
        }

        #endregion
    }
}
