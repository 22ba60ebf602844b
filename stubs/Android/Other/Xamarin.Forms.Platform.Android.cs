// Stands for Xamarin.Forms.Platform.Android (the Android platform of Xamarin.Forms, built on the
// Android runtime, which these machines lack): the renderer bases and helpers that AppDroid derives
// from and calls, over the real Xamarin.Forms core, and the activity base, Forms.Init and
// ExportRenderer that the app's MainActivity uses. Renderers keep their element and native view
// and register themselves per element; image decoding, Forms.Init and loading the app into an
// activity need Android and refuse.
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Java.Interop;
using Xamarin.Forms;

namespace Xamarin.Forms
{
    /// <summary>Names the renderer of an element type; Forms.Init reads them to build the registrar.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed partial class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    public static partial class Forms
    {
        /// <summary>Installs the Android platform services (main looper, display, resources).</summary>
        public static void Init(global::Android.Content.Context activity, global::Android.OS.Bundle bundle)
            => throw NoJavaVM.Fail("Xamarin.Forms.Forms.Init");
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public partial class FormsAppCompatActivity : global::Android.App.Activity
    {
        /// <summary>Shows the application's MainPage in the activity's Android view tree.</summary>
        protected void LoadApplication(Application application)
            => throw NoJavaVM.Fail("Xamarin.Forms.Platform.Android.FormsAppCompatActivity.LoadApplication");
    }

    public partial class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public partial interface IVisualElementRenderer
    {
        VisualElement Element { get; }

        global::Android.Views.View View { get; }

        void SetElement(VisualElement element);
    }

    public partial class Platform
    {
        static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers =
            new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();

        public static IVisualElementRenderer GetRenderer(VisualElement bindable)
            => bindable != null && renderers.TryGetValue(bindable, out var renderer) ? renderer : null;

        public static void SetRenderer(VisualElement bindable, IVisualElementRenderer value)
        {
            renderers.Remove(bindable);
            if (value != null)
                renderers.Add(bindable, value);
        }
    }

    public static partial class VisualElementExtensions
    {
        public static IVisualElementRenderer GetRenderer(this VisualElement self) => Platform.GetRenderer(self);
    }

    public abstract partial class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer
        where TElement : VisualElement
    {
        protected VisualElementRenderer(global::Android.Content.Context context) : base(context) { }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        global::Android.Views.View IVisualElementRenderer.View => this;

        /// <summary>
        /// A wrong element type throws InvalidCastException from this cast, and null is accepted.
        /// Xamarin.Forms throws ArgumentException and ArgumentNullException in these cases.
        /// </summary>
        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        public void SetElement(TElement element)
        {
            var oldElement = Element;
            Element = element;
            if (oldElement != null)
                Platform.SetRenderer(oldElement, null);
            if (element != null)
                Platform.SetRenderer(element, this);
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
                Platform.SetRenderer(Element, null);
            base.Dispose(disposing);
        }
    }

    public abstract partial class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
        where TView : Xamarin.Forms.View
        where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(global::Android.Content.Context context) : base(context) { }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            // The control is only stored. It is not added as a child of this view group, as
            // Xamarin.Forms does, so it is never laid out or drawn here.
            Control = control;
        }
    }

    public partial class WebViewRenderer : ViewRenderer<Xamarin.Forms.WebView, global::Android.Webkit.WebView>
    {
        public WebViewRenderer(global::Android.Content.Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null)
                return;
            if (Control == null)
            {
                var webView = new global::Android.Webkit.WebView(Context);
                webView.SetWebViewClient(new FormsWebViewClient(this));
                webView.SetWebChromeClient(new FormsWebChromeClient());
                SetNativeControl(webView);
            }
            // Only a UrlWebViewSource is loaded. An HtmlWebViewSource or any other source leaves
            // the page unchanged, where Xamarin.Forms loads each kind of source.
            if (e.NewElement.Source is UrlWebViewSource source)
                Control.LoadUrl(source.Url);
        }
    }

    public partial class FormsWebViewClient : global::Android.Webkit.WebViewClient
    {
        readonly WebViewRenderer renderer;
        WebNavigationResult navigationResult = WebNavigationResult.Success;

        public FormsWebViewClient(WebViewRenderer renderer)
        {
            this.renderer = renderer ?? throw new ArgumentNullException(nameof(renderer));
        }

        /// <summary>Tells the Forms WebView that the page finished, with the result its errors left.</summary>
        public override void OnPageFinished(global::Android.Webkit.WebView view, string url)
        {
            if (renderer.Element is IWebViewController controller)
            {
                var source = new UrlWebViewSource { Url = url };
                controller.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, navigationResult));
            }
            navigationResult = WebNavigationResult.Success;
        }

        public override void OnReceivedError(global::Android.Webkit.WebView view, global::Android.Webkit.ClientError errorCode, string description, string failingUrl)
        {
            navigationResult = WebNavigationResult.Failure;
        }

        public override void OnReceivedError(global::Android.Webkit.WebView view, global::Android.Webkit.IWebResourceRequest request, global::Android.Webkit.WebResourceError error)
        {
            navigationResult = WebNavigationResult.Failure;
        }
    }

    public partial class FormsWebChromeClient : global::Android.Webkit.WebChromeClient
    {
    }

    public partial interface IImageSourceHandler
    {
        Task<global::Android.Graphics.Bitmap> LoadImageAsync(ImageSource imagesource, global::Android.Content.Context context, CancellationToken cancelationToken = default(CancellationToken));
    }

    public sealed partial class StreamImagesourceHandler : IImageSourceHandler
    {
        public Task<global::Android.Graphics.Bitmap> LoadImageAsync(ImageSource imagesource, global::Android.Content.Context context, CancellationToken cancelationToken = default(CancellationToken))
            => throw NoJavaVM.Fail("android.graphics.BitmapFactory.decodeStream");
    }
}

namespace Xamarin.Forms.Platform.Android.FastRenderers
{
    public partial class FrameRenderer : global::AndroidX.CardView.Widget.CardView, IVisualElementRenderer
    {
        Frame element;

        public FrameRenderer(global::Android.Content.Context context) : base(context) { }

        protected Frame Element
        {
            get { return element; }
            set
            {
                if (element == value)
                    return;
                var oldElement = element;
                element = value;
                if (oldElement != null)
                    Platform.SetRenderer(oldElement, null);
                if (element != null)
                    Platform.SetRenderer(element, this);
                OnElementChanged(new ElementChangedEventArgs<Frame>(oldElement, element));
            }
        }

        VisualElement IVisualElementRenderer.Element => Element;

        global::Android.Views.View IVisualElementRenderer.View => this;

        void IVisualElementRenderer.SetElement(VisualElement element)
        {
            Element = element as Frame ?? throw new ArgumentException("Element must be of type Frame");
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<Frame> e)
        {
        }
    }
}
