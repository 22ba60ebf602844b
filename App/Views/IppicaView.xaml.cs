/*
 * Hosts three child panels (an IppodromoView list, a CorsaView panel and a HomeIppicaView panel)
 * and a draggable radio button that streams audio through MediaManager. The constructor stores the
 * optional model, registers the instance as NavigatorService.ViewIppica, places the radio button
 * on a one-shot timer, then binds the panels on the main thread. Panel switching goes through the
 * private Select(home, corse, ippodromo), which sets tab colours and panel visibility and stops
 * any running video. ShowCorse and ShowHome both reach it. Radio state is held in RadioOn and the
 * imgRadio source, and the drag handler shares X0/Y0 between gesture phases.
 */
using App.Interfaces;
using App.Services;

using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;

using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Linq;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;
using System.Threading.Tasks;
using App.Views.Ippodromo;

using SharedLayer.Services;

using Xamarin.Essentials;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IppicaView : ContentView, IView
    {
        #region Properties

        /// <summary>
        /// Position of imgRadio captured when a pan starts. On iOS the running position is this
        /// plus the gesture's cumulative offset, and on completion Y0 (not the final Y) decides the
        /// top and bottom edge cases.
        /// </summary>
        private double X0;
        private double Y0;

        /// <summary>
        /// Must stay in step with imgRadio.Source: OpenRadio flips it, and StopRadio acts only
        /// while it is true.
        /// </summary>
        public bool RadioOn { get; set; }
        public IppodromoModel SelectedIppodromo { get; set; }


        #endregion


        #region Constructor

        /// <summary>
        /// A null ippodromo leaves SelectedIppodromo empty, which is the state in which Select()
        /// also resets the cart type and scrolls the list. InitView is async void, so the
        /// constructor returns before binding runs, and errors raised inside InitView are caught
        /// there, not here.
        /// </summary>
        public IppicaView(IppodromoModel ippodromo = null)
        {
            try
            {
                InitializeComponent();
                this.SelectedIppodromo = ippodromo;

                this.InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }


        /// <summary>
        /// Registration with NavigatorService comes first because the binding path ShowCorse →
        /// Select reads NavigatorService.ViewIppica to stop video.
        /// </summary>
        private async void InitView()
        {
            try
            {
                this.InitNavigator();
				// The timer callback returns false, so it fires only once after two seconds.
				// CheckRadio is posted to the main thread because it reads page size and moves a
				// control.
				Device.StartTimer(TimeSpan.FromSeconds(2), () =>
				{
					Device.BeginInvokeOnMainThread(() =>
					{
					    this.CheckRadio();
					});
					return false;
				});
                await this.BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void CheckRadio()
        {
            try
            {
                // Placement comes from the main page size. For example, a 400×800 page gives xPos
                // = 400 − 32 = 368 and yPos = 480, so the 64‑point icon sticks 32 points past the
                // right edge. The −90 rotation matches the rotation MovingRadio applies for the
                // right edge.
                double width = Application.Current.MainPage.Width;
                double height = Application.Current.MainPage.Height;

                int pixel1 = 64;
                int pixel2 = 64;

                double xPos = width - (pixel1 / 2);
                double yPos = height * 0.6;

                AbsoluteLayout.SetLayoutBounds(this.imgRadio, new Rectangle(xPos, yPos, pixel1, pixel2));
                this.imgRadio.IsVisible = true;
                this.imgRadio.RotateTo(-90, 250);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitNavigator()
        {
            try
            {
                // Static reference through which other code, and Select in this class, reaches
                // this instance.
                NavigatorService.ViewIppica = this;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Task.Run only posts the work to the main thread, and BeginInvokeOnMainThread does not
        /// wait, so the awaited task completes once the binding is queued, not when it has
        /// finished. The list is bound before the races panel because ShowCorse → Select looks for
        /// the IppodromoView to deselect it.
        /// </summary>
        public async Task BindView()
        {
            try
            {
                await Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.BindViewIppodromi();

                        this.BindViewCorse();
                    });
                }); 
                
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// If a CorsaView already exists it is rebound to SelectedIppodromo. Otherwise
        /// ShowCorse(null) creates it, which also sets SelectedIppodromo to null and highlights the
        /// Corse oggi tab.
        /// </summary>
        private void BindViewCorse()
        {
            try
            {
                // Cast throws InvalidCastException if the panel ever holds a child of another
                // type; the Clear-then-Add pattern in this class keeps each panel to a single
                // child of the expected type.
                var corsa = this.panelCorse.Children.Cast<CorsaView>().FirstOrDefault();
                if (corsa != null)
                {
                    corsa.Ippodromo = SelectedIppodromo;
                    corsa.BindView();

                    // attenzione all'onirico problema del refreh in iOS
                    if (panelHome.IsVisible && Device.RuntimePlatform == Device.iOS)
                    {
                        var view = this.panelHome.Children.Cast<HomeIppicaView>().FirstOrDefault();
                        if (view != null)
                            view.BindView();
                    }
                }
                else
                    ShowCorse(null);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The IppodromoView is created once with the current SelectedIppodromo. Later calls only
        /// rebind the existing view and do not pass the model again.
        /// </summary>
        private void BindViewIppodromi()
        {
            try
            {
                var ippodromo = this.panelIppodromi.Children.Cast<IppodromoView>().FirstOrDefault();
                if (ippodromo == null)
                {
                    ippodromo = new IppodromoView(SelectedIppodromo);

                    this.panelIppodromi.Children.Clear();
                    this.panelIppodromi.Children.Add(ippodromo);
                }
                else
                    ippodromo.BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// HomeIppicaView is built lazily on the first switch to home. Later switches just rebind
        /// it.
        /// </summary>
        private void BindViewHome()
        {
            try
            {
                var corsa = this.panelHome.Children.Cast<HomeIppicaView>().FirstOrDefault();
                if (corsa == null)
                {
                    corsa = new HomeIppicaView();

                    this.panelHome.Children.Clear();
                    this.panelHome.Children.Add(corsa);
                }
                else
                    corsa.BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion


        #region Method

        /// <summary>
        /// With no model selected, this also sets the cart type to IppicaQF and scrolls the list to
        /// its selected entry. With a model selected, only the navigator selection is updated.
        /// </summary>
        public void Select()
        {
            try
            {
                if (SelectedIppodromo == null)
                {
                    NavigatorService.Select("IPPICA");
                    NavigatorService.SetTipoCarrello(Tipo.Carrello.IppicaQF, false);

                    var ippodromo = this.panelIppodromi.Children.Cast<IppodromoView>().FirstOrDefault();
                    ippodromo?.ScrollSelected();
                }
                else
                {
                    NavigatorService.Select("IPPICA");
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void GoBack(object sender, EventArgs e)
        {
            try
            {
                // The back navigation runs through NavigatorService.AsyncExecute with the value
                // 25, not directly inside the event handler.
                NavigatorService.AsyncExecute(() =>
                {
                    NavigatorService.GoBack();

                }, 25);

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
        /// Refreshes only the children that already exist and creates nothing. The home panel is
        /// refreshed only while visible, whereas the list and races panels are refreshed regardless
        /// of visibility.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                var ippodromo = this.panelIppodromi.Children.Cast<IppodromoView>().FirstOrDefault();
                if (ippodromo != null)
                    ippodromo.UpdateView();

                if (this.panelHome.IsVisible)
                {
                    var corsa = this.panelHome.Children.Cast<HomeIppicaView>().FirstOrDefault();
                    if (corsa != null)
                        corsa.UpdateView();
                }


                var view = this.panelCorse.Children.Cast<CorsaView>().FirstOrDefault();
                if (view != null)
                    view.UpdateView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// A null model means the Corse oggi view. The single CorsaView is reused by assigning
        /// Ippodromo and rebinding, so switching models does not rebuild the panel. Each call ends
        /// by locking the device to portrait.
        /// </summary>
        public void ShowCorse(IppodromoModel ippodromo = null)
        {
            try
            {
                this.SelectedIppodromo = ippodromo;

                this.Select(false, true, ippodromo);

                var corsa = this.panelCorse.Children.Cast<CorsaView>().FirstOrDefault();
                if (corsa == null)
                {
                    corsa = new CorsaView(ippodromo);

                    this.panelCorse.Children.Clear();
                    this.panelCorse.Children.Add(corsa);
                }
                else
                {
                    corsa.Ippodromo = ippodromo;
                    corsa.BindView();
                }

                CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Portrait);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The central tab switch. For example, Select(false, true, model) greys both tabs, keeps
        /// the list selection, shows races, hides home and stops video. Select(true, false, null)
        /// makes home orange, deselects the list and binds the home panel.
        /// </summary>
        private void Select(bool home, bool corse, IppodromoModel ippodromo = null)
        {
            try
            {
                bool ippodromoNull = ippodromo == null;

                this.imgHome.Source = (home) ? "icon_in_evidenza_orange" : "icon_in_evidenza_grey";
                this.lblHome.TextColor = (home) ? (Color)Application.Current.Resources["EvidenceColor"] : Color.DarkGray;

                this.imgCorseOggi.Source = (corse && ippodromoNull) ? "icon_corse_oggi_orange" : "icon_corse_oggi_grey";
                this.lblCorseOggi.TextColor = (corse && ippodromoNull) ? (Color)Application.Current.Resources["EvidenceColor"] : Color.DarkGray;

                // && binds tighter than ||, so this reads as (corse && ippodromoNull) || home.
                // Showing races for a specific model keeps that model highlighted in the list.
                if (corse && ippodromoNull || home)
                {
                    var ippodromoView = this.panelIppodromi.Children.Cast<IppodromoView>().FirstOrDefault();
                    ippodromoView?.DeselectAll();
                }

                this.panelHome.IsVisible = home;
                this.panelCorse.IsVisible = corse;

                // Each switch away from home stops video via NavigatorService.ViewIppica, which
                // after InitNavigator is this same instance.
                if (home)
                    BindViewHome();
                else
                {
                    var viewIppica = NavigatorService.ViewIppica;
                    if (viewIppica != null)
                        viewIppica.ResetPanelVideo(); //Chiudo il canale in corso
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowCorseOggi(object sender, EventArgs e)
        {
            try
            {
                this.ShowCorse(null);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Reports the page visit before switching. Clearing SelectedIppodromo makes a later
        /// Select() take the no-model branch.
        /// </summary>
        private void ShowHome(object sender, EventArgs e)
        {
            try
            {
                 this.RegisterGalritecPageVisitReportEvent();
                
                this.SelectedIppodromo = null;

                this.Select(true, false, null);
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
                var screenName = "IppicaInevidenza";

                GalritecService.Shared.PageVisitReportEvent(screenName, string.Empty);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The icon changes before PlayRadio runs. PlayRadio is async void, so the icon shows the
        /// requested state, not confirmed playback, and any failure is handled inside PlayRadio.
        /// </summary>
        private void OpenRadio(object sender, EventArgs e)
        {
            try
            {
                this.RadioOn = !this.RadioOn;
                this.imgRadio.Source = (this.RadioOn) ? "icon_radio_on" : "icon_radio_off";

                PlayRadio(this.RadioOn);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Does nothing when the radio is already off, so it can be called repeatedly.
        /// </summary>
        public void StopRadio()
        {
            try
            {
                if (this.RadioOn)
                {
                    this.RadioOn = false;
                    this.imgRadio.Source = "icon_radio_off";

                    PlayRadio(false);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The play path calls Init every time because the stop path disposes the player. The
        /// stream item is built from the configured URL and then forced to a remote DASH source
        /// before Play.
        /// </summary>
        private async void PlayRadio(bool radioOn)
        {
            try
            {
                var url = ParameterService.UrlRadioIppica;

                //Ritorna un singleton, ma non viene chiamato il init (funzionalità aggiuntive)
                var player = MediaManager.CrossMediaManager.Current;
				player.Speed = 1;

				//Aziona o spegne il player
				if (radioOn && player != null)
                {
                    player.Init(); //Inizializzo lo store del player (dopo ogni Stop)

                    var mediaItem = await player.Extractor.CreateMediaItem(url);
                    mediaItem.MediaType = MediaManager.Library.MediaType.Dash;
                    mediaItem.MediaLocation = MediaManager.Library.MediaLocation.Remote;

                    await player.Play(mediaItem);
                }
                else
                {
                    await player.Stop();
                    player.Dispose(); //Rilascio il player
                    if (Device.RuntimePlatform == Device.iOS)
                        player.MediaPlayer?.Dispose(); //Ha ripetuto problemi con l'increasing dell'oggetto mediaplayer
                }

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Acts only when the last video subview recorded in NavigatorService is a VideoView. Any
        /// other value, including null, is ignored.
        /// </summary>
        public void ResetPanelVideo()
        {
            try
            {
                if (NavigatorService.LastSubViewIppicaVideo is Video.VideoView videoView)
                    videoView.StopVideo();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Screen size is converted from pixels to device-independent units by dividing by Density.
        /// While the gesture runs, Y is held one point inside the range from yMinMenu to yMaxMenu,
        /// and X is not limited.
        /// </summary>
        private void MovingRadio(object sender, PanUpdatedEventArgs e)
        {
            try
            {
                // Get Device Spaces in points
                var top = 0;
                var left = 0;
                var right = (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density);
                var bottom = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density;

                // Store the radio
                var radio = this.imgRadio;

                // ZONE FIX
                // Main Menu
                var yMinMenu = top;
                // Example: on a 1080×2340 display at density 3, right = 360 and bottom = 780. With
                // a 64‑point icon, yMaxMenu = 780 − 64 − 180 + 32 = 568.
                var yMaxMenu = bottom - radio.Height - (60 * DeviceDisplay.MainDisplayInfo.Density) + (radio.Height / 2);

                // Bounds Animation
                double xPos = 0, yPos = 0;
                var bounds = radio.Bounds;

                // GET X AND Y
                if (Device.RuntimePlatform == Device.Android)
                {
                    // Store X and Y 
                    xPos = bounds.X + e.TotalX;
                    // Android adds the gesture's cumulative offset to the current layout bounds,
                    // while iOS adds it to the start position stored in X0/Y0.
                    yPos = bounds.Y + e.TotalY;
                }
                else if (Device.RuntimePlatform == Device.iOS)
                {
                    // RECOVERY SITUATION FOR IOS
                    xPos = X0 + e.TotalX;
                    yPos = Y0 + e.TotalY;
                }

                // GET ACTION
                if (e.StatusType == GestureStatus.Started)
                {
                    // Restore rotation
                    if (radio.Rotation != 0)
                        radio.RotateTo(0, 1);

                    // STORE TOTAL X AND Y
                    X0 = bounds.X;
                    // On Started, xPos and yPos are computed but not used. This branch only resets
                    // the rotation and records the start position for later phases.
                    Y0 = bounds.Y;
                }
                else if (e.StatusType == GestureStatus.Running)
                {
                    // Construct distance
                    if (yPos <= yMinMenu) AbsoluteLayout.SetLayoutBounds(radio, new Rectangle(xPos, yMinMenu + 1, bounds.Width, bounds.Height));
                    else if (yPos >= yMaxMenu) AbsoluteLayout.SetLayoutBounds(radio, new Rectangle(xPos, yMaxMenu - 1, bounds.Width, bounds.Height));
                    else AbsoluteLayout.SetLayoutBounds(radio, new Rectangle(xPos, yPos, bounds.Width, bounds.Height));
                }
                else if (e.StatusType == GestureStatus.Completed)
                {
                    // ZONE FIX
                    if (bounds.X < left)
                    {
                        // On completion, at most one edge is chosen, checked in the order left,
                        // right, top, bottom. Left and right use the final bounds.X, while top and
                        // bottom use Y0 from the gesture start. Each rotation runs once, 500 ms
                        // later, because the callback returns false.
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            // Rotate view
                            this.imgRadio.RotateTo(90, 250);

                            return false;
                        });
                    }
                    // Right
                    else if (bounds.X > right - this.imgRadio.Width)
                    {
                        // Example: with right = 360 and a 64‑wide icon, any bounds.X above 296
                        // counts as the right edge and turns the icon to −90, the same as its
                        // initial placement.
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            // Rotate view
                            this.imgRadio.RotateTo(-90, 250);

                            return false;
                        });
                    }
                    // Top
                    else if (Y0 < yMinMenu)
                    {
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            // Rotate view
                            this.imgRadio.RotateTo(180, 250);

                            return false;
                        });
                    }
                    // Bottom
                    else if (Y0 > yMaxMenu)
                    {
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            // Rotate view
                            this.imgRadio.RotateTo(0, 250);

                            return false;
                        });
                    }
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
