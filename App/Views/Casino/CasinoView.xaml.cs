/*
 * Hosts the casino screen. A navigator control supplies sections and banners, and this view reacts
 * to its events by loading pages into its view model or setting the banner to show. The view model
 * is created once in the constructor and used as the binding context, so the handlers and the XAML
 * share that one instance. Binding and pull-to-refresh take the same path: start a silent login
 * without awaiting it, show a waiting overlay capped at 30 seconds, rebind the navigator, then
 * hide the overlay. Errors in the init, binding, refresh and close paths go to App.ManageException
 * instead of propagating.
 */
using App.Controls;
using App.Interfaces;
using App.Services;
using App.Views.Casino.ViewModels;
using SharedLayer.Models.Casino;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Casino
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CasinoView : ContentView, IView
    {
        public readonly CasinoViewViewModel viewModel;

        public CasinoView()
        {
            // InitializeComponent must run first so that named elements such as listViewHome exist
            // before InitView reads them.
            InitializeComponent();
            BindingContext = viewModel = new CasinoViewViewModel();
            InitView();
        }

        #region Init View
        public void InitView()
        {
            try
            {
                // The template selector is assigned only when no template is set, so a template
                // from XAML or an earlier call is kept.
                if (listViewHome != null && listViewHome.ItemTemplate == null)
                {
                    listViewHome.ItemTemplate = new CasinoListViewItemTemplateSelector();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Bind View
        public async Task BindView()
        {
            try
            {
                // The login task is discarded, so binding goes ahead without waiting for it or
                // seeing its result.
                _ = NavigatorService.APIGADSilentLoginAsync();
                NavigatorService.ShowWaiting(maxTimeoutInSeconds: 30);
                await casinoNavigatorView.BindView();
                NavigatorService.HideWaiting();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void UpdateView()
        { }

        public void ResetView()
        { }
        #endregion

        #region Event handlers

        private async void Close_Clicked(object sender, EventArgs e)
        {
            try
            {
                await NavigatorService.HideCasinoView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void panelBannerBottomClose_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Nothing in this view sets the panel visible again once it is closed.
                panelBannerBottom.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion


        public void Select()
        {

        }

        /// <summary>
        /// Items are handled by kind. Pages load into the view model behind the waiting overlay,
        /// external links only show a notice, and items flagged as neither show a configuration
        /// warning. A null item does nothing.
        /// </summary>
        private async void casinoNavigatorView_SelectionChanged(object sender, ViewModels.CasinoNavigatorItemViewModel e)
        {
            CasinoNavigatorItemModel item = e.Item;
            if (item != null)
            {
                if (item.IsPage)
                {
                    NavigatorService.ShowWaiting(maxTimeoutInSeconds: 30);
                    await viewModel.LoadPageAsync(item);
                    NavigatorService.HideWaiting();
                }
                else if (item.IsExternalLink)
                {
                    NavigatorService.ShowMessage("Attenzione", "Apertura link esterno...", "OK");
                }
                else
                {
                    NavigatorService.ShowMessage("Attenzione", "Dovrebbe essere un link esterno, ma non è configurato correttamente...", "OK");
                }
            }
        }

        private void casinoNavigatorView_BannerChanged(object sender, CasinoBannerModel e)
        {
            // A null banner is ignored, which leaves the current banner in place.
            if (e != null)
            {
                viewModel.SetBanner(e);
            }
        }

        private async void listViewHome_Refreshing(object sender, System.EventArgs e)
        {
            try
            {
                _ = NavigatorService.APIGADSilentLoginAsync();
                NavigatorService.ShowWaiting(maxTimeoutInSeconds: 30);
                await casinoNavigatorView.BindView();
                NavigatorService.HideWaiting();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            // This is set after the try/catch so the refresh indicator is cleared even when an
            // exception was caught.
            listViewHome.IsRefreshing = false;
        }
    }
}
