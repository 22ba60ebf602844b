// Stand-in for Plugin.MediaManager (namespace MediaManager), which no registry here serves. There
// is no sound on this machine: the player keeps what it was given to play and its state (playing,
// stopped, released), and the extractor makes a media item from an address.
using System;
using System.Threading.Tasks;
using MediaManager.Library;
using MediaManager.Media;
using MediaManager.Player;

namespace MediaManager
{
    public static class CrossMediaManager
    {
        private static readonly Lazy<IMediaManager> implementation = new Lazy<IMediaManager>(() => new MediaManagerImplementation());

        public static IMediaManager Current => implementation.Value;
    }

    public interface IMediaManager : IDisposable
    {
        float Speed { get; set; }
        IMediaExtractor Extractor { get; }
        IMediaPlayer MediaPlayer { get; }
        void Init();
        Task<IMediaItem> Play(IMediaItem mediaItem);
        Task Stop();
    }

    public class MediaManagerImplementation : IMediaManager
    {
        private MediaPlayerImplementation player;

        public float Speed { get; set; } = 1;
        public IMediaExtractor Extractor { get; } = new MediaExtractor();
        public IMediaPlayer MediaPlayer => player;

        public void Init()
        {
            if (player == null)
                player = new MediaPlayerImplementation();
        }

        /// <summary>
        /// Play only stores the item and marks the player as playing, then returns the same item at
        /// once. No media is loaded or played, whereas the real plugin starts playback.
        /// </summary>
        public Task<IMediaItem> Play(IMediaItem mediaItem)
        {
            Init();
            player.Item = mediaItem;
            player.Playing = true;
            return Task.FromResult(mediaItem);
        }

        public Task Stop()
        {
            if (player != null)
                player.Playing = false;
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            player?.Dispose();
            player = null;
        }
    }
}

namespace MediaManager.Player
{
    public interface IMediaPlayer : IDisposable
    {
    }

    internal class MediaPlayerImplementation : IMediaPlayer
    {
        public IMediaItem Item { get; set; }
        public bool Playing { get; set; }

        public void Dispose()
        {
            Playing = false;
            Item = null;
        }
    }
}

namespace MediaManager.Media
{
    public interface IMediaExtractor
    {
        Task<IMediaItem> CreateMediaItem(string url);
    }

    internal class MediaExtractor : IMediaExtractor
    {
        public Task<IMediaItem> CreateMediaItem(string url)
        {
            IMediaItem item = new MediaItem
            {
                MediaUri = url,
                MediaLocation = Uri.TryCreate(url, UriKind.Absolute, out Uri uri) && !uri.IsFile ? MediaLocation.Remote : MediaLocation.FileSystem
            };
            return Task.FromResult(item);
        }
    }
}

namespace MediaManager.Library
{
    public interface IMediaItem
    {
        string MediaUri { get; set; }
        MediaType MediaType { get; set; }
        MediaLocation MediaLocation { get; set; }
    }

    public class MediaItem : IMediaItem
    {
        public string MediaUri { get; set; }
        public MediaType MediaType { get; set; }
        public MediaLocation MediaLocation { get; set; }
    }

    public enum MediaType
    {
        Default,
        Dash
    }

    public enum MediaLocation
    {
        Unknown,
        FileSystem,
        Remote
    }
}
