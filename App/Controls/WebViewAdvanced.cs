using System;
using Xamarin.Forms;

namespace App.Controls
{
    /// <summary>
    /// Clears the cookies and session of a web view (platform service).
    /// </summary>
    public interface IWebViewSessionService
    {
        void ClearSession(WebViewAdvanced webView);
    }

    /// <summary>
    /// A web view whose vertical scrolling can be turned off (banners, widgets) and whose session
    /// can be cleared at logout.
    /// </summary>
    public class WebViewAdvanced : WebView
    {
        public static readonly BindableProperty VerticalScrollingProperty = BindableProperty.Create(nameof(VerticalScrolling), typeof(bool), typeof(WebViewAdvanced), true);

        public bool VerticalScrolling
        {
            get => (bool)GetValue(VerticalScrollingProperty);
            set => SetValue(VerticalScrollingProperty, value);
        }

        /// <summary>
        /// Drops the cookies of the logged session through the platform service; without one,
        /// only the page is unloaded.
        /// </summary>
        public void ClearWebViewSession()
        {
            try
            {
                var service = DependencyService.Get<IWebViewSessionService>();
                if (service != null)
                    service.ClearSession(this);
                else
                    Source = "about:blank";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
