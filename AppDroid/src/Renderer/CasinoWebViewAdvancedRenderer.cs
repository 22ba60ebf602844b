/*
 * Hosts an Android web view for the casino control, keeps navigation on the start page's host and
 * passes page messages to the shared control. OnElementChanged configures the native view,
 * installs AdvancedWebViewClient and registers a JsCasinoBridge under the name androidBridge.
 * After each page load the client injects a script that sends window.postMessage calls and message
 * events to that bridge. The bridge parses the JSON and, for a recognized action, raises a rebuilt
 * message on the control from the main thread. OnNavigating is subscribed in OnElementChanged and
 * removed in Dispose; it cancels any navigation whose host differs from the host of the current
 * URL source.
 */
using Android.Content;
using Android.Graphics;
using Android.Net.Http;
using Android.OS;
using Android.Runtime;
using Android.Webkit;
using Newtonsoft.Json.Linq;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace App.Droid.Renderer
{
    public class CasinoWebViewAdvancedRenderer : WebViewRenderer
    {
        public CasinoWebViewAdvancedRenderer(Android.Content.Context context) : base(context)
        {
        }

        /// <summary>
        /// Runs the base setup first so Control exists. The whole body is wrapped so that a failure
        /// during setup goes to App.ManageException instead of escaping the renderer.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            try
            {
                base.OnElementChanged(e);

                if (e.NewElement != null && Control != null)
                {
                    var webView = e.NewElement as global::App.Controls.CasinoWebViewAdvanced;
                    // The same fixed color goes on the native web view and on the renderer itself,
                    // so both layers show one background before the page paints.
                    var backColor = global::Android.Graphics.Color.Rgb(45, 56, 68);
                    Control.SetBackgroundColor(backColor);
                    Control.SetLayerType(global::Android.Views.LayerType.Hardware, null);
                    this.SetBackgroundColor(backColor);

                    // Passing true turns on script injection in OnPageFinished; the bridge
                    // registered below is what that script calls.
                    Control.SetWebViewClient(new AdvancedWebViewClient(this, true));
                    Control.Settings.BuiltInZoomControls = true;
                    Control.Settings.DisplayZoomControls = false;
                    Control.Settings.MediaPlaybackRequiresUserGesture = false;
                    Control.Settings.LoadWithOverviewMode = true;
                    Control.Settings.UseWideViewPort = true;

                    // The navigation handler, the script settings and the bridge are set up only
                    // when the element is the casino control; any other WebView keeps just the
                    // settings above.
                    if (webView != null)
                    {
                        Element.Navigating += OnNavigating;
                        Control.Settings.JavaScriptEnabled = true;
                        Control.Settings.JavaScriptCanOpenWindowsAutomatically = true;
                        Control.Settings.DomStorageEnabled = true;

                        // The bridge holds the control so it can raise messages on it. The name
                        // androidBridge must match the global that the injected script calls.
                        JsCasinoBridge jsCasinoBridge = new JsCasinoBridge(Context, webView);
                        Control.AddJavascriptInterface(jsCasinoBridge, "androidBridge");
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void OnNavigating(object sender, WebNavigatingEventArgs e)
        {
            var url = e.Url;
            var webView = sender as global::App.Controls.CasinoWebViewAdvanced;
            var source = (webView?.Source as Xamarin.Forms.UrlWebViewSource)?.Url;
            if (!AreHostsEqual(source, url))
            {
                e.Cancel = true;
            }
        }

        private bool AreHostsEqual(string url1, string url2)
        {
            // Short-circuits, so if either URL cannot be parsed the result is false and unknown
            // hosts count as different.
            return TryGetHost(url1, out string host1) && TryGetHost(url2, out string host2) && host1 == host2;
        }

        private bool TryGetHost(string url, out string host)
        {
            host = null;

            if (Uri.TryCreate(url, UriKind.Absolute, out Uri uri))
            {
                host = uri.Host.ToLowerInvariant();
                return true;
            }

            if (Uri.TryCreate("http://" + url, UriKind.Absolute, out uri))
            {
                host = uri.Host.ToLowerInvariant();
                return true;
            }

            try
            {
                var cleanUrl = url;
                var protocolIndex = url.IndexOf("://");
                if (protocolIndex >= 0)
                {
                    cleanUrl = url.Substring(protocolIndex + 3);
                }
                // Example: for "bad host:80/p" the split gives "bad host", which becomes the host
                // even though it is not a valid name.
                var parts = cleanUrl.Split('/', ':');
                host = parts[0].ToLowerInvariant();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unsubscribes only when the element is still the casino control, which is the same
        /// condition under which OnElementChanged subscribed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            var webView = Element as global::App.Controls.CasinoWebViewAdvanced;
            if (disposing && Element != null && webView != null)
            {
                Element.Navigating -= OnNavigating;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Web view client that cancels pages with certificate errors, injects the bridge script
        /// after each load when enabled, and sends exceptions from base callbacks to
        /// App.ManageException.
        /// </summary>
        internal class AdvancedWebViewClient : FormsWebViewClient
        {
            private readonly bool enabledPostMessage;

            public AdvancedWebViewClient(CasinoWebViewAdvancedRenderer renderer,
            bool? enabledPostMessage) : base(renderer)
            {
                // A null flag counts as disabled.
                this.enabledPostMessage = enabledPostMessage ?? false;
            }

            /// <summary>
            /// Any SSL error cancels the request. The base handler is not called, so the load never
            /// goes past a certificate problem.
            /// </summary>
            public override void OnReceivedSslError(global::Android.Webkit.WebView view, SslErrorHandler handler, SslError error)
            {
                try
                {
                    if (handler != null)
                    {
                        handler.Cancel();
                    }
                }
                catch (Exception ex)
                {
                    App.ManageException(ex);
                }
            }

            /// <summary>
            /// The base call runs first so Forms sees the load finish before the script is added.
            /// The script is injected again on every finished page, because each new document
            /// starts with an unpatched window.
            /// </summary>
            public override void OnPageFinished(global::Android.Webkit.WebView view, string url)
            {
                try
                {
                    base.OnPageFinished(view, url);
                    if (enabledPostMessage)
                    {
                        // EvaluateJavascript exists from API level 19; older systems run the same
                        // code through a javascript: URL.
                        if ((int)global::Android.OS.Build.VERSION.SdkInt >= 19)
                        {
                            view.EvaluateJavascript(JavascriptToInject, null);
                        }
                        else
                        {
                            view.LoadUrl("javascript:" + JavascriptToInject);
                        }
                    }
                }
                catch (Exception ex)
                {
                    App.ManageException(ex);
                }
            }

            /// <summary>
            /// Only wraps the base behavior, so an exception from it is reported instead of being
            /// thrown into the web view's callback.
            /// </summary>
            public override void OnLoadResource(global::Android.Webkit.WebView view, string url)
            {
                try
                {
                    base.OnLoadResource(view, url);
                }
                catch (Exception ex)
                {
                    App.ManageException(ex);
                }

            }

            /// <summary>
            /// Both error overloads, the older code-based one and the request-based one, forward to
            /// the base client inside the same reporting wrapper.
            /// </summary>
            public override void OnReceivedError(global::Android.Webkit.WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
            {
                try
                {
                    base.OnReceivedError(view, errorCode, description, failingUrl);
                }
                catch (Exception ex)
                {
                    App.ManageException(ex);
                }
            }
            public override void OnReceivedError(global::Android.Webkit.WebView view, IWebResourceRequest request, WebResourceError error)
            {
                try
                {
                    base.OnReceivedError(view, request, error);
                }
                catch (Exception ex)
                {
                    App.ManageException(ex);
                }
            }
        }

        /// <summary>
        /// Replaces window.postMessage with a function that sends JSON.stringify(message) to
        /// androidBridge.postMessage instead of posting to the window, and ignores targetOrigin. It
        /// also forwards the data of every message event. Errors while sending are caught in the
        /// page and logged to its console.
        /// </summary>
        const string JavascriptToInject = @"
            (function() {
                var originalPostMessage = window.postMessage;
                window.postMessage = function(message, targetOrigin) {
                    try {
                        console.log('Message => ', JSON.stringify(message));
                        androidBridge.postMessage(JSON.stringify(message));
                    } catch (e) {
                        console.error('Errore invio a AndroidBridge', e);
                    }
                };
                window.addEventListener('message', function(event) {
                    try {
                        console.log('Message => ', JSON.stringify(event.data));
                        androidBridge.postMessage(JSON.stringify(event.data));
                    } catch (e) {
                        console.error('Errore invio a AndroidBridge', e);
                    }
                });

            })();
        ";

    }
    /// <summary>
    /// Object exposed to page JavaScript. Only members marked JavascriptInterface and exported by
    /// name can be reached from the script.
    /// </summary>
    public class JsCasinoBridge : Java.Lang.Object
    {
        private readonly global::App.Controls.CasinoWebViewAdvanced webView;
        private readonly Context _context;
        public JsCasinoBridge(Context context, global::App.Controls.CasinoWebViewAdvanced webView)
        {
            _context = context;
            this.webView = webView;
        }

        /// <summary>
        /// WebView calls this off the UI thread with a JSON string, so work on the control is
        /// posted to the main thread. Only closeCasinoWeb, login4casino and casino4logout are acted
        /// on, after trimming. Each raises a new object holding just the action, plus params as a
        /// string for login4casino, so any other fields from the page are dropped. A missing or
        /// unknown action does nothing, and invalid JSON is logged and ignored.
        /// </summary>
        [global::Android.Webkit.JavascriptInterface]
        [Java.Interop.Export("postMessage")]
        public void PostMessage(string json)
        {
            System.Console.WriteLine($"[AndroidBridge] Ricevuto: {json}");
            try
            {
                var obj = JObject.Parse(json);
                var action = obj["action"]?.Value<string>();
                if (action != null)
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        switch (action.Trim())
                        {
                            case "closeCasinoWeb":
                                var parameters = new JObject();
                                parameters["action"] = "closeCasinoWeb";
                                webView?.RaiseJsMessage(parameters);
                                break;
                            case "login4casino":
                                var login = new JObject();
                                login["action"] = "login4casino";
                                login["params"] = obj["params"]?.Value<string>();
                                webView?.RaiseJsMessage(login);
                                break;
                            case "casino4logout":
                                var logout = new JObject();
                                logout["action"] = "casino4logout";
                                webView?.RaiseJsMessage(logout);
                                break;
                            default:
                                break;
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine($"Errore parsing: {ex.Message}");
            }
        }
    }
}
