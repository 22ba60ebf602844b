/*
 * Shows a list of video streaming items with an inline player and plays the chosen item. The
 * constructor creates the view model and closes any open picture-in-picture window. BindView hands
 * BindViewVideo to the main thread. BindViewVideo loads the models, fills the list and starts the
 * first item. A tap goes through ShowVideo, which checks login and balance, then PlayVideoItem
 * moves the IsPlaying flag and calls PlayVideo, which starts playback after two chained timer
 * delays. ItemsSource, SelectedItem and isStreamingPageShown are shared between these handlers and
 * the full-screen flow in CheckStreamingRotation.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;
using SharedLayer.Models;
using App.ViewModels;
using App.Interfaces;
using App.Services;
using App.Controls.VideoPlayer;
using Xamarin.Essentials;

namespace App.Views.Video
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VideoView : ContentView, IView
    {
        /// <summary>
        /// View model (collegamento ai dati)
        /// </summary>
        public VideoViewModel ViewModel { get; set; }
        /// <summary>
        /// Origine elementi
        /// </summary>
        public ObservableCollection<VideoStreamingIppicaModel> ItemsSource { get; set; }
        /// <summary>
        /// Indica la selezione dell'elemento corrente
        /// </summary>
        public VideoStreamingIppicaModel SelectedItem { get; set; }

        /// <summary>
        /// Set when StreamingPage is pushed in landscape and cleared on return to portrait, so
        /// repeated landscape checks push the page only once per rotation.
        /// </summary>
        private bool isStreamingPageShown;

        /// <summary>
        /// Inizializza una nuova istanza della classe VideoView view.
        /// </summary>
        public VideoView()
        {
            try
            {
                // The named controls exist only after InitializeComponent, so it runs before
                // InitView; any exception goes to App.ManageException instead of leaving the
                // constructor.
                InitializeComponent();
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Inizializza vista
        /// </summary>
        private void InitView()
        {
            try
            {
                InitViewModel();
                // Runs after the view model is created, so a failing PiP close does not stop the
                // view model from being set.
                CheckPiPMode();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Controlla se presente finestra mobile
        /// </summary>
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

        /// <summary>
		/// Inizializza Viewmodel
		/// </summary>
		private void InitViewModel()
        {
            try
            {
                // BindViewVideo does nothing while ViewModel is null, so if this constructor
                // throws the list is never filled.
                ViewModel = new VideoViewModel();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Associa viste
        /// </summary>
        public async Task BindView()
        {
            try
            {
                // Task.Run finishes as soon as BeginInvokeOnMainThread has queued the work, and
                // the Task from BindViewVideo is not awaited, so awaiting BindView does not wait
                // for the load to finish.
                await Task.Run(() => 
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        BindViewVideo();
                    });
                });
            }
            catch (Exception ex)
            {
               App.ManageException(ex);
            }
        }

        /// <summary>
        /// Associa viste dei video
        /// </summary>
        public async Task BindViewVideo()
        {
            try
            {
                if (ViewModel != null)
                {
                    // The player and footer stay hidden and the waiting indicator stays shown
                    // until the models are loaded and bound.
                    videoPlayer.IsVisible = false;
                    panelFooter.IsVisible = false;
                    NavigatorService.ShowWaiting(false);
                    await ViewModel.Load(false);
                    IList<VideoStreamingIppicaModel> models = ViewModel?.Models;
                    ObservableCollection<VideoStreamingIppicaModel> itemSource = new ObservableCollection<VideoStreamingIppicaModel>();
                    // With at least one model the list gets a copy of them; otherwise an empty
                    // collection is bound and the empty-data label is shown.
                    if (models != null && models.Count >= 1)
                    {
                        itemSource = new ObservableCollection<VideoStreamingIppicaModel>(models);
                        lblEmptyData.IsVisible = false;
                        panelFooter.Margin = new Thickness(0, 0, 0, 0);
                    }
                    else
                    {
                        // The timer fires once after 100 ms, because the callback returns false;
                        // for example a list 600 high gives a footer of 585 with a 15 bottom
                        // margin.
                        Device.StartTimer(TimeSpan.FromMilliseconds(100), new Func<bool>(() => {
                            Device.BeginInvokeOnMainThread(() => {
                                lblEmptyData.IsVisible = true;
                                panelFooter.HeightRequest = listVideo.Height - 15;
                                panelFooter.Margin = new Thickness(0, 0, 0, 15);
                            });
                            return false;
                        }));
                    }
                    // The same collection goes to BindingContext, the list and ItemsSource, so the
                    // IsPlaying flags set here are the ones ShowVideo later searches.
                    this.BindingContext = itemSource;
                    listVideo.ItemsSource = itemSource;
                    ItemsSource = itemSource;
                    // The first item is marked as playing and started, so after a load exactly one
                    // item in the new collection carries IsPlaying.
                    VideoStreamingIppicaModel item = itemSource?.FirstOrDefault();
                    if (item != null)
                    {
                        item.IsPlaying = true;
                        PlayVideo(item);
                    }
                    // Runs before the PlayVideo timers fire, so the waiting indicator is gone
                    // before the player appears.
                    NavigatorService.HideWaiting();
                    panelFooter.IsVisible = true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Avvia video
        /// </summary>
        /// <param name="video"></param>
        public void PlayVideo(VideoStreamingIppicaModel video)
        {
            try
            {
                // Two chained timers each wait this delay: the player becomes visible after the
                // first, and the source is set and played after the second, so Play runs about
                // 2000 ms after the call on iOS and 1000 ms on other platforms.
                int delayVideo = Device.RuntimePlatform == Device.iOS ? 1000 : 500;
                // Clearing the source at once stops the current stream while the delays run.
                videoPlayer.Source = null;
                Device.StartTimer(TimeSpan.FromMilliseconds(delayVideo), () =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        videoPlayer.IsVisible = true;
                        Device.StartTimer(TimeSpan.FromMilliseconds(delayVideo), () =>
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // With a null video the player is left visible with no source, and
                                // SelectedItem keeps its previous value.
                                if (video != null)
                                {
                                    string uri = video.VideoHLS;
                                    // SelectedItem is the item CheckStreamingRotation hands to
                                    // StreamingPage and replays in portrait.
                                    SelectedItem = video;
                                    videoPlayer.Source = new UriVideoSource()
                                    {
                                        Uri = uri
                                    };
                                    videoPlayer.Play();
                                }
                            });
                            return false;
                        });
                    });
                    return false;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Blocca video
        /// </summary>
        public void StopVideo()
        {
            try
            {
                // The work is queued to the main thread, so this can be called from any thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    videoPlayer.Source = null;
                    videoPlayer.IsVisible = false;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Seleziona pagina
        /// </summary>
        public void Select()
        {
            try
            {
                // Passes this view's fixed key to NavigatorService.Select.
                NavigatorService.Select("IPPICA");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Aggiorna View
        /// </summary>
        public void UpdateView()
        {
        }

        /// <summary>
        /// Reimposta area
        /// </summary>
        public void ResetView()
        {
        }

        /// <summary>
        /// Aggiorna view
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Argomenti evento</param>
        private void RefreshView(object sender, EventArgs e)
        {
            try
            {
                // Pull-to-refresh handler: it rebinds the list and then clears IsRefreshing, which
                // happens once BindView returns, not when loading ends.
                Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await BindView();
                        if(listVideo != null)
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


        /// <summary>
        /// Seleziona video
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Argomenti evento</param>
        private void SelectVideo(object sender, ItemTappedEventArgs e)
        {
            try
            {
                // Item taps are passed on to ShowVideo, which does the login and balance checks.
                ShowVideo(e);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Controlla l'orientamento dello streaming
        /// </summary>
        /// <returns></returns>
        public async Task CheckStreamingRotation()
        {
            try
            {
                // Landscape pushes StreamingPage once; portrait resets the flag and replays the
                // selected item; any other orientation value locks the device to portrait.
                bool isRotating = true;
                DisplayOrientation orientationCurrent = DeviceDisplay.MainDisplayInfo.Orientation;
                var videoStreaming = SelectedItem;
                if (orientationCurrent == DisplayOrientation.Landscape && isRotating)
                {
                    if (isStreamingPageShown)
                    {
                        return;
                    }
                    isStreamingPageShown = true;
                    // The inline player is stopped and given an empty source before StreamingPage
                    // is pushed, so only the pushed page plays the stream.
                    videoPlayer.Stop();
                    videoPlayer.Source = new UriVideoSource();
                    var streamPage = new StreamingPage(videoStreaming);
                    await Navigation.PushAsync(streamPage);
                    // The trace event is sent only after the push completes, and its result is not
                    // awaited.
                    TraceEventDispatcher.Instance.OrientationLandscapeTraceEventAsync("HomeIppica", "ippica", videoStreaming);
                }
                else if (orientationCurrent == DisplayOrientation.Portrait && isRotating)
                {
                    // Clearing the flag lets the next landscape rotation push StreamingPage again.
                    isStreamingPageShown = false;
                    if (videoStreaming != null)
                    {
                        // The replay waits 250 ms and then PlayVideo adds its own two delays, e.g.
                        // 250 + 500 + 500 = 1250 ms on Android before Play.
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

        /// <summary>
        /// Mostra video
        /// </summary>
        /// <param name="e">Argomenti evento</param>
        private async void ShowVideo(ItemTappedEventArgs e)
        {
            try
            {
                ObservableCollection<VideoStreamingIppicaModel> items = ItemsSource;
                if (items != null)
                {
                    // The item currently marked IsPlaying, or null if no item carries the flag.
                    var item = items?.FirstOrDefault(q => q.IsPlaying);
                    var selectedItem = e.Item as VideoStreamingIppicaModel;
                    if(selectedItem != null)
                    {
                        // A null Logged value counts as false, so such items play without any
                        // login check.
                        if (selectedItem.Logged.GetValueOrDefault() == true)
                        {
                            if (NavigatorService.Logged())
                            {
                                // A null UserInfo or Saldo makes the comparison false, so the
                                // recharge dialog is shown just as for a zero balance.
                                if (NavigatorService.UserInfo?.Saldo > 0)
                                {
                                    PlayVideoItem(item, selectedItem);
                                }
                                else
                                {
                                    var confirm = await NavigatorService.ShowDialog("ATTENZIONE", "Il tuo saldo è 0, per poter visualizzare lo Streaming Live devi ricaricare. Vuoi procedere?", "SI", "NO");
                                    if (confirm)
                                    {
                                        // Only the recharge URL is opened; the video is not
                                        // started on this path.
                                        NavigatorService.OpenSeamlessUrl(ParameterService.UrlSeamlessVersamenti, null, false, false);
                                    }
                                }
                            }
                            else
                            {
                                // PlayVideoItem is passed as a callback to ShowLogin; the balance
                                // is not checked on this path.
                                await NavigatorService.ShowLogin
                                (
                                    new Action(() =>
                                    {
                                         PlayVideoItem(item, selectedItem);
                                    })
                                );
                            }
                        }
                        else
                        {
                            // Items that do not require login play straight away.
                            PlayVideoItem(item, selectedItem);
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
        /// Operazioni di visualizzazione del video
        /// </summary>
        /// <param name="item"></param>
        /// <param name="selectedItem"></param>
        private void PlayVideoItem(VideoStreamingIppicaModel item, VideoStreamingIppicaModel selectedItem)
        {
            try
            {
                // Nothing happens when no item carries IsPlaying, so a tap then plays nothing.
                if (item != null)
                {
                    // Tapping the item already playing clears and sets the same flag, then
                    // restarts it through PlayVideo.
                    item.IsPlaying = false;
                    if (selectedItem != null)
                    {
                        selectedItem.IsPlaying = true;
                        PlayVideo(selectedItem);
                    }
                    else
                    {
                        // ShowVideo always passes a non-null selectedItem, so this lock is reached
                        // only from other callers.
                        CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Portrait);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Mostra schermo intero dello streaming
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Argomenti evento</param>
        private async void ShowFullScreenStreaming(object sender, EventArgs e)
        {
            try
            {
                // When native PiP is active the button does nothing; otherwise, in portrait,
                // CheckStreamingRotation replays the current video instead of opening full screen.
                if (!NavigatorService.IsPiPModeNative)
                {
                    await CheckStreamingRotation();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
