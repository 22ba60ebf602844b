/*
 * Ends a web view session: it deletes every cookie, writes the cookie store to disk, and then
 * loads about:blank on the main thread.
 */
using App.Controls;
using Android.Webkit;
using Xamarin.Forms;

namespace App.Droid.Renderer
{
    public class WebViewSessionService : IWebViewSessionService
    {
        public void ClearSession(WebViewAdvanced webView)
        {
            CookieManager.Instance.RemoveAllCookies(null);
            CookieManager.Instance.Flush();

            Device.BeginInvokeOnMainThread(() =>
            {
                webView.Source = "about:blank";
            });
        }
    }
}
