// Xamarin.Forms' platform services, as a phone's Forms.Init would install them, for this console:
// the main thread, timers, the animation ticker, named font sizes and colours, web streams, the
// App's file store (a folder), text measuring for layout, and the screen's size.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host.Platform
{
    public class HostPlatformServices : IPlatformServices
    {
        private static readonly HttpClient http = new HttpClient();
        private readonly string dataFolder;

        public HostPlatformServices(string dataFolder)
        {
            this.dataFolder = dataFolder;
        }

        /// <summary>Raised when the App asks to open an address outside itself (a browser, a dialer).</summary>
        public event Action<Uri> UriOpened;

        /// <summary>Raised when the App asks to quit.</summary>
        public event Action QuitRequested;

        public bool IsInvokeRequired => !MainThread.IsMainThread;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        // The App runs as on its phone head, which is Android.
        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => MainThread.Post(action);

        public Ticker CreateTicker() => new HostTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }

        // The sizes Xamarin.Forms uses on Android.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                default: return 14;
            }
        }

        // The platform's own named colours: this screen has none.
        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            HttpResponseMessage response = await http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false);
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => new FolderStorage(Path.Combine(dataFolder, "store"));

        public void OpenUriAction(Uri uri) => UriOpened?.Invoke(uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            var timer = new System.Threading.Timer(_ => { }, null, Timeout.Infinite, Timeout.Infinite);
            TimerCallback tick = null;
            tick = _ => MainThread.Post(() =>
            {
                if (callback())
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                else
                    timer.Dispose();
            }, background: true);
            timer = new System.Threading.Timer(tick, null, interval, Timeout.InfiniteTimeSpan);
        }

        public void QuitApplication() => QuitRequested?.Invoke();

        // No native control measures here, so text is measured from its length and font size.
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            string text = null;
            double fontSize = 14;
            switch (view)
            {
                case Label label:
                    text = label.Text ?? label.FormattedText?.ToString();
                    fontSize = label.FontSize;
                    break;
                case Button button:
                    text = button.Text;
                    fontSize = button.FontSize;
                    break;
                case Entry entry:
                    text = string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.Text;
                    fontSize = entry.FontSize;
                    break;
                case Editor editor:
                    text = editor.Text;
                    fontSize = editor.FontSize;
                    break;
            }
            if (text == null)
                return new SizeRequest(new Size(Math.Min(40, widthConstraint), Math.Min(40, heightConstraint)));
            double lineWidth = text.Length * fontSize * 0.55;
            double width = double.IsInfinity(widthConstraint) ? lineWidth : Math.Min(lineWidth, widthConstraint);
            int lines = width > 0 ? Math.Max(1, (int)Math.Ceiling(lineWidth / width)) : 1;
            return new SizeRequest(new Size(width, lines * fontSize * 1.3));
        }
    }

    /// <summary>The animation clock: about 60 signals a second, on the main thread.</summary>
    internal class HostTicker : Ticker
    {
        private System.Threading.Timer timer;

        protected override void EnableTimer()
        {
            timer = new System.Threading.Timer(_ => MainThread.Post(() => SendSignals(), background: true), null, 16, 16);
        }

        protected override void DisableTimer()
        {
            timer?.Dispose();
            timer = null;
        }
    }

    /// <summary>The screen: a phone of 360 x 740 units at 3 pixels a unit.</summary>
    public class HostDeviceInfo : DeviceInfo
    {
        public const double Width = 360, Height = 740, Scale = 3;

        public override Size PixelScreenSize => new Size(Width * Scale, Height * Scale);

        public override Size ScaledScreenSize => new Size(Width, Height);

        public override double ScalingFactor => Scale;
    }

    /// <summary>The App's private file store, in a folder of this machine.</summary>
    internal class FolderStorage : IIsolatedStorageFile
    {
        private readonly string root;

        public FolderStorage(string root)
        {
            this.root = root;
            Directory.CreateDirectory(root);
        }

        private string Full(string path) => Path.Combine(root, path.TrimStart('/', '\\'));

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(Full(path));
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(new FileStream(Full(path), mode, access));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
    }
}
