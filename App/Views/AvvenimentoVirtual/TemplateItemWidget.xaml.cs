/*
 * Shows a web widget in a WebView, fixing the panel's height from the screen width in
 * device-independent units and loading the URL held by the parameter service. Exceptions from
 * setup and binding changes go to App.ManageException.
 */
using System;
using Xamarin.Essentials;
namespace App.Views.AvvenimentoVirtual
{
    public partial class TemplateItemWidget
    {
        public TemplateItemWidget()
        {
            try
            {

                // InitView must follow InitializeComponent, which creates the named panel and
                // WebView it uses.
                InitializeComponent();
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }


        protected override void OnBindingContextChanged()
        {
            try
            {
                base.OnBindingContextChanged();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }




        private void InitView()
        {
            try
            {
                var density = DeviceDisplay.MainDisplayInfo.Density;

                // Pixel width over density gives device-independent width; e.g. 1080 px at density
                // 3 gives 360, not over 480, so the panel gets 1930.
                var dp = DeviceDisplay.MainDisplayInfo.Width / density;

                int interval = dp > 480d ? 1730 : 1930;
                panelStreaming.HeightRequest = interval;
                panelStreaming.MinimumHeightRequest = interval;


                string widgetUrl = Services.ParameterService.UrlWidgetVirtualLive;
                webViewStreamingLive.Source = new Xamarin.Forms.UrlWebViewSource { Url = widgetUrl };
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }



    }
}
