// Tests of the streaming and video jobs verified on the host by helper v7, with the real App and
// the back-end stand-in running (AppFixture).
using System;
using System.Linq;
using System.Threading.Tasks;
using App.Controls.VideoPlayer;
using App.Services;
using App.Views.VideoLive;
using SharedLayer.Models;
using Xamarin.Forms;
using Xunit;

namespace App.Tests
{
    public class VideoVerifyTests
    {
        public VideoVerifyTests()
        {
            _ = AppFixture.App;
        }

        private static async Task<string> SourceWithin(Func<VideoPlayer> player)
        {
            string uri = null;
            for (int i = 0; i < 100 && uri == null; i++)
            {
                uri = AppFixture.OnMainThread(() => player()?.Source?.Uri);
                if (uri == null)
                    await Task.Delay(100);
            }
            return uri;
        }

        // Job: the virtual video list. Bound, it plays the first channel's stream from the server.
        [Fact]
        public async Task VirtualVideoList_PlaysTheServersStream()
        {
            var view = AppFixture.OnMainThread(() =>
            {
                NavigatorService.SelectedVideo = null;
                var video = new global::App.Views.VideoVirtual.VideoView();
                _ = video.BindViewVideo();
                return video;
            });

            string uri = await SourceWithin(() => view.FindByName<VideoPlayer>("videoPlayer"));

            Assert.Equal(AppFixture.ServerUrl.TrimEnd('/') + "/video/virtual/101.m3u8", uri);
        }

        // Job: the live video page (ShowVideoLive) opens and plays a stream the server gives.
        [Fact]
        public async Task ShowVideoLive_PlaysTheServersStream()
        {
            AppFixture.OnMainThread(() => { NavigatorService.SelectedVideo = null; NavigatorService.ShowVideoLive(); return 0; });
            var view = AppFixture.OnMainThread(() => NavigatorService.Breadcrumbs?.LastOrDefault()?.View as VideoLiveView);

            string uri = await SourceWithin(() => ((StackLayout)view.Content).Children.OfType<VideoPlayer>().First());

            Assert.StartsWith(AppFixture.ServerUrl.TrimEnd('/') + "/video/live/", uri);
        }

        // Job: the full-screen stream, pushed on the NavigationPage root, plays the stream it
        // was given and lets it go when it is popped.
        [Fact]
        public async Task StreamingPage_PlaysOnTopAndStopsWhenPopped()
        {
            string url = AppFixture.ServerUrl.TrimEnd('/') + "/video/virtual/101.m3u8";
            var page = AppFixture.OnMainThread(() => new global::App.Views.StreamingPage(new VideoStreamingModel { VideoHLS = url }));
            // The phone's screen tells the page on top that it appears, and that it goes when popped.
            var screen = new Host.Screen.HostScreen(AppFixture.App, AppFixture.Dialogs);
            await AppFixture.OnMainThread(() => NavigatorService.MainPage.Navigation.PushAsync(page));
            AppFixture.OnMainThread(screen.Sync);
            Assert.Equal(url, await SourceWithin(() => NavigatorService.StreamingPage == page ? (VideoPlayer)page.Content : null));

            await AppFixture.OnMainThread(() => page.Navigation.PopAsync());
            AppFixture.OnMainThread(screen.Sync);

            Assert.Null(AppFixture.OnMainThread(() => NavigatorService.StreamingPage ?? (object)((VideoPlayer)page.Content).Source?.Uri));
        }

        // Job: picture in picture. Shown with a stream it plays it; closed it stops.
        [Fact]
        public void PiP_ShowsTheStreamAndCloses()
        {
            string url = AppFixture.ServerUrl.TrimEnd('/') + "/video/ippica/1.m3u8";
            var panel = AppFixture.OnMainThread(() =>
            {
                NavigatorService.MainPage.ShowPiP(new VideoStreamingIppicaModel { VideoHLS = url });
                return NavigatorService.MainPage.FindByName<View>("panelPiP");
            });
            string shown = AppFixture.OnMainThread(() => (NavigatorService.MainPage.FindByName<WebView>("webViewPiP").Source as UrlWebViewSource)?.Url);
            Assert.True(panel.IsVisible && NavigatorService.IsPiPMode);
            Assert.Equal(url, shown);

            AppFixture.OnMainThread(() => { NavigatorService.MainPage.ClosePiP(); return 0; });

            Assert.False(panel.IsVisible || NavigatorService.IsPiPMode);
        }
    }
}
