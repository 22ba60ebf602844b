// Stand-in for FFImageLoading.Forms.CachedImage (FFImageLoading, assembly FFImageLoading.Forms),
// which no registry here serves. An image view with Source and ErrorPlaceholder: a web Source is
// fetched (once per address, then kept in the cache); a fetch that works raises Success, one that
// fails raises Error and shows the ErrorPlaceholder instead. Sources packed with the app (files,
// resources) are shown as they are, with no fetch.
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading.Tasks;
using FFImageLoading.Cache;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(CachedImage), null, propertyChanged: OnSourceChanged);
        public static readonly BindableProperty ErrorPlaceholderProperty = BindableProperty.Create(nameof(ErrorPlaceholder), typeof(ImageSource), typeof(CachedImage), null);
        public static readonly BindableProperty AspectProperty = BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(CachedImage), Aspect.AspectFit);
        public static readonly BindableProperty DownsampleToViewSizeProperty = BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);
        public static readonly BindableProperty CacheDurationProperty = BindableProperty.Create(nameof(CacheDuration), typeof(TimeSpan?), typeof(CachedImage), null);
        public static readonly BindableProperty CacheTypeProperty = BindableProperty.Create(nameof(CacheType), typeof(CacheType?), typeof(CachedImage), null);
        public static readonly BindableProperty FadeAnimationForCachedImagesProperty = BindableProperty.Create(nameof(FadeAnimationForCachedImages), typeof(bool?), typeof(CachedImage), null);

        public event EventHandler<CachedImageEvents.SuccessEventArgs> Success;
        public event EventHandler<CachedImageEvents.ErrorEventArgs> Error;

        private static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        // The outcome of each web address fetched, shared by every image.
        private static readonly ConcurrentDictionary<string, Task<bool>> cache = new ConcurrentDictionary<string, Task<bool>>();

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource ErrorPlaceholder { get => (ImageSource)GetValue(ErrorPlaceholderProperty); set => SetValue(ErrorPlaceholderProperty, value); }
        public Aspect Aspect { get => (Aspect)GetValue(AspectProperty); set => SetValue(AspectProperty, value); }
        public bool DownsampleToViewSize { get => (bool)GetValue(DownsampleToViewSizeProperty); set => SetValue(DownsampleToViewSizeProperty, value); }
        public TimeSpan? CacheDuration { get => (TimeSpan?)GetValue(CacheDurationProperty); set => SetValue(CacheDurationProperty, value); }
        public CacheType? CacheType { get => (CacheType?)GetValue(CacheTypeProperty); set => SetValue(CacheTypeProperty, value); }
        public bool? FadeAnimationForCachedImages { get => (bool?)GetValue(FadeAnimationForCachedImagesProperty); set => SetValue(FadeAnimationForCachedImagesProperty, value); }

        /// <summary>What the view shows now: the Source, or the ErrorPlaceholder after a failed fetch.</summary>
        internal ImageSource Shown { get; private set; }

        private static void OnSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var image = (CachedImage)bindable;
            image.Shown = (ImageSource)newValue;
            if (newValue is UriImageSource uriSource && uriSource.Uri != null)
                image.Load(uriSource);
        }

        private async void Load(UriImageSource source)
        {
            bool loaded = await cache.GetOrAdd(source.Uri.AbsoluteUri, Fetch);
            // A newer Source may have been set while this one was being fetched.
            if (!ReferenceEquals(Source, source))
                return;
            Device.BeginInvokeOnMainThread(() =>
            {
                if (loaded)
                {
                    Success?.Invoke(this, new CachedImageEvents.SuccessEventArgs());
                }
                else
                {
                    Shown = ErrorPlaceholder;
                    Error?.Invoke(this, new CachedImageEvents.ErrorEventArgs());
                }
            });
        }

        private static async Task<bool> Fetch(string uri)
        {
            try
            {
                using (HttpResponseMessage response = await http.GetAsync(uri).ConfigureAwait(false))
                    return response.IsSuccessStatusCode;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>The arguments of CachedImage's events.</summary>
    public static class CachedImageEvents
    {
        public class SuccessEventArgs : EventArgs
        {
        }

        public class ErrorEventArgs : EventArgs
        {
        }
    }

    /// <summary>Turns a text into an image source: a web address becomes a UriImageSource, anything
    /// else the name of an image packed with the app.</summary>
    public class ImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;
            if (Uri.TryCreate(value, UriKind.Absolute, out Uri uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                return ImageSource.FromUri(uri);
            return ImageSource.FromFile(value);
        }
    }
}

namespace FFImageLoading.Cache
{
    /// <summary>Where CachedImage keeps what it loaded.</summary>
    public enum CacheType
    {
        Memory,
        Disk,
        All
    }
}
