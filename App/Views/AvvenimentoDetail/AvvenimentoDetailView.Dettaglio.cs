using App.Controls.VideoPlayer;
using App.Models;
using App.Services;
using App.ViewModels;
using App.Views.GruppoTipoScommessa;
using App.Views.TabGruppoTipoScommessa;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;
using SharedLayer.BusinessLogic;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace App.Views.AvvenimentoDetail
{
    /// <summary>
    /// The markets of one event (prematch, live or virtual): the tabs and groups of bet types
    /// (GruppoTipoScommessaView in detail mode calls ShowDettaglioAvvenimento with the chosen
    /// group), the bet types with their odds, the scorers on the Marcatori tab, and the user's
    /// open tickets on this event.
    /// </summary>
    public partial class AvvenimentoDetailView
    {
        #region Properties

        public SportModel Sport { get; set; }
        /// <summary>
        /// The sport the markets are asked for: an aggregator sport (scorer lists, 2xxx) stands
        /// for the discipline it gathers.
        /// </summary>
        public SportModel SportClone
        {
            get
            {
                if (Sport == null || !Sport.Aggregatore)
                    return Sport;
                return new SportModel
                {
                    Codice = Sport.CodiceDisciplinaRiferimento,
                    DescrizioneDisciplina = Sport.DescrizioneDisciplina,
                    DescrizioneProgramma = Sport.DescrizioneProgramma,
                    Sigla = Sport.Sigla,
                    FlagLista = Sport.FlagLista
                };
            }
        }
        public GruppoManifestazioneModel GruppoManifestazione { get; set; }
        public ManifestazioneModel Manifestazione { get; set; }
        public AvvenimentoModel Avvenimento { get; set; }
        public GruppoTipoScommessaModel GruppoTipoScommessa { get; set; }
        public bool Live { get; set; }
        public bool Virtual { get; set; }

        public AvvenimentoDetailViewModel ViewModel { get; set; }
        public TabGruppoTipoScommessaView TabGruppoTipoScommessaView { get; set; }
        public GruppoTipoScommessaView GruppoTipoScommessaView { get; set; }

        /// <summary>
        /// The open tickets of the user that hold a selection of this event.
        /// </summary>
        public ObservableCollection<MovimentoItemModel> Movimenti { get; } = new ObservableCollection<MovimentoItemModel>();
        public bool TicketLiveSectionVisible { get; set; }
        public bool TicketPrematchSectionVisible { get; set; }
        public bool TimerCountChatNotify { get; set; }

        public MarcatoreItemModel SelectedMarcatore { get; set; }
        public ObservableCollection<MarcatoreItemModel> MarcatoriItemsSource { get; set; }

        /// <summary>
        /// The rows of the bet types of the chosen group.
        /// </summary>
        public ObservableCollection<DataItemModel> ItemsSource => listTipiScommesse?.ItemsSource as ObservableCollection<DataItemModel>;
        /// <summary>
        /// The scorer bets of the team chosen on the Marcatori tab.
        /// </summary>
        public ObservableCollection<DataItemModel> ItemsSourceMarcatore => listEventiMarcatore?.ItemsSource as ObservableCollection<DataItemModel>;

        #endregion

        #region Constructors

        public AvvenimentoDetailView()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public AvvenimentoDetailView(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, AvvenimentoModel avvenimento, GruppoTipoScommessaModel gruppoTipoScommessa, bool live, bool _virtual)
        {
            try
            {
                InitializeComponent();

                Sport = sport;
                GruppoManifestazione = gruppoManifestazione;
                Manifestazione = manifestazione;
                Avvenimento = avvenimento;
                GruppoTipoScommessa = gruppoTipoScommessa;
                Live = live;
                Virtual = _virtual;

                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Init

        /// <summary>
        /// The view registers itself before the groups strip is built: the strip, once loaded,
        /// calls back NavigatorService.ViewDettaglioAvvenimento.
        /// </summary>
        private async void InitView()
        {
            try
            {
                ViewModel = new AvvenimentoDetailViewModel();
                NavigatorService.ViewDettaglioAvvenimento = this;
                InitLayout();
                await BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitLayout()
        {
            try
            {
                var tipoCarrello = Virtual ? Tipo.Carrello.Virtuale : Tipo.Carrello.Reale;
                listTipiScommesse.HasUnevenRows = true;
                listTipiScommesse.SeparatorVisibility = SeparatorVisibility.None;
                listTipiScommesse.SelectionMode = ListViewSelectionMode.None;
                listTipiScommesse.ItemTemplate = new ItemTemplateEventoSelector(Manifestazione, this, tipoCarrello, false);
                listEventiMarcatore.ItemTemplate = new ItemTemplateEventoSelector(Manifestazione, this, tipoCarrello, false);
                listMarcatori.HasUnevenRows = true;
                listMarcatori.ItemTemplate = CreateMarcatoreItemTemplate();
                listMovimenti.ItemTemplate = CreateMovimentoItemTemplate();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Bind

        public async Task BindView()
        {
            try
            {
                BindViewHeader();
                await BindViewGruppiTipiScommesse();

                if (Live)
                    BindViewHeaderTicketLive(true);
                else
                    BindViewHeaderTicketPrematch(true);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void BindViewHeader()
        {
            try
            {
                lblAvvenimento.Text = Avvenimento?.Descrizione;
                lblManifestazione.Text = Manifestazione?.Descrizione ?? Avvenimento?.DescrizioneManifestazione;
                lblData.Text = Avvenimento != null ? Avvenimento.Data.ToString("dd/MM HH:mm") : string.Empty;
                ticketLiveStack.IsVisible = false;
                ticketPrematchStack.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The tabs (prematch events only) and the groups of bet types of the event; the groups
        /// strip selects its first group and shows it through ShowDettaglioAvvenimento.
        /// </summary>
        private async Task BindViewGruppiTipiScommesse()
        {
            try
            {
                panelTabGruppiTipiScommesseContainer.Children.Clear();
                TabGruppoTipoScommessaView = null;
                if (!Live && !Virtual)
                {
                    var tabGruppoTipoScommessaView = new TabGruppoTipoScommessaView(Sport, GruppoManifestazione, Manifestazione, Avvenimento) { Detail = true };
                    panelTabGruppiTipiScommesseContainer.Children.Add(tabGruppoTipoScommessaView);
                    TabGruppoTipoScommessaView = tabGruppoTipoScommessaView;
                    await tabGruppoTipoScommessaView.InitView();
                }

                var gruppoTipoScommessaView = new GruppoTipoScommessaView(Sport, GruppoManifestazione, Manifestazione, Avvenimento, true, Live, Virtual);
                panelGruppiTipiScommesseContainer.Children.Clear();
                panelGruppiTipiScommesseContainer.Children.Add(gruppoTipoScommessaView);
                GruppoTipoScommessaView = gruppoTipoScommessaView;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Shows the markets of one group of bet types; on the Marcatori tab of a prematch event,
        /// its scorers.
        /// </summary>
        public async void ShowDettaglioAvvenimento(GruppoTipoScommessaModel model)
        {
            try
            {
                GruppoTipoScommessa = model;

                // A group chosen closes the tickets section and shows the bet types again; the
                // scorers panel then takes their place on the Marcatori tab.
                TicketLiveSectionVisible = false;
                TicketPrematchSectionVisible = false;
                if (Live)
                    UpdateTicketPanelsVisibility();
                else
                    UpdateTicketPrematchPanelsVisibility();

                if (NavigatorService.TabGruppiTipiScommesse == TipoTabGruppiTipiScommesse.Marcatori && !Live && !Virtual)
                    await BindViewMarcatori();
                else
                    await BindViewTipiScommesse();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async Task BindViewTipiScommesse()
        {
            try
            {
                NavigatorService.ShowWaiting(false);
                panelTipiScommesseMarcatore.IsVisible = false;
                panelTipiScommesse.IsVisible = true;

                await ViewModel.Load(SportClone, GruppoManifestazione, Manifestazione, GruppoTipoScommessa, Avvenimento, Live, Virtual);

                var itemsSource = new ObservableCollection<DataItemModel>(ViewModel.Models ?? new List<DataItemModel>());
                await NavigatorService.CheckExistScommessa(itemsSource);
                listTipiScommesse.ItemsSource = itemsSource;
                if (Live)
                    await StartSignalR(itemsSource);
                BindViewEmptyData();
                NavigatorService.HideWaiting(true);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The empty message shows when the panel on screen (bet types, or scorers) has no rows.
        /// </summary>
        private void BindViewEmptyData()
        {
            try
            {
                bool empty;
                if (panelTipiScommesseMarcatore.IsVisible)
                    empty = !(ViewModel?.SquadreModels?.Count >= 1);
                else
                    empty = !(ItemsSource?.Count >= 1);
                panelDataEmpty.IsVisible = empty;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The scorer bets of the chosen team; the chosen row is marked.
        /// </summary>
        private async Task UpdateMarcatoreSelected(MarcatoreItemModel marcatore)
        {
            try
            {
                if (marcatore == null)
                    return;

                ExpanderMarcatore.IsExpanded = false;
                if (ExpanderMarcatore.Header is Label header)
                    header.Text = string.IsNullOrEmpty(marcatore.Name) ? "MARCATORI" : marcatore.Name.ToUpper();

                NavigatorService.ShowWaiting(false);
                await ViewModel.LoadAvvenimentiMarcatore(SportClone, GruppoManifestazione, Manifestazione, GruppoTipoScommessa, Avvenimento,
                    marcatore.SquadraExtraInfo, null, null);
                var itemsSource = new ObservableCollection<DataItemModel>(ViewModel.ModelsMarcatore ?? new List<DataItemModel>());
                await NavigatorService.CheckExistScommessa(itemsSource);
                listEventiMarcatore.ItemsSource = itemsSource;
                NavigatorService.HideWaiting(true);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Live

        /// <summary>
        /// The live odds engine, which NavigatorService keeps running while the detail is shown:
        /// the odds of a live event follow the feed.
        /// </summary>
        private SignalRService SignalRService { get; set; }

        private async Task StartSignalR(ObservableCollection<DataItemModel> itemsSource)
        {
            try
            {
                if (SignalRService == null)
                {
                    SignalRService = new SignalRService();
                    SignalRService.UpdatedEvento += UpdatedEvento;
                }
                if (!SignalRService.IsConnected())
                    await SignalRService.Start();
                SignalRService.RegisterEventi(SignalRService.ConnectionId, NavigatorService.GetEventiItems(itemsSource)?.Select(q => q.Id).ToList());
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void UpdatedEvento(string eventoId, SharedLayer.Models.DataSignalRModel.EventoSignalR eventoSignalR)
        {
            try
            {
                if (ItemsSource != null)
                    SignalRService.UpdateEventoItem(eventoSignalR, ItemsSource);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Streaming

        /// <summary>
        /// Plays the event's stream (video, else the live stream the server gives for this event)
        /// in the panel, HLS first as the race detail does; an event without a stream shows none.
        /// </summary>
        public async Task ShowStreaming(VideoStreamingModel video)
        {
            try
            {
                video ??= (await new DataService().GetVideoStreamingLive())?.FirstOrDefault(q => q.Channel == Avvenimento?.Id);
                var uri = video?.VideoHLS ?? video?.VideoURL;
                if (!string.IsNullOrWhiteSpace(uri))
                {
                    videoPlayer.IsVisible = true;
                    videoPlayer.Source = new UriVideoSource { Uri = uri };
                    panelStreaming.IsVisible = true;
                    imgStreaming.Source = "icon_live_stream_orange";
                    CrossDeviceOrientation.Current.UnlockOrientation();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void StopStreaming(bool hide = true)
        {
            try
            {
                videoPlayer.Stop();
                videoPlayer.Source = new UriVideoSource();
                videoPlayer.IsVisible = false;
                imgStreaming.Source = "icon_live_stream_grey";
                if (hide)
                    panelStreaming.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// While the stream is on screen the phone may turn to landscape; otherwise the screen
        /// stays in portrait.
        /// </summary>
        public void CheckStreamingRotation()
        {
            try
            {
                if (panelStreaming.IsVisible)
                    CrossDeviceOrientation.Current.UnlockOrientation();
                else
                    CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Portrait);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Events

        private void GoBack(object sender, EventArgs e)
        {
            try
            {
                StopTimerChatNotify();
                StopStreaming(true);
                NavigatorService.GoBack();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Refreshes the odds shown after a change of the slip (the picked odds are marked).
        /// </summary>
        public async void UpdateView()
        {
            try
            {
                if (ItemsSource != null)
                    await NavigatorService.CheckExistScommessa(ItemsSource);
                if (ItemsSourceMarcatore != null)
                    await NavigatorService.CheckExistScommessa(ItemsSourceMarcatore);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
    }
}
