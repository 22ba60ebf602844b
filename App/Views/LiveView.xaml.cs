/*
 * Drives the live-betting screen. It hosts a sports list, a dropdown of switch groups, a country
 * filter, an events list and filter and settings panels, each kept as the first child of a named
 * XAML panel and found again by casting that panel's Children. Building the view registers it and
 * its events container with the static NavigatorService, then binds the filter icon and the sports
 * list on the main thread. BindViewAvvenimenti and BindViewAvvenimentiByNazioni rebuild the group
 * dropdown first, so later steps read the newly selected group. Filter choices are copied from the
 * filter view's models into NavigatorService.FiltriLive, and the option under the "FILTRO STREAM"
 * title is handled apart from the others.
 */
using App.Interfaces;
using App.Services;
using App.Views.AvvenimentoLive;
using App.Views.Filtro;
using App.Views.GruppoSwitchLive;
using App.Views.SportLive;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LiveView : ContentView, IView
    {
		#region Init

		/// <summary>
		/// InitializeComponent has to run before InitView, because InitView and everything after it
		/// reads named XAML elements such as panelAvvenimenti and panelSports. Any exception is
		/// passed to App.ManageException instead of leaving the constructor.
		/// </summary>
		public LiveView()
        {
            try
            {
                InitializeComponent();

                this.InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// This is async void because a constructor cannot await. The navigator is registered
        /// before binding, so NavigatorService already holds this view and its events panel by the
        /// time child views are created. Exceptions raised after the await are still caught here.
        /// </summary>
        private async void InitView()
        {
            try
            {
                this.InitNavigator();

                await this.BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Both values are static NavigatorService properties, so each new LiveView replaces the
        /// references left by the previous one.
        /// </summary>
        private void InitNavigator()
        {
            try
            {
                NavigatorService.ViewLive = this;
                NavigatorService.ViewAvvenimentiLiveContainer = this.panelAvvenimenti;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

		#endregion


		#region IView

		/// <summary>
		/// Task.Run only queues the work onto the main thread with BeginInvokeOnMainThread. The
		/// awaited task therefore completes once the callback is queued, not when the filter icon
		/// and the sports list have finished binding.
		/// </summary>
		public async Task BindView()
        {
            try
            {
                await Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.BindViewFiltro();
                        this.BindViewSports();
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Works like a radio group: every other item is deselected, then the chosen one is
        /// selected and reported to NavigatorService with the current sport, and the dropdown is
        /// collapsed. If the group view is missing or has no items, nothing changes, including
        /// itemSelected.
        /// </summary>
        internal void SelectGruppoSwitchLive(GruppoSwitchLiveItem itemSelected)
        {
            try
            {
                IList<GruppoSwitchLiveItem> items = this.panelGruppiSwitchLive.Children?.Cast<GruppoSwitchLiveView>()?.FirstOrDefault()?.Items;
                if(items?.Count >= 1)
                {
                    foreach (GruppoSwitchLiveItem item in items)
                    {
                        if (item != itemSelected) item.Selected = false;
                    }

                    itemSelected.Selected = true;

                    NavigatorService.SetGruppoSwitchLiveSelected(this.GetSport(), itemSelected);

                    this.ShowHideGruppiSwitchLive(false);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Shows the orange filter icon while the FiltroLiveView is Active and the white one
        /// otherwise. With no filter view yet, the icon stays as it is.
        /// </summary>
        public void BindViewFiltro()
        {
            try
            {
                FiltroLiveView view = this.panelFiltriView.Children?.Cast<FiltroLiveView>()?.FirstOrDefault();
                if (view != null)
                {
                    bool active = view.Active;
                    this.imgFilter.Source = active ? "icon_filter_orange" : "icon_filter_white";
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The first call replaces the panel contents with a new SportLiveView. Later calls rebind
        /// the existing view instead of creating another, so its state, such as the selected sport,
        /// is kept.
        /// </summary>
        private void BindViewSports()
        {
            try
            {
                SportLiveView view = this.panelSports.Children?.Cast<SportLiveView>()?.FirstOrDefault();
                if(view == null)
                {
                    view = new SportLiveView();
                    this.panelSports.Children.Clear();
                    this.panelSports.Children.Add(view);
                }
                else
                {
                    view.BindView();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The current sport is whatever the SportLiveView exposes as Sport. The result is null
        /// when there is no sports view or when the lookup throws.
        /// </summary>
        private SportModel GetSport()
        {
            try
            {
                return this.panelSports?.Children?.Cast<SportLiveView>()?.FirstOrDefault()?.Sport;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// This is async void, so the filter handlers that call it continue without waiting. The
        /// group list is rebuilt before the header and the country filter are bound, so both read
        /// the group selection of the rebuilt list.
        /// </summary>
        public async void BindViewAvvenimenti(bool force = false,[CallerMemberName] string callerName = "")
        {
            try
            {
                await this.BindViewGruppiSwitchLive();
                this.BindViewGruppiSwitchLiveHeader();
                await this.BindViewFiltriNazioniLive();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Same first two steps as BindViewAvvenimenti, but it ends by binding the events view and
        /// passes force on to it. It returns a Task, so callers can await the group rebuild.
        /// </summary>
        public async Task BindViewAvvenimentiByNazioni(bool force = false, [CallerMemberName] string callerName = "")
        {
            try
            {
                await this.BindViewGruppiSwitchLive();
                this.BindViewGruppiSwitchLiveHeader();
                this.BindViewAvvenimentiLive(force);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Deselects every option of every filter except the one titled "FILTRO STREAM", so the
        /// streaming choice survives a reset. The full list, or null when there is no filter view,
        /// is then stored in NavigatorService.FiltriLive.
        /// </summary>
        public void ClearFiltriLive()
        {
            try
            {
                IList<FiltroLiveModel> itemsFiltro = this.GetFiltriLive();

                // For example, with filters titled "NAZIONE" and "FILTRO STREAM", only the options
                // of "NAZIONE" are cleared.
                List<FiltroLiveModel> items = itemsFiltro?.Where(q => q.Titolo != "FILTRO STREAM")?.ToList();
                if (items?.Count >= 1)
                {
                    foreach (FiltroLiveModel item in items)
                    {
                        IList<FiltroOpzioneModel> opzioni = item.Opzioni;
                        if (opzioni?.Count >= 1)
                        {
                            foreach (FiltroOpzioneModel opzione in opzioni)
                            {
                                opzione.Selected = false;
                            }
                        }
                    }
                }

                NavigatorService.FiltriLive = itemsFiltro;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion


        #region GruppiSwitchLive

        /// <summary>
        /// The group view is always recreated for the current sport rather than reused, so stale
        /// groups from another sport cannot remain.
        /// </summary>
        public async Task BindViewGruppiSwitchLive()
        {
            try
            {
                this.panelGruppiSwitchLive.Children.Clear();

                SportModel sport = this.GetSport();
                GruppoSwitchLiveView view = new GruppoSwitchLiveView(sport);
                this.panelGruppiSwitchLive.Children.Add(view);
                await view.BindView();

                // Each item is given a fixed 55 units of height, so 4 items give 220. With no
                // items, or a null Items list, the height is 0 and the dropdown takes no space.
                int height = (view.Items?.Count ?? 0) * 55;
                view.HeightRequest = height;
                view.MinimumHeightRequest = height;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The header is shown only when there is at least one group item. Its label shows the
        /// Descrizione of the first selected item, or null when nothing is selected.
        /// </summary>
        public void BindViewGruppiSwitchLiveHeader()
        {
            try
            {
                GruppoSwitchLiveView view = this.panelGruppiSwitchLive.Children?.Cast<GruppoSwitchLiveView>()?.FirstOrDefault();
                if (view != null)
                {
                    bool visibility = view.Items?.Count >= 1;
                    panelHeaderGruppiSwitchLive.IsVisible = visibility;
                    if (visibility)
                    {
                        string selectedGruppoSwitchLive = view.Items?.Where(q => q.Selected)?.FirstOrDefault()?.Model?.Descrizione;
                        this.lblHeaderGruppoSwitchLive.Text = selectedGruppoSwitchLive;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Picks the default drill-down: the first GruppoManifestazione whose Codice is not 0, then
        /// the first Manifestazione in it whose Codice is not 0, then the first bet group and its
        /// first bet type with no code check. An existing AvvenimentoLiveView is updated through
        /// its properties and rebound; otherwise a new one is created. Nothing happens while there
        /// is no sport.
        /// </summary>
        public void BindViewAvvenimentiLive(bool force = false)
        {
            try
            {
                SportModel sport = this.GetSport();
                if (sport != null)
                {
                    GruppoSwitchLiveModel gruppo = this.GetGruppoSwitchLive();
                    GruppoManifestazioneModel gruppoManifestazione = sport?.GruppoManifestaziones?.Where(q => q.Codice != 0)?.FirstOrDefault();
                    ManifestazioneModel manifestazione = gruppoManifestazione?.Manifestaziones?.Where(q => q.Codice != 0)?.FirstOrDefault();
                    GruppoTipoScommessaModel gruppoTipoScommessa = manifestazione?.GruppoTipoScommessas?.FirstOrDefault();
                    TipoScommessaModel tipoScommessa = gruppoTipoScommessa?.TipoScommessas?.FirstOrDefault();

                    AvvenimentoLiveView view = this.panelAvvenimenti.Children?.Cast<AvvenimentoLiveView>()?.FirstOrDefault();
                    if (view == null)
                    {
                        view = new AvvenimentoLiveView(sport, gruppo, gruppoManifestazione, manifestazione, gruppoTipoScommessa, tipoScommessa, nameof(BindViewAvvenimentiLive));
                        view.VerticalOptions = LayoutOptions.FillAndExpand;
                        this.panelAvvenimenti.Children.Clear();
                        this.panelAvvenimenti.Children.Add(view);
                    }
                    else
                    {
                        view.Sport = sport;
                        view.GruppoSwitchLive = gruppo;
                        view.GruppoManifestazione = gruppoManifestazione;
                        view.Manifestazione = manifestazione;
                        view.GruppoTipoScommessa = gruppoTipoScommessa;
                        view.TipoScommessa = tipoScommessa;
                        view.BindView();
                    }

                    // The filter button appears only for sport codes 1, 2 and 3. For example, code
                    // 4 hides the button and also closes the filter panel and its overlay.
                    bool visible = sport?.Codice == 1
                                || sport?.Codice == 2
                                || sport?.Codice == 3;
                    ShowHideFilter(visible, force);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Returns the Model of the first selected group item. It returns null when there are no
        /// items, when none is selected, or when the lookup throws.
        /// </summary>
        private GruppoSwitchLiveModel GetGruppoSwitchLive()
        {
            try
            {
                IList<GruppoSwitchLiveItem> items = this.panelGruppiSwitchLive.Children?.Cast<GruppoSwitchLiveView>()?.FirstOrDefault()?.Items;
                if (items != null && items.Count >= 1)
                {
                    return items?.FirstOrDefault(q => q.Selected)?.Model;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Marks the "LIVE" section as selected in NavigatorService, sets the cart type to Reale
        /// with a second argument of false, then scrolls the sports list to its selected entry.
        /// </summary>
        public void Select()
        {
            try
            {
                NavigatorService.Select("LIVE");

                NavigatorService.SetTipoCarrello(Tipo.Carrello.Reale, false);

                panelSports?.Children?.Cast<SportLiveView>()?.FirstOrDefault()?.ScrollSelected();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion


        #region Filtro

        /// <summary>
        /// Does not call NavigatorService.GoBack directly. It hands the call to
        /// NavigatorService.AsyncExecute with an argument of 25.
        /// </summary>
        private void GoBack(object sender, EventArgs e)
        {
            try
            {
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

        /// <summary>
        /// The overlay and the filter panel are toggled together. When the panel opens, the setup
        /// panel is closed so only one of the two is shown, and the filters are rebound before use.
        /// </summary>
        private void ShowHideFilters(object sender, EventArgs e)
        {
            try
            {
                bool visibility = !panelFiltriLive.IsVisible;
                this.panelFiltriOpacity.IsVisible = visibility;
                this.panelFiltriLive.IsVisible = visibility;
                this.panelFiltriLive.ForceLayout();

                if (visibility)
                {
                    this.panelSetupLive.IsVisible = false;
                    this.BindViewFiltriLive();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the filter view when force is set, when no filters are stored, or when none of
        /// the stored filters has a CodiceDisciplina matching the current sport's Codice. For
        /// example, stored filters for discipline 1 with sport 2 now selected cause a rebuild.
        /// </summary>
        private void BindViewFiltriLive(bool force = false)
        {
            try
            {
                SportModel sport = this.GetSport();
                IList<FiltroLiveModel> filtri = NavigatorService.FiltriLive;
                if (!force)
                {
                    force = filtri?.FirstOrDefault(f => f.CodiceDisciplina == sport?.Codice) == null;
                }

                if (filtri == null || force)
                {
                    FiltroLiveView view = new FiltroLiveView(sport);
                    this.panelFiltriView.Children.Clear();
                    this.panelFiltriView.Children.Add(view);
                    // The streaming choice is read from the old list before the new view replaces
                    // it, then copied onto the new list, so it carries over when switching sports.
                    bool selected = this.GetFiltroLiveStreamingOpzione(filtri);
                    filtri = this.GetFiltriLive();
                    this.SetFiltroLiveStreamingOpzione(filtri, selected);
                    NavigatorService.FiltriLive = filtri;
                }

                // Runs even when no rebuild happened, so the filter icon always follows the
                // current view's Active state.
                this.BindViewFiltro();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion


        #region Setup

        /// <summary>
        /// Mirrors ShowHideFilters: opening the setup panel closes the filter panel, and the
        /// overlay follows the setup panel's visibility.
        /// </summary>
        private void ShowHideSetup(object sender, EventArgs e)
        {
            try
            {
                bool visibility = !panelSetupLive.IsVisible;
                this.panelFiltriOpacity.IsVisible = visibility;
                this.panelSetupLive.IsVisible = visibility;

                if (visibility)
                {
                    panelFiltriLive.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Applying the settings only closes the panel and the overlay. The switch values stay as
        /// the user left them.
        /// </summary>
        private void SetImpostazioniLive(object sender, EventArgs e)
        {
            try
            {
                this.panelFiltriOpacity.IsVisible = false;
                this.panelSetupLive.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Turns off the four display switches, then closes the setup panel and the overlay.
        /// </summary>
        private void ResetImpostazioniLive(object sender, EventArgs e)
        {
            try
            {
                chkData.IsToggled = false;
                chkNazione.IsToggled = false;
                chkQuoteEvento.IsToggled = false;
                chkRisultatiEvento.IsToggled = false;

                this.panelSetupLive.IsVisible = false;
                this.panelFiltriOpacity.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Reads the current choices from the filter view and stores them in NavigatorService
        /// before rebinding the events, so the rebinding can read them. The events rebind is not
        /// awaited, so the panels close and the trace event is sent while it may still be running.
        /// </summary>
        private void SetFiltriLive(object sender, EventArgs e)
        {
            try
            {
                IList<FiltroLiveModel> filtri = this.GetFiltriLive();
                NavigatorService.FiltriLive = filtri;

                this.BindViewAvvenimenti(callerName: nameof(SetFiltriLive));
                this.BindViewFiltro();

                this.panelFiltriLive.IsVisible = false;
                this.panelFiltriOpacity.IsVisible = false;

                SportModel sport = this.GetSport();
                TraceEventDispatcher.Instance.FilterTraceEventAsync("Live", "live", sport, filtri);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Projects each filter item to its Model. The result is null when there is no filter view
        /// or when its Items list is null.
        /// </summary>
        private IList<FiltroLiveModel> GetFiltriLive()
        {
            try
            {
                FiltroLiveView view = this.panelFiltriView.Children?.Cast<FiltroLiveView>()?.FirstOrDefault();
                if(view != null)
                {
                    return view.Items?.Select(q => q.Model)?.ToList();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Clears the non-stream options, rebinds the events and the icon, then marks the filter
        /// view inactive and closes the filter panel and the overlay.
        /// </summary>
        private void ResetFiltriLive(object sender, EventArgs e)
        {
            try
            {
                this.ClearFiltriLive();

                this.BindViewAvvenimenti(callerName: nameof(ResetFiltriLive));
                this.BindViewFiltro();

                FiltroLiveView view = this.panelFiltriView.Children?.Cast<FiltroLiveView>()?.FirstOrDefault();
                if (view != null)
                {
                    view.Active = false;
                }

                this.panelFiltriLive.IsVisible = false;
                this.panelFiltriOpacity.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion


        #region IView

        public void ResetView()
        {

        }

        /// <summary>
        /// Forwards the refresh to the sports view and the events view, skipping either one when it
        /// is not present.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                panelSports?.Children?.Cast<SportLiveView>()?.FirstOrDefault()?.UpdateView();
                panelAvvenimenti?.Children?.Cast<AvvenimentoLiveView>()?.FirstOrDefault()?.UpdateView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion


        #region Filtro stream

        /// <summary>
        /// When visible is true, the filter button is shown and the filters are bound with force
        /// passed through. Otherwise the button, the overlay and the filter panel are all hidden.
        /// </summary>
        public void ShowHideFilter(bool visible, bool force = false)
        {
            try
            {
                btnFilter.IsVisible = visible;
                if (visible)
                {
                    this.BindViewFiltriLive(force);
                }
                else
                {
                    this.panelFiltriOpacity.IsVisible = false;
                    this.panelFiltriLive.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Reads the streaming option from the filter view's current models, inverts it and writes
        /// it back. It stores the list, swaps the stream icon and rebinds the events. A trace event
        /// is sent only when streaming is turned on, not when it is turned off.
        /// </summary>
        private void SetFiltroLiveStreaming(object sender, EventArgs e)
        {
            try
            {
                IList<FiltroLiveModel> filtriLive = this.GetFiltriLive();

                bool selected = this.GetFiltroLiveStreamingOpzione(filtriLive);
                selected = !selected;
                this.SetFiltroLiveStreamingOpzione(filtriLive, selected);

                NavigatorService.FiltriLive = filtriLive;

                this.imgStreaming.Source = selected ? "icon_live_stream_orange" : "icon_live_stream_white";

                this.BindViewAvvenimenti(callerName: nameof(SetFiltroLiveStreaming));
                this.BindViewFiltro();

                if (selected)
                {
                    SportModel sport = this.GetSport();
                    TraceEventDispatcher.Instance.StreamingFilterTraceEventAsync("Live", "live", sport, "streaming", "true");
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The streaming state is held only in the first option of the filter titled "FILTRO
        /// STREAM". When that filter or option is missing, nothing is written.
        /// </summary>
        private void SetFiltroLiveStreamingOpzione(IList<FiltroLiveModel> filtriLive, bool selected)
        {
            try
            {
                FiltroLiveModel filtro = filtriLive?.FirstOrDefault(q => q.Titolo == "FILTRO STREAM");
                if (filtro != null)
                {
                    FiltroOpzioneModel opzione = filtro?.Opzioni?.FirstOrDefault();
                    if (opzione != null)
                    {
                        opzione.Selected = selected;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Returns false when the list, the "FILTRO STREAM" filter or its first option is missing,
        /// or when the lookup throws.
        /// </summary>
        public Boolean GetFiltroLiveStreamingOpzione(IList<FiltroLiveModel> filtriLive)
        {
            try
            {
                FiltroLiveModel filtro = filtriLive?.FirstOrDefault(q => q.Titolo == "FILTRO STREAM");
                if (filtro != null)
                {
                    FiltroOpzioneModel opzione = filtro?.Opzioni?.FirstOrDefault();
                    if(opzione != null)
                    {
                        return opzione.Selected;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        #endregion


        #region GruppiSwitchLive

        /// <summary>
        /// Inverts the current visibility of the group container and applies it through the
        /// overload below, so the arrow icon and the header corners stay in step.
        /// </summary>
        private void ShowHideGruppiSwitchLive(object sender, EventArgs e)
        {
            try
            {
                bool visibility = !panelContainerGruppiSwitchLive.IsVisible;
                this.ShowHideGruppiSwitchLive(visibility);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// When the dropdown is open, the header uses the up arrow and all corner radii are 0. When
        /// it is closed, it uses the down arrow and Thickness(0, 0, 10, 10).
        /// </summary>
        public void ShowHideGruppiSwitchLive(bool visible)
        {
            try
            {
                this.imgHeaderGruppoSwitchLive.Source = visible ? "freccia_up_orange" : "freccia_down_orange";
                panelHeaderGruppiSwitchLive.CornerRadius = visible ? new Thickness(0, 0, 0, 0) : new Thickness(0, 0, 10, 10);
                this.panelContainerGruppiSwitchLive.IsVisible = visible;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion


        #region BindViewFiltriNazioniLive

        /// <summary>
        /// The country filter view is recreated when it is missing, has no sport, or belongs to a
        /// sport with a different Codice. Otherwise it is kept. Either way it is then rebound and
        /// awaited. The current group is passed only when a new view is created.
        /// </summary>
        public async Task BindViewFiltriNazioniLive()
        {
            try
            {
                SportModel sport = this.GetSport();
                GruppoSwitchLiveModel gruppo = this.GetGruppoSwitchLive();
                IList<FiltroLiveModel> filtri = NavigatorService.FiltriLive;

                FiltroNazioniLiveView view = panelFiltriNazioniLive.Children?.Cast<FiltroNazioniLiveView>()?.FirstOrDefault();
                if (view == null || view.Sport == null || view.Sport.Codice != sport.Codice)
                {
                    view = new FiltroNazioniLiveView(sport, gruppo);
                    panelFiltriNazioniLive.Children.Clear();
                    panelFiltriNazioniLive.Children.Add(view);
                }
                await view.BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
    }
}
