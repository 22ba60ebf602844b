/*
 * Builds a live video page in code. InitView lays out a player, a description label and a
 * scrollable panel of channel buttons. BindView then fetches the streams, makes one button per
 * stream and starts the one last chosen through NavigatorService. PlayVideo is the only path to
 * playback and is reached only from BindView and the buttons, so videos is already filled when it
 * walks the list. CheckStreamingRotation changes only visibility and the player's height, and can
 * run at any time after construction.
 */
using App.Controls.VideoPlayer;
using App.Services;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace App.Views.VideoLive
{
    /// <summary>
    /// The live video page (menu "tipzone" and home banners): the live streams the server gives,
    /// one button per channel, the chosen one (the selected video if listed, else the first)
    /// playing in the app's video player. In landscape the player takes the whole page.
    /// </summary>
    public class VideoLiveView : ContentView
    {
        private VideoPlayer videoPlayer;
        private StackLayout panelCanali;
        private Label lblDescrizione;
        /// <summary>
        /// Streams from the last BindView. A null server answer becomes an empty list, so this is
        /// not null once BindView has got past the request.
        /// </summary>
        private IList<VideoStreamingModel> videos;

        public VideoLiveView()
        {
            try
            {
                InitView();
                // Not awaited, so the constructor returns with an empty panel and the buttons
                // appear when the request completes. BindView catches its own exceptions, so none
                // is lost in the discarded task.
                _ = BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitView()
        {
            videoPlayer = new VideoPlayer { AutoPlay = true, AreTransportControlsEnabled = true, HeightRequest = 220, BackgroundColor = Color.Black };
            lblDescrizione = new Label { TextColor = Color.White, FontAttributes = FontAttributes.Bold, Margin = new Thickness(10, 5) };
            panelCanali = new StackLayout { Spacing = 4, Padding = 10 };
            Content = new StackLayout
            {
                Spacing = 0,
                BackgroundColor = Color.FromHex("#0E2A47"),
                Children = { videoPlayer, lblDescrizione, new ScrollView { Content = panelCanali, VerticalOptions = LayoutOptions.FillAndExpand } }
            };
        }

        /// <summary>
        /// Loads the server's live streams and plays the selected one.
        /// </summary>
        public async Task BindView()
        {
            try
            {
                videos = await new DataService().GetVideoStreamingLive() ?? new List<VideoStreamingModel>();
                // Cleared first so that calling BindView again replaces the buttons instead of
                // adding a second set.
                panelCanali.Children.Clear();
                foreach (var video in videos)
                {
                    var button = new Button { Text = video.Descrizione ?? video.Channel, BackgroundColor = Color.FromHex("#F28C00"), TextColor = Color.White };
                    // Each iteration captures its own video, so each button plays the stream it
                    // shows.
                    button.Clicked += (s, e) => PlayVideo(video);
                    panelCanali.Children.Add(button);
                }
                if (videos.Count == 0)
                    panelCanali.Children.Add(new Label { Text = "Nessun video disponibile", TextColor = Color.White });

                var selected = NavigatorService.SelectedVideo;
                // Matches the remembered video by Channel. With none remembered, or no match, it
                // falls back to the first stream. With an empty list PlayVideo gets null and
                // returns at once.
                PlayVideo(videos.FirstOrDefault(q => q.Channel == selected?.Channel && selected != null) ?? videos.FirstOrDefault());
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void PlayVideo(VideoStreamingModel video)
        {
            try
            {
                if (video == null)
                    return;
                // The HLS address wins over the plain URL. If both are blank the method returns
                // before touching the flags, the selection or the player, so whatever is playing
                // keeps playing.
                var uri = !string.IsNullOrWhiteSpace(video.VideoHLS) ? video.VideoHLS : video.VideoURL;
                if (string.IsNullOrWhiteSpace(uri))
                    return;
                // Only the item that is the same reference as video ends with IsPlaying true;
                // every other item is cleared.
                foreach (var item in videos ?? new List<VideoStreamingModel>())
                    item.IsPlaying = item == video;
                NavigatorService.SelectedVideo = video;
                lblDescrizione.Text = video.Descrizione;
                videoPlayer.Stop();
                videoPlayer.Source = new UriVideoSource { Uri = uri };
                videoPlayer.Play();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Follows the device: the player alone in landscape, with the channels in portrait.
        /// </summary>
        public Task CheckStreamingRotation()
        {
            try
            {
                var landscape = DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Landscape;
                panelCanali.IsVisible = !landscape;
                lblDescrizione.IsVisible = !landscape;
                // In landscape the height is the display's pixel height divided by its density,
                // which gives layout units: 1080 px at density 2.75 gives about 393. Math.Max
                // keeps the divisor at 1 or more, so a density of 0 or below 1 uses the raw pixel
                // height.
                videoPlayer.HeightRequest = landscape ? DeviceDisplay.MainDisplayInfo.Height / Math.Max(DeviceDisplay.MainDisplayInfo.Density, 1) : 220;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return Task.CompletedTask;
        }
    }
}
