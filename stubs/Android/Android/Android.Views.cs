// Stands for android.view, android.graphics, android.widget (FrameLayout) and android.webkit of
// Mono.Android (the Android runtime, which these machines lack). Views keep what callers set (size,
// background, touch/click handlers, web settings, clients, the loaded url, script interfaces);
// drawing, pixel encoding and running
// JavaScript need Android and refuse with Java.Interop.NoJavaVMException.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Android.Graphics
{
    public partial struct Color
    {
        public Color(int argb)
        {
            ToArgb = argb;
        }

        public int ToArgb { get; }

        public static Color Rgb(int red, int green, int blue) => new Color(unchecked((int)0xff000000) | (red << 16) | (green << 8) | blue);
    }

    [Register("android/graphics/Paint", DoNotGenerateAcw = true)]
    public partial class Paint : Java.Lang.Object
    {
        protected Paint(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public sealed partial class Bitmap : Java.Lang.Object
    {
        Bitmap(int width, int height, Config config)
        {
            Width = width;
            Height = height;
            BitmapConfig = config;
        }

        public int Width { get; }

        public int Height { get; }

        public Config BitmapConfig { get; }

        /// <summary>
        /// Only the size and config are kept, and no pixels are allocated. Android's createBitmap
        /// throws IllegalArgumentException when the width or height is zero or less. Here any width
        /// and height are accepted, including 0 and negative values.
        /// </summary>
        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, config);

        public bool Compress(CompressFormat format, int quality, System.IO.Stream stream) => throw NoJavaVM.Fail("android.graphics.Bitmap.compress");

        public sealed partial class Config : Java.Lang.Enum
        {
            Config(string name) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                Name = name;
            }

            public string Name { get; }

            public static Config Argb8888 { get; } = new Config("ARGB_8888");

            public override string ToString() => Name;
        }

        public sealed partial class CompressFormat : Java.Lang.Enum
        {
            CompressFormat(string name) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                Name = name;
            }

            public string Name { get; }

            public static CompressFormat Png { get; } = new CompressFormat("PNG");

            public override string ToString() => Name;
        }
    }

    [Register("android/graphics/Canvas", DoNotGenerateAcw = true)]
    public partial class Canvas : Java.Lang.Object
    {
        public Canvas(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; }
    }
}

namespace Android.Views
{
    public enum LayerType
    {
        None = 0,
        Software = 1,
        Hardware = 2,
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
    }

    [Register("android/view/MotionEvent", DoNotGenerateAcw = true)]
    public sealed partial class MotionEvent : Java.Lang.Object
    {
        internal MotionEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public MotionEventActions Action => throw NoJavaVM.Fail("android.view.MotionEvent.getAction");
    }

    [Register("android/view/View", DoNotGenerateAcw = true)]
    public partial class View : Java.Lang.Object
    {
        public View(Android.Content.Context context)
        {
            Context = context;
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Android.Content.Context Context { get; }

        public int Width { get; protected set; }

        public int Height { get; protected set; }

        Android.Graphics.Color backgroundColor;

        public LayerType LayerType { get; private set; }

        public bool VerticalScrollBarEnabled { get; set; } = true;

        /// <summary>
        /// Nothing here raises Touch, Click or LongClick, so handlers attached to them never run.
        /// On Android, these events fire from user input on the view.
        /// </summary>
        public event EventHandler<TouchEventArgs> Touch;

        public event EventHandler Click;

        public event EventHandler<LongClickEventArgs> LongClick;

        public virtual void SetBackgroundColor(Android.Graphics.Color color)
        {
            backgroundColor = color;
        }

        public virtual void SetLayerType(LayerType layerType, Android.Graphics.Paint paint)
        {
            // The paint argument is ignored, and only the layer type is recorded. Android applies
            // the paint when it composes the layer.
            LayerType = layerType;
        }

        public void GetLocationOnScreen(int[] outLocation) => throw NoJavaVM.Fail("android.view.View.getLocationOnScreen");

        public virtual void Draw(Android.Graphics.Canvas canvas) => throw NoJavaVM.Fail("android.view.View.draw");

        public partial class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; }
        }

        public partial class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }
    }

    [Register("android/view/ViewGroup", DoNotGenerateAcw = true)]
    public abstract partial class ViewGroup : View
    {
        protected ViewGroup(Android.Content.Context context) : base(context) { }
    }
}

