using App.Controls.VideoPlayer;
using App.Services;
using SharedLayer.Models;
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace App.Views
{
    /// <summary>
    /// The full-screen video, pushed by the race, race-detail and virtual video views when the
    /// phone turns to landscape. It plays the stream URL the server gave (VideoHLS); turning back
    /// to portrait closes it and tells the view it came back from here
    /// (NavigationState.ComingFromStreamingPage), so the view restarts its inline player.
    /// </summary>
    public class StreamingPage : ContentPage
    {
        public string VideoUrl { get; private set; }

        private readonly VideoPlayer videoPlayer;

        private bool closing;

        public StreamingPage(VideoStreamingIppicaModel videoStreaming) : this(videoStreaming?.VideoHLS, videoStreaming?.Descrizione)
        {
        }

        public StreamingPage(VideoStreamingModel videoStreaming) : this(videoStreaming?.VideoHLS ?? videoStreaming?.VideoURL, videoStreaming?.Descrizione)
        {
        }

        private StreamingPage(string videoUrl, string titolo)
        {
            VideoUrl = videoUrl;
            Title = titolo;
            BackgroundColor = Color.Black;
            NavigationPage.SetHasNavigationBar(this, false);

            videoPlayer = new VideoPlayer
            {
                AutoPlay = true,
                AreTransportControlsEnabled = true,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Content = videoPlayer;
            SizeChanged += CheckStreamingRotation;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                NavigatorService.StreamingPage = this;
                if (!string.IsNullOrWhiteSpace(VideoUrl))
                    videoPlayer.Source = new UriVideoSource { Uri = VideoUrl };
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            try
            {
                videoPlayer.Stop();
                videoPlayer.Source = new UriVideoSource();
                if (NavigatorService.StreamingPage == this)
                    NavigatorService.StreamingPage = null;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Back in portrait the page closes once and the view under it takes the video back.
        /// </summary>
        private async void CheckStreamingRotation(object sender, EventArgs e)
        {
            try
            {
                if (!closing && DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Portrait && Navigation.NavigationStack.Contains(this))
                {
                    closing = true;
                    NavigatorService.NavigationState.ComingFromStreamingPage = true;
                    await Navigation.PopAsync();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
