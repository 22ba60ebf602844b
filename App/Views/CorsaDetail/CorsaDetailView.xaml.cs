/*
 * Loads a Corsa's betting rows through the view model, passes them through NavigatorService's bet
 * checks and binds one shared collection to the list. Buttons switch between fixed-odds,
 * totalizator and news panels by recolouring the buttons and toggling panel visibility, and the
 * chosen mode also sets the cart type. A live stream is fetched on demand, gated on login and
 * balance, and on rotation either moves to a full-screen page or restarts inline. State passes
 * through panel IsVisible flags, the Corsa, TipoModoIppica, TipoScommessa and VideoStreaming
 * properties, and static NavigatorService fields. Every non-empty method catches its exceptions
 * and passes them to App.ManageException.
 */
using App.Controls;
using App.Controls.VideoPlayer;
using App.Interfaces;
using App.Models;
using App.Resources;
using App.Services;
using App.ViewModels;
using App.Views.News;
using App.Views.TipoScommessaIppica;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.XForms.Buttons;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;

namespace App.Views.CorsaDetail
{
    public partial class CorsaDetailView : ContentView, IView
    {
        /// <summary>
        /// Does nothing when ViewModel is null; otherwise the list, BindingContext and ItemsSource
        /// are updated only after the load, the bet check and the statistics registration have all
        /// been awaited.
        /// </summary>
        private async Task SynchronizeView()
        {
            try
            {
                if (this.ViewModel != null)
                {
                    // TipoModoIppica is cast to Int32 because Load takes the mode as an integer.
                    await this.ViewModel.Load(this.Corsa, (Int32)this.TipoModoIppica, this.TipoScommessa);

                    IList<DataItemIppicaModel> models = this.ViewModel.Models;
                    ObservableCollection<DataItemIppicaModel> itemsSource;
                    // With one or more models a new collection copies them. With null or empty
                    // models the existing ItemsSource is cleared in place and reused, so the list
                    // empties instead of keeping old rows. If ItemsSource was null, null is bound.
                    if (models?.Count >= 1)
                    {
                        itemsSource = new ObservableCollection<DataItemIppicaModel>(models);
                    }
                    else
                    {
                        itemsSource = this.ItemsSource;
                        itemsSource?.Clear();
                    }

                    // Only the IppicaSC cart also stores the collection in
                    // NavigatorService.DataItemIppicaSC and passes true to CheckExistScommessa;
                    // every other cart passes false. UpdateViewSafe repeats this branching.
                    if (NavigatorService.TipoCarrello == Tipo.Carrello.IppicaSC)
                    {
                        NavigatorService.DataItemIppicaSC = itemsSource;
                        await NavigatorService.CheckExistScommessa(itemsSource, true);
                    }
                    else
                    {
                        await NavigatorService.CheckExistScommessa(itemsSource, false);
                    }

                    await this.RegisterEventiStatisticheCavallo(itemsSource);

                    // All three targets receive the same instance, so a later Clear on ItemsSource
                    // also empties the list and the binding context.
                    this.BindingContext = itemsSource;
                    this.listEventi.ItemsSource = itemsSource;
                    this.ItemsSource = itemsSource;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Reuses the first child of panelTipiScommesse if there is one, giving it the current mode
        /// and rebinding it; otherwise builds one for the Corsa and mode. The Cast throws if a
        /// child is of another type, and that exception lands in the catch.
        /// </summary>
        private void BindViewTipiScommesse()
        {
            try
            {
                Tipo.Ippica tipoModoIppica = this.TipoModoIppica;
                TipoScommessaIppicaView view = this.panelTipiScommesse.Children.Cast<TipoScommessaIppicaView>().FirstOrDefault();
                if (view == null)
                {
                    view = new TipoScommessaIppicaView(this.Corsa, tipoModoIppica);
                    this.panelTipiScommesse.Children.Clear();
                    this.panelTipiScommesse.Children.Add(view);
                }
                else
                {
                    view.TipoModoIppica = tipoModoIppica;
                    view.BindView();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Returns to the IppicaView held by NavigatorService, or a new one if none is held. The
        /// page-visit report is sent only when the existing view is reused.
        /// </summary>
        public void GoBack(Object sender, EventArgs e)
        {
            try
            {
                // Read before navigating so a stream that was on screen can continue in
                // picture-in-picture after the view changes.
                Boolean playerIsVisible = this.panelStreaming.IsVisible;

                IppicaView view = NavigatorService.ViewIppica as IppicaView;
                if (view is not null)
                {
                    this.RegisterGalritecPageVisitReportEvent();
                }
                else
                {
                    view = new IppicaView();
                }

                NavigatorService.LastSubViewIppica = view;
                NavigatorService.ShowViewMain(view);

                // ShowPiPMode adds its own condition, so a visible panel alone does not guarantee
                // PiP.
                if (playerIsVisible)
                    this.ShowPiPMode();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void RegisterGalritecPageVisitReportEvent()
        {
            try
            {
                var currentTitlePage = "IppicaListaCorse";
                // The returned task is discarded, so the report runs without waiting and only
                // exceptions thrown synchronously reach this catch.
                _ = GalritecService.Shared.PageVisitReportEvent(currentTitlePage, string.Empty);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// async void entry point for choosing a bet type: the type is stored first, then events
        /// are bound and awaited, and the empty-data placeholder is updated only after that.
        /// </summary>
        public async void ShowEventiIppica(TipoScommessaIppicaModel tipoScommessa)
        {
            try
            {
                this.TipoScommessa = tipoScommessa;

                await this.BindViewEventiIppica();
                this.BindViewEmptyData();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void BindViewEmptyData()
        {
            try
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    // The placeholder is shown only when panelEventi has no IppicaEventoView
                    // child. The check runs on the main thread because it reads and sets UI
                    // elements.
                    Boolean visible = this.panelEventi.Children.Any(x => x is IppicaEventoView);

                    this.panelDataEmpty.IsVisible = visible is false;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Tap handler. Ignored while native PiP is active. The returned task is not awaited, so
        /// errors inside the toggle are handled by its own catch.
        /// </summary>
        public void ShowHideStreaming(Object sender, EventArgs e)
        {
            try
            {
                if (!NavigatorService.IsPiPModeNative)
                {
                    this.ShowHideStreaming();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Toggles the stream. When hidden it fetches the stream details each time and, if none
        /// come back, shows nothing. When visible it stops and hides the player and locks portrait.
        /// The icon is set from the panel state at the moment the last line runs.
        /// </summary>
        public async Task ShowHideStreaming()
        {
            try
            {
                if (!this.panelStreaming.IsVisible)
                {
                    DataService dataService = new();
                    VideoStreamingIppicaModel videoStreaming = await dataService.GetVideoDetailStreamingIppica(this.Corsa);
                    if(videoStreaming is not null)
                    {
                        this.PlayStreaming(videoStreaming);
                    }
                }
                else
                {
                    this.StopStreaming(hide: true);
                    CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Portrait);
                }

                this.imgStreaming.Source = this.panelStreaming.IsVisible ? "icon_live_stream_orange" : "icon_live_stream_grey";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The player's source is replaced with an empty UriVideoSource after Stop. hide false
        /// keeps the panel visible so the rotation code can restart playback in place.
        /// </summary>
        private void StopStreaming(Boolean hide = true)
        {
            try
            {
                this.videoPlayer.Stop();
                this.videoPlayer.Source = new UriVideoSource();
                this.videoPlayer.IsVisible = false;

                if (hide)
                    this.panelStreaming.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Stores VideoStreaming before any check, so PiP and rotation use this stream even when
        /// playback is refused. When Logged is true, a logged-in user with a balance above zero
        /// gets the video, a zero balance gets a top-up prompt, and a user who is not logged in
        /// gets the login screen. Logged false or null plays at once.
        /// </summary>
        private async void PlayStreaming(VideoStreamingIppicaModel videoStreaming)
        {
            try
            {
                if (videoStreaming != null)
                {
                    this.VideoStreaming = videoStreaming;

                    if (videoStreaming.Logged == true)
                    {
                        if (NavigatorService.Logged())
                        {
                            // A null UserInfo or Saldo makes the comparison false, so it is
                            // handled like a zero balance.
                            if (NavigatorService.UserInfo?.Saldo > 0m)
                            {
                                this.ShowVideoIppica(videoStreaming);
                            }
                            else
                            {
                                Boolean showVersamenti = await NavigatorService.ShowDialog("ATTENZIONE", "Il tuo saldo è 0, per poter visualizzare lo Streaming Live devi ricaricare. Vuoi procedere?", "SI", "NO");
                                if (showVersamenti)
                                {
                                    // Opened only when the user answers SI, which makes ShowDialog
                                    // return true.
                                    NavigatorService.OpenSeamlessUrl(ParameterService.UrlSeamlessVersamenti);
                                }
                            }
                        }
                        else
                        {
                            // After login the callback reruns the whole toggle, which fetches the
                            // stream again; this works because the panel is still hidden at that
                            // point.
                            await NavigatorService.ShowLogin(() =>
                            {
                                this.ShowHideStreaming();
                            });
                        }
                    }
                    else
                    {
                        this.ShowVideoIppica(videoStreaming);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Only VideoHLS is used. A null or empty URL changes nothing, a whitespace-only URL hides
        /// the panel, and any other value clears and hides the web view, loads the URL into the
        /// player, shows the panel and unlocks orientation.
        /// </summary>
        private void ShowVideoIppica(VideoStreamingIppicaModel videoStreaming)
        {
            try
            {
                String videoStreamingIppicaUrl = videoStreaming.VideoHLS;
                if (!String.IsNullOrEmpty(videoStreamingIppicaUrl))
                {
                    if (videoStreamingIppicaUrl.Trim() != String.Empty)
                    {
                        this.webViewStreamingLive.Source = new UrlWebViewSource();
                        this.webViewStreamingLive.IsVisible = false;

                        this.videoPlayer.IsVisible = true;
                        this.videoPlayer.Source = new UriVideoSource() { Uri = videoStreamingIppicaUrl };

                        this.panelStreaming.IsVisible = true;
                        // Unlocking lets the device rotate, which is how CheckStreamingRotation
                        // gets to switch to full screen.
                        CrossDeviceOrientation.Current.UnlockOrientation();
                    }
                    else
                    {
                        this.panelStreaming.IsVisible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Landscape with the stream visible stops the inline player and pushes StreamingPage with
        /// the stored stream. Portrait with a visible stream and stored data stops without hiding
        /// and replays after 250 ms. Portrait with a visible stream but no stored data does
        /// nothing. Every other case stops without hiding and locks portrait.
        /// </summary>
        public async Task CheckStreamingRotation()
        {
            try
            {
                Boolean showStreaming = this.panelStreaming.IsVisible;
                DisplayOrientation orientation = DeviceDisplay.MainDisplayInfo.Orientation;
                VideoStreamingIppicaModel videoStreaming = this.VideoStreaming;

                if (orientation == DisplayOrientation.Landscape && showStreaming)
                {
                    // The inline player is stopped and emptied before the push, so only the
                    // full-screen page plays the stream.
                    this.videoPlayer.Stop();
                    this.videoPlayer.Source = new UriVideoSource();

                    StreamingPage page = new(videoStreaming);
                    await this.Navigation.PushAsync(page);

                    // Not awaited; the trace event runs without blocking the return.
                    TraceEventDispatcher.Instance.OrientationLandscapeTraceEventAsync("CorsaDetail", "ippica", videoStreaming);

                    return;
                }
                else if (orientation == DisplayOrientation.Portrait && showStreaming)
                {
                    if (videoStreaming != null)
                    {
                        this.StopStreaming(hide: false);
                        // The timer callback returns false, so it fires once. The replay goes back
                        // through PlayStreaming, so the login and balance checks run again.
                        Device.StartTimer(TimeSpan.FromMilliseconds(250.0), () =>
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                this.PlayStreaming(videoStreaming);
                            });
                            return false;
                        });

                        return;
                    }
                }
                else
                {
                    this.StopStreaming(hide: false);
                    CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Portrait);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Ignored during native PiP. If the flag shows the user has just come back from
        /// StreamingPage, the flag is cleared and the video is closed instead of reopening full
        /// screen. Otherwise the current orientation decides what happens.
        /// </summary>
        private async void ShowFullScreenStreaming(Object sender, EventArgs e)
        {
            try
            {
                if (!NavigatorService.IsPiPModeNative)
                {
                    if (NavigatorService.NavigationState.ComingFromStreamingPage)
                    {
                        NavigatorService.NavigationState.ComingFromStreamingPage = false;
                        this.OnCloseVideoClicked(null, null);
                    }
                    else
                    {
                        await this.CheckStreamingRotation();
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// UpdateViewSafe is async void, so the Task.Run task finishes as soon as its first await
        /// starts. Its errors are caught inside it; this catch covers only scheduling the work.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                Task.Run(() =>
                {
                    this.UpdateViewSafe();
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void UpdateViewSafe()
        {
            try
            {
                // All three NavigatorService synchronizers are stopped before this view starts its
                // own, so a synchronizer started by another view is not left running alongside it.
                NavigatorService.StopTimingSynchronizerLive();
                NavigatorService.StopTimingSynchronizerVirtual();
                NavigatorService.StopTimingSynchronizerCorsa();

                this.StartTimingSynchronizer();

                // Aggiorno streaming
                if (this.panelStreaming.IsVisible)
                {
                    // A visible stream is fetched again and replayed on the main thread, because
                    // this method runs on a thread-pool thread.
                    DataService dataService = new();
                    VideoStreamingIppicaModel videoStreaming = await dataService.GetVideoDetailStreamingIppica(this.Corsa);
                    if (videoStreaming != null)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            this.PlayStreaming(videoStreaming);
                        });
                    }
                }

                // Same cart branching as SynchronizeView, but it checks the current ItemsSource
                // without reloading the view model.
                if (NavigatorService.TipoCarrello == Tipo.Carrello.IppicaSC)
                {
                    await NavigatorService.CheckExistScommessa(this.ItemsSource, true);
                }
                else
                {
                    await NavigatorService.CheckExistScommessa(this.ItemsSource, false);
                }

                // Set last, so the view is registered as the current detail view only after the
                // refresh steps above finish without throwing.
                NavigatorService.ViewDettaglioCorsa = this;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Refresh handler: the work is moved to the main thread, and IsRefreshing is cleared after
        /// SynchronizeView, which handles its own errors, so the spinner stops even when the load
        /// fails.
        /// </summary>
        private void RefreshView(Object sender, EventArgs e)
        {
            try
            {
                Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await this.SynchronizeView();
                        if (this.listEventi is not null) this.listEventi.IsRefreshing = false;
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ResetView()
        {
        }

        /// <summary>
        /// Picks the cart from Corsa.TipoIppica. A QuotaFissa race gives IppicaQF in QuotaFissa
        /// mode, and in Totalizzatore mode gives IppicaNAZ when FlagTris is 1 and IppicaTOT
        /// otherwise. Complementare gives SC, Totalizzatore gives TOT and NazionaleTris gives NAZ.
        /// A null Corsa or any other type leaves the cart as it was.
        /// </summary>
        public void Select()
        {
            try
            {
                NavigatorService.Select("IPPICA");

                if (this.Corsa?.TipoIppica == (Int32)Tipo.Corsa.QuotaFissa)
                {
                    if (this.TipoModoIppica == Tipo.Ippica.QuotaFissa)
                    {
                        NavigatorService.SetTipoCarrello(Tipo.Carrello.IppicaQF);
                    }
                    else if (this.TipoModoIppica == Tipo.Ippica.Totalizzatore)
                    {
                        if (this.Corsa?.FlagTris == 1)
                        {
                            NavigatorService.SetTipoCarrello(Tipo.Carrello.IppicaNAZ);
                        }
                        else
                        {
                            NavigatorService.SetTipoCarrello(Tipo.Carrello.IppicaTOT);
                        }
                    }
                }
                else if (this.Corsa?.TipoIppica == (Int32)Tipo.Corsa.Complementare)
                {
                    NavigatorService.SetTipoCarrello(Tipo.Carrello.IppicaSC);
                }
                else if (this.Corsa?.TipoIppica == (Int32)Tipo.Corsa.Totalizzatore)
                {
                    NavigatorService.SetTipoCarrello(Tipo.Carrello.IppicaTOT);
                }
                else if (this.Corsa?.TipoIppica == (Int32)Tipo.Corsa.NazionaleTris)
                {
                    NavigatorService.SetTipoCarrello(Tipo.Carrello.IppicaNAZ);
                }

                // The bet-type child is assumed to be the first child, as in
                // BindViewTipiScommesse; the null check skips scrolling when it has not been
                // created yet.
                TipoScommessaIppicaView view = this.panelTipiScommesse.Children.Cast<TipoScommessaIppicaView>().FirstOrDefault();
                view?.ScrollSelected();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void EnableNotify(Object sender, EventArgs e)
        {

        }

        private void ShowHideInfo(Object sender, EventArgs e)
        {
            try
            {
                // Toggles the panel, then picks the icon from the new state: orange when open,
                // white when closed.
                this.panelInfo.IsVisible = !this.panelInfo.IsVisible;
                this.imgInfoIcon.Source = this.panelInfo.IsVisible ? "icon_info_orange" : "icon_info_white";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// ClearSelection must run first because SetSelectionNews only highlights the news button
        /// and shows its panel. The NewsView is rebuilt on every tap.
        /// </summary>
        private void ShowNews(Object sender, EventArgs e)
        {
            try
            {
                this.ClearSelection();
                this.SetSelectionNews();
                
                this.BindViewNews();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void BindViewNews()
        {
            try
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.SafeBindViewNews();
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void SafeBindViewNews()
        {
            try
            {
                // Cleared first so repeated taps never stack more than one NewsView.
                this.panelNews.Children.Clear();

                NewsView view = new NewsView(this.Corsa);
                view.BindView();
                this.panelNews.Children.Add(view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Acts only for QuotaFissa or Complementare races; any other type ignores the tap and
        /// leaves the selection alone. Both cases highlight the same button but set different modes
        /// and carts: QuotaFissa with IppicaQF, or Complementare with IppicaSC.
        /// </summary>
        private void ShowQuotaFissa(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (this.Corsa?.TipoIppica == (Int32)Tipo.Corsa.QuotaFissa || this.Corsa?.TipoIppica == (Int32)Tipo.Corsa.Complementare)
                {
                    this.ClearSelection();
                    this.SetSelection(Tipo.Ippica.QuotaFissa);

                    if (this.Corsa?.TipoIppica == (Int32)Tipo.Corsa.QuotaFissa)
                    {
                        this.TipoModoIppica = Tipo.Ippica.QuotaFissa;
                        NavigatorService.SetTipoCarrello(Tipo.Carrello.IppicaQF);
                    }
                    else if (this.Corsa?.TipoIppica == (Int32)Tipo.Corsa.Complementare)
                    {
                        this.TipoModoIppica = Tipo.Ippica.Complementare;
                        NavigatorService.SetTipoCarrello(Tipo.Carrello.IppicaSC);
                    }

                    this.BindViewTipiScommesse();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowTotalizzatore(System.Object sender, System.EventArgs e)
        {
            try
            {
                // FlagTotalizzatore 1 replaces the race type, so for example a Complementare race
                // with the flag set passes the check below and gets the IppicaTOT cart. Without
                // the flag only Totalizzatore and QuotaFissa races are accepted.
                Int32? tipo = this.Corsa?.TipoIppica;

                if (this.Corsa?.FlagTotalizzatore == 1)
                {
                    tipo = (Int32)Tipo.Corsa.Totalizzatore;
                }

                if (tipo == (Int32)Tipo.Corsa.Totalizzatore || tipo == (Int32)Tipo.Corsa.QuotaFissa)
                {
                    this.ClearSelection();
                    this.SetSelection(Tipo.Ippica.Totalizzatore);
                    this.TipoModoIppica = Tipo.Ippica.Totalizzatore;
                    NavigatorService.SetTipoCarrello(Tipo.Carrello.IppicaTOT);

                    this.BindViewTipiScommesse();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Puts all three buttons back to DarkColor with light-gray borders and hides the empty,
        /// news and events panels. The casts throw if a resource key is missing or is not a Color.
        /// </summary>
        private void ClearSelection()
        {
            try
            {
                this.panelDataEmpty.IsVisible = false;
                this.panelNews.IsVisible = false;
                this.panelEventi.IsVisible = false;
                this.btnQuotaFissa.BackgroundColor = (Color)Application.Current.Resources[StyleResources.DarkColor];
                this.btnQuotaFissa.BorderColor = Color.LightGray;
                this.btnTotalizzatore.BackgroundColor = (Color)Application.Current.Resources[StyleResources.DarkColor];
                this.lblTotalizzatore.TextColor = Color.White;
                this.btnTotalizzatore.BorderColor = Color.LightGray;
                this.btnNews.BackgroundColor = (Color)Application.Current.Resources[StyleResources.DarkColor];
                this.btnNews.BorderColor = Color.LightGray;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void SetSelection(Tipo.Ippica tipoModoIppica)
        {
            try
            {
                // Totalizzatore gets a light-yellow background with evidence-coloured text; any
                // other mode highlights the QuotaFissa button instead.
                if (tipoModoIppica == Tipo.Ippica.Totalizzatore)
                {
                    this.btnTotalizzatore.BackgroundColor = (Color)Application.Current.Resources[StyleResources.LightYellowColor];
                    this.lblTotalizzatore.TextColor = (Color)Application.Current.Resources[StyleResources.EvidenceColor];
                    this.btnTotalizzatore.BorderColor = (Color)Application.Current.Resources[StyleResources.LightYellowColor];
                }
                else
                {
                    this.btnQuotaFissa.BackgroundColor = (Color)Application.Current.Resources[StyleResources.EvidenceColor];
                    this.btnQuotaFissa.BorderColor = (Color)Application.Current.Resources[StyleResources.EvidenceColor];
                }

                this.panelEventi.IsVisible = true;
                this.panelTipiScommesseContainer.IsVisible = true;
                this.panelTipiScommesse.IsVisible = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void SetSelectionNews()
        {
            try
            {
                // Shows the news panel and hides both bet-type panels, which SetSelection would
                // otherwise leave visible.
                this.btnNews.BackgroundColor = (Color)Application.Current.Resources[StyleResources.GrayColor];
                this.btnNews.BorderColor = (Color)Application.Current.Resources[StyleResources.GrayColor];

                this.panelNews.IsVisible = true;
                this.panelTipiScommesseContainer.IsVisible = false;
                this.panelTipiScommesse.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowInformazioni(Object sender, EventArgs e)
        {
            try
            {
                // The null-conditional chain gives an empty path segment for a null Corsa. For
                // example, CodiceRiunione 12 and ProgressivoCorsa 3 give
                // UrlLayoutMobile/ippica/12/3/0.
                String codiceRiunione = this.Corsa?.CodiceRiunione.ToString();
                String progressivoCorsa = this.Corsa?.ProgressivoCorsa.ToString();

                NavigatorService.OpenUrl($"{ParameterService.UrlLayoutMobile}/ippica/{codiceRiunione}/{progressivoCorsa}/0");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowPiPMode()
        {
            try
            {
                // On iOS PiP opens whatever the player's status; on other platforms only while the
                // player reports Playing.
                if (this.videoPlayer?.Status == VideoStatus.Playing || Device.RuntimePlatform == Device.iOS)
                {
                    NavigatorService.MainPage.ShowPiP(this.VideoStreaming);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The icon is chosen from the inverse of the current visibility before stopping, so
        /// closing a visible stream turns it grey. Also called with null arguments from
        /// ShowFullScreenStreaming.
        /// </summary>
        private void OnCloseVideoClicked(System.Object sender, System.EventArgs e)
        {
            try
            {
                Boolean showStreaming = !this.panelStreaming.IsVisible;
                this.imgStreaming.Source = showStreaming ? "icon_live_stream_orange" : "icon_live_stream_grey";
                
                this.StopStreaming();
                CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Portrait);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