namespace Android.Widget
{
    [Register("android/widget/FrameLayout", DoNotGenerateAcw = true)]
    public partial class FrameLayout : Android.Views.ViewGroup
    {
        public FrameLayout(Android.Content.Context context) : base(context) { }
    }
}

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public partial class JavascriptInterfaceAttribute : Attribute
    {
    }

    public enum ClientError
    {
        Unknown = -1,
    }

    [Register("android/webkit/ValueCallback", "", "Android.Webkit.IValueCallbackInvoker")]
    public partial interface IValueCallback : IJavaObject, IJavaPeerable
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    [Register("android/webkit/WebResourceRequest", "", "Android.Webkit.IWebResourceRequestInvoker")]
    public partial interface IWebResourceRequest : IJavaObject, IJavaPeerable
    {
    }

    [Register("android/webkit/WebResourceError", DoNotGenerateAcw = true)]
    public abstract partial class WebResourceError : Java.Lang.Object
    {
        protected WebResourceError(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/webkit/SslErrorHandler", DoNotGenerateAcw = true)]
    public partial class SslErrorHandler : Java.Lang.Object
    {
        protected SslErrorHandler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        bool cancelled;

        /// <summary>Refuses the page whose certificate failed.</summary>
        public virtual void Cancel()
        {
            cancelled = true;
        }
    }

    [Register("android/webkit/PermissionRequest", DoNotGenerateAcw = true)]
    public abstract partial class PermissionRequest : Java.Lang.Object
    {
        readonly string[] resources;

        protected PermissionRequest(string[] resources)
        {
            this.resources = resources;
        }

        protected PermissionRequest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        string[] granted;
        bool denied;

        public virtual string[] GetResources() => resources;

        public virtual Android.Net.Uri Origin => throw NoJavaVM.Fail("android.webkit.PermissionRequest.getOrigin");

        public virtual void Grant(string[] resources)
        {
            granted = resources;
        }

        public virtual void Deny()
        {
            denied = true;
        }
    }

    [Register("android/webkit/CookieManager", DoNotGenerateAcw = true)]
    public abstract partial class CookieManager : Java.Lang.Object
    {
        public static CookieManager Instance => throw NoJavaVM.Fail("android.webkit.CookieManager.getInstance");

        public abstract void RemoveAllCookies(IValueCallback callback);

        public abstract void Flush();
    }

    [Register("android/webkit/WebSettings", DoNotGenerateAcw = true)]
    public partial class WebSettings : Java.Lang.Object
    {
        internal WebSettings() { }

        /// <summary>
        /// File access is fixed to true by default here. On Android, this default is true only for
        /// apps that target API 29 or lower, and false for apps that target API 30 (R) or higher.
        /// </summary>
        public bool AllowFileAccess { get; set; } = true;
        public bool AllowFileAccessFromFileURLs { get; set; }
        public bool AllowUniversalAccessFromFileURLs { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; } = true;
        public bool DomStorageEnabled { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public bool JavaScriptEnabled { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool MediaPlaybackRequiresUserGesture { get; set; } = true;
        public bool UseWideViewPort { get; set; }
    }

    [Register("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
    public partial class WebViewClient : Java.Lang.Object
    {
        public WebViewClient() { }

        public virtual void OnPageFinished(WebView view, string url) { }

        public virtual void OnLoadResource(WebView view, string url) { }

        public virtual void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl) { }

        public virtual void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error) { }

        /// <summary>Android's default: the page with the failed certificate is refused.</summary>
        public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error)
        {
            handler.Cancel();
        }
    }

    [Register("android/webkit/WebChromeClient", DoNotGenerateAcw = true)]
    public partial class WebChromeClient : Java.Lang.Object
    {
        public WebChromeClient() { }

        /// <summary>Android's default: the page gets none of the resources it asks for.</summary>
        public virtual void OnPermissionRequest(PermissionRequest request)
        {
            request.Deny();
        }

        /// <summary>Android's default: false, no chooser is shown.</summary>
        public virtual bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams) => false;

        [Register("android/webkit/WebChromeClient$FileChooserParams", DoNotGenerateAcw = true)]
        public abstract partial class FileChooserParams : Java.Lang.Object
        {
            protected FileChooserParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        }
    }

    [Register("android/webkit/WebView", DoNotGenerateAcw = true)]
    public partial class WebView : Android.Views.ViewGroup
    {
        readonly Dictionary<string, Java.Lang.Object> javascriptInterfaces = new Dictionary<string, Java.Lang.Object>();

        public WebView(Android.Content.Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();

        public WebViewClient WebViewClient { get; private set; }

        public WebChromeClient WebChromeClient { get; private set; }

        public string Url { get; private set; }

        public void SetWebViewClient(WebViewClient client)
        {
            WebViewClient = client;
        }

        public void SetWebChromeClient(WebChromeClient client)
        {
            WebChromeClient = client;
        }

        public void AddJavascriptInterface(Java.Lang.Object @object, string name)
        {
            javascriptInterfaces[name] = @object;
        }

        public void LoadUrl(string url)
        {
            // Only the string is recorded, so Url returns the last argument passed to LoadUrl.
            // Nothing is fetched, and no WebViewClient or WebChromeClient callback such as
            // OnPageFinished ever fires. Android loads the page, reports its progress through
            // those clients, and gives the current page's url, which can differ after a redirect.
            Url = url;
        }

        /// <summary>Nothing is cached here: no page is fetched without Android's web engine.</summary>
        public void ClearCache(bool includeDiskFiles)
        {
        }

        public void EvaluateJavascript(string script, IValueCallback resultCallback) => throw NoJavaVM.Fail("android.webkit.WebView.evaluateJavascript");
    }
}
