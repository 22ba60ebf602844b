/*
 * Loads a list of streaming videos through its view model, shows them in a list and plays one in
 * an embedded player. BindView posts BindViewVideo to the main thread, which loads the models,
 * binds the list and picks the item whose channel matches NavigatorService.SelectedVideo, or else
 * the first item. PlayVideo clears the player and assigns the new HLS source after a delay,
 * recording the choice in SelectedItem and NavigatorService.SelectedVideo. Tapping a list item
 * moves the IsPlaying flag to the tapped video. The full-screen event pushes a separate streaming
 * page in landscape and restarts playback in portrait.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using App.Services;
using App.Interfaces;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;
using Xamarin.Forms.Xaml;
using App.ViewModels;
using SharedLayer.Models;
using App.Controls.VideoPlayer;

namespace App.Views.VideoVirtual
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VideoView : ContentView, IView
    {
        #region Properties
        /// <summary>
        /// Created in InitViewModel; BindViewVideo does nothing while this is null.
        /// </summary>
        public VideoVirtualViewModel ViewModel { get; set; }

        /// <summary>
        /// The same collection is also the BindingContext and the list's ItemsSource; ShowVideo
        /// searches it for the item flagged as playing.
        /// </summary>
        public ObservableCollection<VideoStreamingModel> ItemsSource { get; set; }

        /// <summary>
        /// Last video handed to the player; CheckStreamingRotation passes it to the full-screen
        /// page and uses it to restart playback.
        /// </summary>
        public VideoStreamingModel SelectedItem { get; set; }

        /// <summary>
        /// Set when the streaming page is pushed in landscape, so repeated calls do not push
        /// another one; PlayVideo and the portrait branch clear it.
        /// </summary>
        private bool isStreamingPageShown;
        #endregion

        #region Constructors
        public VideoView()
        {
            try
            {
                InitializeComponent();
                InitView();
            }
            catch (Exception ex)
            {
                // Every method here hands exceptions to App.ManageException and does not rethrow
                // them, so a failure leaves the view partly set up rather than breaking
                // construction.
                App.ManageException(ex);
            }
        }
        #endregion

        #region Methods
        private void InitView()
        {
            try
            {
                InitViewModel();
                // If picture-in-picture is active when this view is created, the main page closes
                // it.
                CheckPiPMode();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void CheckPiPMode()
        {
            try
            {
                if (NavigatorService.IsPiPMode)
                {
                    NavigatorService.MainPage.ClosePiP();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitViewModel()
        {
            try
            {
                ViewModel = new VideoVirtualViewModel();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Public Methods
        public async Task BindView()
        {
            try
            {
                // The lambda given to Task.Run only posts BindViewVideo to the main thread and
                // does not await it, so the returned task completes once the call is queued,
                // before loading finishes.
                await Task.Run(() => { Device.BeginInvokeOnMainThread(() => { BindViewVideo(); }); });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async Task BindViewVideo()
        {
            try
            {
                if (ViewModel != null)
                {
                    // The player and footer stay hidden while loading; the footer is shown again
                    // at the end, and the player is shown by PlayVideo.
                    videoPlayer.IsVisible = false;
                    panelFooter.IsVisible = false;
                    // The waiting indicator stays up until HideWaiting runs after the list is
                    // bound and playback is started.
                    NavigatorService.ShowWaiting(false, 30);
                    await ViewModel.Load(false);

                    var models = ViewModel?.Models;
                    var listModels = new ObservableCollection<VideoStreamingModel>();

                    if (models != null && models.Count >= 1)
                    {
                        listModels = new ObservableCollection<VideoStreamingModel>(models);
                        lblEmptyData.IsVisible = false;
                        panelFooter.Margin = new Thickness(0);
                    }
                    else
                    {
                        // Runs once, 100 ms later, because returning false stops the timer. The
                        // footer is sized to the list's height less 15 and given a matching 15
                        // bottom margin.
                        Device.StartTimer(TimeSpan.FromMilliseconds(100), () => 
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                lblEmptyData.IsVisible = true;
                                panelFooter.HeightRequest = listVideo.Height - 15;
                                panelFooter.Margin = new Thickness(0, 0, 0, 15);
                            });
                            return false;
                        });
                    }

                    // Each load binds a new collection instead of changing the old one, so earlier
                    // IsPlaying flags are not carried over.
                    BindingContext = listModels;
                    listVideo.ItemsSource = listModels;
                    ItemsSource = listModels;

                    // Keeps the channel that was selected before a refresh. For example, if
                    // channel "3" was selected and is still in the list, it plays again; otherwise
                    // the first item plays, and with an empty list nothing plays.
                    var item = listModels?.FirstOrDefault(q => q.Channel == NavigatorService.SelectedVideo?.Channel);

                    if (item == null)
                    {
                        item = listModels?.FirstOrDefault();
                    }

                    if (item != null)
                    {
                        // ShowVideo later uses this flag to find which item to switch away from.
                        item.IsPlaying = true;
                        PlayVideo(item);
                    }

                    NavigatorService.HideWaiting(true);
                    panelFooter.IsVisible = true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void PlayVideo(VideoStreamingModel video)
        {
            try
            {
                // The source is cleared first, and the new one is assigned after 1000 ms on iOS or
                // 500 ms on other platforms.
                var duration = Device.RuntimePlatform == Device.iOS ? 1000 : 500;
                videoPlayer.Source = null;
                videoPlayer.IsVisible = true;
                // Cleared so that the next landscape check can push the streaming page again.
                isStreamingPageShown = false;

                Device.StartTimer(TimeSpan.FromMilliseconds(duration), () =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // For a null video the player is left visible with no source.
                        if (video != null)
                        {
                            var uri = video.VideoHLS;
                            SelectedItem = video;

                            NavigatorService.SelectedVideo = SelectedItem;
                            // Plays the video's HLS address; channel "10" is instead opened
                            // externally through VideoURL in ShowVideo.
                            videoPlayer.Source = new UriVideoSource() { Uri = uri };
                            videoPlayer.Play();
                        }
                    });
                    return false;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void StopVideo()
        {
            try
            {
                // The source is cleared, the player hidden and stopped, and then left holding an
                // empty UriVideoSource.
                videoPlayer.Source = null;
                videoPlayer.IsVisible = false;
                videoPlayer.Stop();
                videoPlayer.Source = new UriVideoSource();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void Select()
        {
            try
            {
                NavigatorService.Select("VIRTUAL");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void UpdateView()
        {

        }

        public void ResetView()
        {

        }
        #endregion

        #region Events
        private void RefreshView(object sender, EventArgs e)
        {
            try
            {
                // The refresh spinner is turned off when BindView returns, which happens as soon
                // as binding is queued, not when the data has loaded.
                Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await BindView();
                        if (listVideo != null)
                        {
                            listVideo.IsRefreshing = false;
                        }
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void SelectVideo(object sender, ItemTappedEventArgs e)
        {
            try
            {
                ShowVideo(e);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async Task CheckStreamingRotation()
        {
            try
            {
                // There are three cases: landscape with the player visible pushes the full-screen
                // page, portrait with it visible restarts playback, and anything else locks the
                // device to portrait.
                var isStreamingVisible = videoPlayer.IsVisible;
                var orientation = DeviceDisplay.MainDisplayInfo.Orientation;
                var videoStreaming = SelectedItem;

                if (orientation == DisplayOrientation.Landscape && isStreamingVisible == true)
                {
                    if (isStreamingPageShown)
                    {
                        return;
                    }
                    isStreamingPageShown = true;
                    // The embedded player is stopped and emptied before the page is pushed, so
                    // only the streaming page plays.
                    videoPlayer.Stop();
                    videoPlayer.Source = new UriVideoSource();

                    var models = ViewModel?.Models;
                    var streamingPage = new StreamingPage(videoStreaming);
                    await Navigation.PushAsync(streamingPage);

                    TraceEventDispatcher.Instance.OrientationLandscapeTraceEventAsync("HomeVirtual", "virtual", videoStreaming);
                }
                else if (orientation == DisplayOrientation.Portrait && isStreamingVisible == true)
                {
                    // Playback restarts after 250 ms plus PlayVideo's own delay: 750 ms in total
                    // on Android-style platforms and 1250 ms on iOS.
                    isStreamingPageShown = false;
                    if (videoStreaming != null)
                    {
                        Device.StartTimer(TimeSpan.FromMilliseconds(250), () => 
                        {
                            Device.BeginInvokeOnMainThread(() => 
                            {
                                PlayVideo(videoStreaming);
                            });
                            return false;
                        });
                    }
                }
                else
                {
                    CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Portrait);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowVideo(ItemTappedEventArgs e)
        {
            try
            {
                var item = ItemsSource;

                if (item != null)
                {
                    // The item currently flagged as playing is looked up before the tap is
                    // handled; if none is flagged, PlayVideoItem does nothing.
                    var selectedItem = item?.FirstOrDefault(q => q.IsPlaying == true);
                    var selectedVideo = e.Item as VideoStreamingModel;
                    if (selectedVideo != null)
                    {
                        // Channel "10" opens its VideoURL outside the app and leaves the player
                        // and IsPlaying flags unchanged.
                        if(selectedVideo.Channel == "10")
                        {                          
                            NavigatorService.OpenExternalUrl(selectedVideo.VideoURL);
                        }
                        else
                        {
                            PlayVideoItem(selectedItem, selectedVideo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The first argument is the currently playing item and the second is the tapped one.
        /// Tapping the playing item clears its flag, sets it again and restarts its stream.
        /// </summary>
        private void PlayVideoItem(VideoStreamingModel item, VideoStreamingModel selectedItem)
        {
            try
            {
                if (item != null)
                {
                    item.IsPlaying = false;

                    if (selectedItem != null)
                    {
                        selectedItem.IsPlaying = true;
                        PlayVideo(selectedItem);
                    }
                    else
                    {
                        // When there is no tapped video, the current item loses its flag and the
                        // device is locked to portrait.
                        CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Portrait);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void ShowFullScreenStreaming(object sender, EventArgs e)
        {
            try
            {
                // Full-screen handling is skipped while native picture-in-picture is active.
                if(!NavigatorService.IsPiPModeNative)
                {
                    await CheckStreamingRotation();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion
    }
}
