/*
 * Holds shared application state in static properties that any view or service can read and write:
 * the selected items, cached view and page instances, layout containers, cart controls, filters
 * and one bet list per cart type. The Scommessas property picks a bet list through GetScommessas
 * using TipoCarrello, and SetScommessas copies a list into its slot and then switches
 * TipoCarrello, so the next read of Scommessas returns that list. The Exist and Count properties
 * treat a list that was never set as empty. The two AddDataItemEsitoCombo overloads add a
 * multiple-bet row to a list of rows unless an equal row is already there. Every method catches
 * its exceptions and passes them to App.ManageException, and the getters then return null.
 */
using App.Models;
using App.Views;
using App.Views.AvvenimentoDetail;
using App.Views.AvvenimentoLive;
using App.Views.AvvenimentoRunner;
using App.Views.AvvenimentoVirtual;
using App.Views.BurgerMenu;
using App.Views.Casino;
using App.Views.Carrello;
using App.Views.Conto;
using App.Views.CorsaDetail;
using App.Views.CustomPage;
using App.Views.Filtro;
using App.Views.GruppoTipoScommessa;
using App.Views.Ippodromo;
using App.Views.Manifestazione;
using App.Views.ManifestazionePreferita;
using App.Views.MenuBottom;
using App.Views.Movimento;
using App.Views.Prenotazione;
using App.Views.QRCode;
using App.Views.Ricerca;
using App.Views.SportLive;
using App.Views.SportVirtual;
using App.Views.TipoScommessa;
using FFImageLoading.Svg.Forms;
using QuabeDor;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using SharedLayer.BusinessLogic;
using Enumeration = SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.BusinessLogic.Enumeration;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Timers;
using Xamarin.Essentials;
using Xamarin.Forms;
using SharedLayer.Services;
using SharedLayer.Extensions;
using App.Controls;
using App.Views.Avvenimento;
using System.Security.Cryptography;
using System.ComponentModel;
using System.Net.NetworkInformation;

namespace App.Services
{
    /// <summary>Servizio per la gestione dela navigazione tra pagini</summary>
    public partial class NavigatorService
    {
        #region oggetti di navigazione

        /// <summary>Navigazione selezionata</summary>
        public static NavigationModel StaticNavigation { get; set; }

        /// <summary>Conto item selezionato</summary>
        public static ContoModel ContoItemSelected { get; set; }

        /// <summary>Gruppo Conto selezionato</summary>
        public static ContoGroupModel ContoGroupSelected { get; set; }

        /// <summary>Avvenimento selezionato</summary>
        public static DataItemModel AvvenimentoItemSelected { get; set; }

        /// <summary>Squadra Marcatore selezionato</summary>
        public static SquadraModel SquadraMarcatoreSelected { get; set; }

        /// <summary>Avvenimento Live selezionato</summary>
        public static DataItemModel AvvenimentoLiveItemSelected { get; set; }

        /// <summary>Avvenimento Virtual selezionato</summary>
        public static DataItemModel AvvenimentoVirtualItemSelected { get; set; }

        /// <summary>Avvenimento Top selezionato</summary>
        public static DataItemModel AvvenimentoTopItemSelected { get; set; }

        /// <summary>Avvenimento Runner selezionato</summary>
        public static DataItemModel AvvenimentoRunnerItemSelected { get; set; }

        /// <summary>Corsa Ippica selezionato</summary>
        public static DataItemIppicaModel AvvenimentoCorsaItemSelected { get; set; }

        /// <summary>Diario item selezionato</summary>
        public static DiarioItemModel DiarioItemSelected { get; set; }

        /// <summary>Manifestazione selezionato</summary>
        public static GruppoManifestazioneModel GruppoManifestazioneItemSelected { get; set; }

        /// <summary>Movimento selezionato</summary>
        public static MovimentoItemModel MovimentoItemSelected { get; set; }

        ///<summary>Manifestazione selezionato</summary>
        public static ManifestazioneModel ManifestazioneItemSelected { get; set; }

        #endregion

        #region variabili contenenti lo stato della pagina

        /// <summary>
        /// Page counters kept as plain static ints, so each holds a single value for the whole app
        /// process and starts at 0 until a caller writes it.
        /// </summary>
        public static int AvvenimentoLiveCount { get; set; }
        public static int AvvenimentoDetailCount { get; set; }
        public static int AvvenimentoVirtualCount { get; set; }
        public static int IppicaCorseCount { get; set; }


        #endregion

        #region eventi per l'invio degli aggiornamenti

        /// <summary>Imposta quale tipo fa il calcolo delle quote per la vincita potenziale</summary>
        public static Tipo.Calcolo TipoCalcolo { get; set; } = Tipo.Calcolo.Singola;

        /// <summary>Imposta quale carrello viene utilizzato per il display dello scontrino</summary>
        public static Tipo.Carrello TipoCarrello { get; set; } = Tipo.Carrello.Reale;

        /// <summary>Bonus corrente</summary>
        public static BonusModel Bonus { get; set; }

        /// <summary>Bonus corrente con i dettagli</summary>
        public static BonusDettaglioModel BonusDettaglio { get; set; }

        #endregion

        #region pagine di visualizzazione

        /// <summary>Pagina del popup di selezione di un movimento di conto</summary>
        public static MovimentoDettaglioPopup PanelMovimentoDettaglioPopup { get; set; }

        /// <summary>Pagina del popup di selezione di un tipo di scommessa</summary>
        public static TipoScommessaListaView TipoScommessaLista { get; set; }

        #endregion

        #region Container

        /// <summary>
        /// Static container reference that stays null until a view assigns it; anyone reading it
        /// must expect null before the layout is built.
        /// </summary>
        public static StackLayout panelOpacityContainer { get; set; }

        #endregion

        #region Bonus Carrello

        /// <summary>
        /// Text for the cart bonus, null until assigned; nothing in this class reads or formats it.
        /// </summary>
        public static string BonusCarrello { get; set; }

        #endregion
        #region variabili di stato

        /// <summary>
        /// Static references to the main and streaming pages, so both stay reachable for as long as
        /// these properties point at them.
        /// </summary>
        public static MainPage MainPage { get; set; }
        public static StreamingPage StreamingPage { get; set; }

        /// <summary>
        /// Orientation mode starts as Portrait; it changes only when a caller sets it.
        /// </summary>
        public static Tipo.ModePage ModePage { get; set; } = Tipo.ModePage.Portrait;
        #endregion

        #region BlackBox

        public static string IOvationBlackBox { get; set; }

        #endregion

        #region Geolocalizzazione

        public static string DrareBexUUID { get; set; }

        #endregion

        #region Connettività Internet

        /// <summary>
        /// Starts false and changes only when a caller sets it.
        /// </summary>
        public static bool ConnectivityBroken { get; set; }

        #endregion

        #region Ricarica NORLEREX Pay

        /// <summary>
        /// This starts as false until the NORLEREX Pay top-up flow sets it.
        /// </summary>
        public static bool RicaricaNORLEREX { get; set; } = false;

        #endregion

        #region variabili di tab e container

        /// <summary>
        /// Selected tab of the bet-type groups, which starts on Evento.
        /// </summary>
        public static TipoTabGruppiTipiScommesse TabGruppiTipiScommesse { get; set; } = TipoTabGruppiTipiScommesse.Evento;

        /// <summary>
        /// Layout containers shared across views; they hold whatever StackLayout was last assigned
        /// and are null before that.
        /// </summary>
        public static StackLayout ViewMainContainer { get; set; }
        public static StackLayout ViewMenuBottomContainer { get; set; }
        public static StackLayout ViewMenuTabItems { get; set; }
        public static StackLayout ViewAvvenimentiLiveContainer { get; set; }
        /// <summary>
        /// The content view currently shown, as last assigned by a caller.
        /// </summary>
        public static ContentView CurrentView { get; set; }

        #endregion

        #region variabili di navigazione e breadcrumbs

        /// <summary>
        /// Breadcrumb list with no initializer, so it is null until a caller builds it.
        /// </summary>
        public static IList<BreadcrumbModel> Breadcrumbs { get; set; }

        /// <summary>
        /// Cached view instances kept statically, so a view can be shown again without being
        /// recreated; each is null until first assigned.
        /// </summary>
        public static HomeViewAdvanced ViewHome { get; set; }
        public static GruppoManifestazioneView ViewGruppiManifestazioni { get; set; }
        public static LiveView ViewLive { get; set; }
        public static HomeVirtualView ViewVirtual { get; set; }
        public static IppicaView ViewIppica { get; set; }

        /// <summary>
        /// Shared on-screen keyboard instance, paired with the IsVisibleSoftKeyboard flag further
        /// down.
        /// </summary>
        public static SoftKeyboard ViewSoftKeyboard { get; set; }

        /// <summary>
        /// Booking views, the list and its detail, cached like the other views.
        /// </summary>
        public static PrenotazioneView ViewPrenotazione { get; set; }
        public static PrenotazioneDettaglioView ViewDettaglioPrenotazione { get; set; }

        public static MovimentoView ViewMovimento { get; set; }
        public static VerificaTicketView ViewVerificaTicket { get; set; }
        public static RicaricaNORLEREXPay ViewRicaricaNORLEREXPay { get; set; }
        public static MovimentoDettaglioView ViewDettaglioMovimento { get; set; }

        /// <summary>
        /// Cart view instance, shared by every caller that shows the cart.
        /// </summary>
        public static CarrelloView ViewCarrello { get; set; }

        /// <summary>
        /// Detail and list views for events, races, bet types, competitions, live, virtual and
        /// search, each kept as one shared instance.
        /// </summary>
        public static AvvenimentoDetailView ViewDettaglioAvvenimento { get; set; }
        public static CorsaDetailView ViewDettaglioCorsa { get; set; }
        public static CorsaView ViewCorsa { get; set; }
        public static GruppoTipoScommessaView ViewGruppoTipiScommessa { get; set; }
        public static ScommessaView ViewScommessa { get; set; }
        public static ManifestazioneView ViewManifestazioni { get; set; }
        public static ManifestazionePreferitaView ViewManifestazioniPreferite { get; set; }
        public static AvvenimentoView ViewAvvenimenti { get; set; }
        public static AvvenimentoRunnerView ViewAvvenimentiRunner { get; set; }
        public static SportLiveView ViewSportLive { get; set; }
        public static IppodromoView ViewIppodromo { get; set; }
        public static SportVirtualView ViewSportVirtual { get; set; }
        public static AvvenimentoLiveView ViewAvvenimentiLive { get; set; }
        public static AvvenimentoVirtualView ViewAvvenimentiVirtual { get; set; }
        public static RicercaView ViewRicerca { get; set; }

        #endregion

        #region variabili images

        /// <summary>
        /// Last sub-view shown in each section, kept so a section can restore what was on screen
        /// when the user returns to it.
        /// </summary>
        public static Xamarin.Forms.ContentView LastSubViewIppica { get; set; }
        public static Xamarin.Forms.ContentView LastSubViewIppicaVideo { get; set; }
        public static Xamarin.Forms.ContentView LastSubViewVirtualVideo { get; set; }
        public static Xamarin.Forms.ContentView LastSubViewGruppiManifestazioni { get; set; }
        public static Xamarin.Forms.ContentView LastSubViewLive { get; set; }
        public static Xamarin.Forms.ContentView LastSubViewVirtual { get; set; }

        #endregion

        #region variabili di gestione del carrello

        /// <summary>
        /// Cart controls registered by the views that create them; code updating totals through
        /// these must expect null if the cart view was not built yet.
        /// </summary>
        public static Button CarrelloButtonHome { get; set; }
        public static Label CarrelloQuotaTotale { get; set; }
        public static Label CarrelloVincitaPotenziale { get; set; }
        public static EntryKeyboard CarrelloImporto { get; set; }
        public static Label CarrelloImportoSistema { get; set; }
        public static Label CarrelloImportoHome { get; set; }
        public static Label CarrelloVincitaPotenzialeHome { get; set; }
        public static StackLayout CarrelloEmpty { get; set; }
        public static StackLayout CarrelloTotali { get; set; }
        public static Image CarrelloDelete { get; set; }

        #endregion

        #region variabile di gestione della WebView

        /// <summary>
        /// WebView controls and panels for the home, full-screen and casino web content, each null
        /// until a view assigns it.
        /// </summary>
        public static WebView WebViewHome { get; set; }
        public static WebViewChrome WebViewHomePermission { get; set; }
        /// <summary>
        /// Callback run when the game web view closes; it is null until set, so callers must check
        /// it before invoking it.
        /// </summary>
        public static Action WebViewGameClosingAction { get; set; }
        /// <summary>
        /// Flag for whether the game web view is on screen; it starts false.
        /// </summary>
        public static bool WebViewGameShowing { get; set; }
        public static  WebView WebViewHomeFullScreen { get; set; }
        public static WebView CasinoWebViewHomeFullScreen { get; set; }
        public static StackLayout StackCasinoWebViewAdvanced { get; set; }
        public static StackLayout StackWebViewFullScreenClose { get; set; }
        public static StackLayout StackWebViewAdvanced { get; set; }
        public static StackLayout PanelWebViewHomeFullScreen { get; set; }
        public static Label WebViewMessage { get; set; }
        public static StackLayout PanelWebViewHome { get; set; }
        public static Image ImageBrandNORLEREX { get; set; }
        public static ActivityIndicator ProgressWebViewHome { get; set; }

        #endregion

        #region Panel FastBet

        /// <summary>
        /// Panel for the fast bet, null until a view assigns it.
        /// </summary>
        public static StackLayout PanelFastBet { get; set; }

        #endregion

        #region Panel Waiting

        /// <summary>
        /// Waiting panel and its opacity overlay, kept as a pair so both can be shown or hidden
        /// together.
        /// </summary>
        public static StackLayout PanelWaiting { get; set; }
        public static StackLayout PanelOpacityWaiting { get; set; }

        #endregion

        #region Waiting Streaming

        /// <summary>
        /// Waiting panel and overlay used while streaming.
        /// </summary>
        public static StackLayout PanelWaitingStreaming { get; set; }
        public static StackLayout PanelOpacityWaitingStreaming { get; set; }

        #endregion

        #region Waiting BRF

        /// <summary>
        /// A second waiting panel and overlay pair, kept apart from the general one.
        /// </summary>
        public static StackLayout PanelWaitingBRF { get; set; }
        public static StackLayout PanelOpacityWaitingBRF { get; set; }

        #endregion

        #region variabili di accesso agli oggetti persistenti

        /// <summary>
        /// Persistent panels and bottom menu items that are created once and then reused through
        /// these references.
        /// </summary>
        public static CasinoView PanelCasinoView { get; set; }
        public static BurgerMenuView PanelBurgerMenu { get; set; }
        public static ContoAdvancedView PanelContoMenu { get; set; }
        public static TemplateImageTitleTextActionPage PanelTemplateImageTitleTextActionPage { get; set; }
        public static MenuBottomItem LiveMenuBottom { get; set; }
        public static MenuBottomItem VirtualMenuBottom { get; set; }

        /// <summary>
        /// Live, country and horse-racing filters shared by the filter views; they are null until
        /// assigned.
        /// </summary>
        public static IList<FiltroLiveModel> FiltriLive { get; set; }
        public static IList<FiltroNazioniLiveItemModel> FiltriNazioniLive { get; set; }
        public static IList<FiltroIppicaModel> FiltriIppica { get; set; }

        /// <summary>
        /// Private filter lists, one for each device layout, reachable only through
        /// GetFiltriMovimenti and SetFiltriMovimenti, which choose between them by the embedded
        /// flag.
        /// </summary>
        private static IList<FiltroMovimentiModel> FiltriMovimenti { get; set; }
        private static IList<FiltroMovimentiModel> FiltriMovimentiEmbedded { get; set; }
        /// <summary>
        /// Global filter shared across views.
        /// </summary>
        public static FiltroGlobaleModel FiltroGlobale { get; set; }

        /// <summary>
        /// Shared country filter view for live events.
        /// </summary>
        public static FiltroNazioniLiveView FiltroNazioniLiveView { get; set; }

        /// <summary>
        /// Logged-in user data and the action to run on login; both are null until set.
        /// </summary>
        public static LoginModel UserInfo { get; set; }
        public static Action LoginAction { get; set; }
        /// <summary>
        /// Items of the bottom menu, null until a caller fills them.
        /// </summary>
        public static IList<MenuBottomItem> MenuBottomItems { get; set; }

        /// <summary>
        /// Bet group that the fast bet panel works on.
        /// </summary>
        public static ScommessaGroupModel ScommessaFastBet { get; set; }

        /// <summary>
        /// Computed on every read with no caching, so it follows TipoCarrello at once. It returns
        /// the stored list itself, so any change made through it changes the stored list. It is
        /// null when that cart type's list was never set.
        /// </summary>
        public static IList<ScommessaGroupModel> Scommessas
        {
            get
            {
                return NavigatorService.GetScommessas(TipoCarrello);
            }
        }

        /// <summary>
        /// Horse-racing data items, stored as given with no copy.
        /// </summary>
        public static IList<DataItemIppicaModel> DataItemIppicaSC { get; set; }

        /// <summary>
        /// One bet list for each cart type. SetScommessas replaces a whole slot with a new list,
        /// and SetScommesseSCIncomplete fills the SC_Incomplete slot, which GetScommessas never
        /// returns.
        /// </summary>
        public static IList<ScommessaGroupModel> ScommessasReale { get; set; }
        public static IList<ScommessaGroupModel> ScommessasVirtuale { get; set; }
        public static IList<ScommessaGroupModel> ScommessasIppicaQF { get; set; }
        public static IList<ScommessaGroupModel> ScommessasIppicaSC { get; set; }
        public static IList<ScommessaGroupModel> ScommessasIppicaSC_Incomplete { get; set; }
        public static IList<ScommessaGroupModel> ScommessasIppicaTOT { get; set; }
        public static IList<ScommessaGroupModel> ScommessasIppicaNAZ { get; set; }

        /// <summary>
        /// The Exist properties count a null list as 0, so each is true only when its list holds at
        /// least one group.
        /// </summary>
        public static bool ExistScommesseReale
        {
            get
            {
                return (ScommessasReale?.Count ?? 0) >= 1;
            }
        }
        /// <summary>
        /// Same rule for the virtual cart list.
        /// </summary>
        public static bool ExistScommesseVirtuale
        {
            get
            {
                return (ScommessasVirtuale?.Count ?? 0) >= 1;
            }
        }

        /// <summary>
        /// Same rule for the QF horse-racing list.
        /// </summary>
        public static bool ExistScommesseIppicaQF
        {
            get
            {
                return (ScommessasIppicaQF?.Count ?? 0) >= 1;
            }
        }
        /// <summary>
        /// Same rule for the SC list; the incomplete SC list is checked apart below.
        /// </summary>
        public static bool ExistScommesseIppicaSC
        {
            get
            {
                return (ScommessasIppicaSC?.Count ?? 0) >= 1;
            }
        }

        /// <summary>
        /// True only when the incomplete SC list exists and is not empty.
        /// </summary>
        public static bool ExistScommesseIppicaSC_Incomplete
        {
            get
            {
                return (ScommessasIppicaSC_Incomplete?.Count ?? 0) >= 1;
            }
        }
        /// <summary>
        /// Same rule for the TOT list.
        /// </summary>
        public static bool ExistScommesseIppicaTOT
        {
            get
            {
                return (ScommessasIppicaTOT?.Count ?? 0) >= 1;
            }
        }
        /// <summary>
        /// Same rule for the NAZ list.
        /// </summary>
        public static bool ExistScommesseIppicaNAZ
        {
            get
            {
                return (ScommessasIppicaNAZ?.Count ?? 0) >= 1;
            }
        }

        /// <summary>
        /// The Count properties return 0 for a null list instead of throwing, so callers can
        /// compare counts without checking for null.
        /// </summary>
        public static int CountScommesseReale
        {
            get
            {
                return ScommessasReale?.Count ?? 0;
            }
        }
        /// <summary>
        /// Count of the virtual list, 0 when it was never set.
        /// </summary>
        public static int CountScommesseVirtuale
        {
            get
            {
                return ScommessasVirtuale?.Count ?? 0;
            }
        }

        /// <summary>
        /// Count of the QF list, 0 when it was never set.
        /// </summary>
        public static int CountScommesseIppicaQF
        {
            get
            {
                return ScommessasIppicaQF?.Count ?? 0;
            }
        }
        /// <summary>
        /// Count of the SC list, 0 when it was never set.
        /// </summary>
        public static int CountScommesseIppicaSC
        {
            get
            {
                return ScommessasIppicaSC?.Count ?? 0;
            }
        }

        /// <summary>
        /// Count of the incomplete SC list, 0 when it was never set.
        /// </summary>
        public static int CountScommesseIppicaSC_Incomplete
        {
            get
            {
                return ScommessasIppicaSC_Incomplete?.Count ?? 0;
            }
        }
        /// <summary>
        /// Count of the TOT list, 0 when it was never set.
        /// </summary>
        public static int CountScommesseIppicaTOT
        {
            get
            {
                return ScommessasIppicaTOT?.Count ?? 0;
            }
        }
        /// <summary>
        /// Count of the NAZ list, 0 when it was never set.
        /// </summary>
        public static int CountScommesseIppicaNAZ
        {
            get
            {
                return ScommessasIppicaNAZ?.Count ?? 0;
            }
        }

        /// <summary>
        /// Stored count that callers set; unlike the counts above it is not derived from any list.
        /// </summary>
        public static int CountUltimeScommesse { get; set; }

        #endregion

        #region variabili picture in picture

        /// <summary>
        /// Picture-in-picture flags; both start false.
        /// </summary>
        public static bool IsPiPMode { get; set; }
        public static bool IsPiPModeNative { get; set; }

        #endregion

        /// <summary>
        /// Visibility flag of the shared soft keyboard; it starts false.
        /// </summary>
        public static bool IsVisibleSoftKeyboard { get; set; }

        /// <summary>Tiene memoria dei gruppi switch selezionati nella pagina dettaglio dell'evento</summary>
        public static IList<GruppoSwitchLiveSelectedModel> GruppiSwitchLiveSelected { get; set; }

        /// <summary>Video in streaming corrente</summary>
        public static VideoStreamingModel SelectedVideo { get; set; }

        /// <summary>Importo totale del sistema</summary>
        public static decimal ImportoTotaleSistema { get; set; }

        /// <summary>Se il tipo calcolo multipla è abilitato</summary>
        public static bool TipoCalcoloMultiplaEnabled { get; set; }

        /// <summary>Se il tipo calcolo sistema è abilitato</summary>
        public static bool TipoCalcoloSistemaEnabled { get; set; }

        /// <summary>Plurime selezionati</summary>
        public static List<PlurimeModel> Plurime { get; set; }

        /// <summary>Sistemi selezionati</summary>
        public static List<SistemaModel> Sistemi { get; set; }

        /// <summary>Ultimo sistema selezionato</summary>
        public static SistemaModel CarrelloSistema { get; set; }

        /// <summary>Sistemi inseriti nel carrello</summary>
        public static List<Views.CarrelloPopup.ItemSistema> CarrelloSistemaView { get; set; }

        /// <summary>Numero di combinazioni nel carrello ippica</summary>
        public static int NumeroCombinazioniIppica { get; set; }

        /// <summary>Importo della scommessa</summary>
        public static decimal BaseScommessa { get; set; }

        /// <summary>Vincita potenziale</summary>
        public static decimal VincitaPotenzialeIppica { get; set; }
        /// <summary>
        /// Values kept for the bet referral flow; the nullable amounts stay null until a caller
        /// sets them, which lets "not set" be told apart from zero.
        /// </summary>
        public static string TransactionBetreferral { get; set; }
        public static decimal? ImportoCarrelloPreviousBetreferral { get; set; }
        public static decimal? ImportoCarrelloBetreferral { get; set; }
        /// <summary>
        /// Token string kept for the session; nothing in this class reads it.
        /// </summary>
        public static string PrivateToken { get; set; }

        /// <summary>
        /// Indica se utilizzare cash out stimato o cash out reale
        /// </summary>
        public static bool? IsGetCashOutModeRealTime
        {
            // Nullable, so there is a third state, null, besides estimated and real-time.
            get
            {
                // Reads the static backing member iim, so every caller sees the same value.
                return NavigatorService.iim;
            }
            // Writes straight to iim with no check, and null is allowed.
            set
            {
                NavigatorService.iim = value;
            }
        }

        /// <summary>
        /// Menu items of the burger menu, null until assigned.
        /// </summary>
        public static IList<HamburgerMenuItemModel> HamburgerMenuItemModels { get; set; }

        /// <summary>
        /// Indica l'indirizzo IP del telefono
        /// </summary>
        public static string MyIpAddress
        {
            // Returns the stored value as the setter normalized it.
            get
            {
                return NavigatorService.myIpAddress;
            }
            // The setter keeps a usable display value.
            set
            {
                NavigatorService.myIpAddress = (String.IsNullOrWhiteSpace(value)) ? "N/A" : value;
            }
        }

        /// <summary>
        /// Home page menu items, null until assigned.
        /// </summary>
        public static IList<HomePageMenuItemModel> HomePageMenuItemModels { get; set; }

        #region Gestione Filtri Gestione Movimenti

        /// <summary>Ottiene il filtro globale dei movimenti in base alla tipologia di dispositivo</summary>
        public static IList<FiltroMovimentiModel> GetFiltriMovimenti(bool embedded)
        {
            // Chooses between the two private lists; the result may be null if SetFiltriMovimenti
            // was never called for that flag.
            try
            {
                // Returns the stored reference, not a copy, so changes to it show up for later
                // callers.
                return embedded ? FiltriMovimentiEmbedded : FiltriMovimenti;
            }
            catch (Exception ex)
            {
                // Errors are handed to the app's central handler instead of reaching the caller.
                App.ManageException(ex);
            }

            // Reached only after an exception, so a null here can also mean the read failed.
            return null;
        }

        /// <summary>Imposta il filtro globale dei movimenti in base alla tipologia di dispositivo</summary>
        public static void SetFiltriMovimenti(bool embedded, IList<FiltroMovimentiModel> filtriMovimenti)
        {
            // Stores the reference as given, with no copy, unlike SetScommessas.
            try
            {
                // True writes the embedded list and false writes the standard one; the other list
                // is left as it was.
                if (embedded)
                {
                    FiltriMovimentiEmbedded = filtriMovimenti;
                }
                else
                {
                    FiltriMovimenti = filtriMovimenti;
                }
            }
            catch (Exception ex)
            {
                // Any exception is handed to the central handler and the stored lists stay as they
                // were.
                App.ManageException(ex);
            }
        }

        #endregion

        #region Gestione Scommessa

        /// <summary>Ottiene la lista delle scommesse in base al tipo di scommessa</summary>
        public static IList<ScommessaGroupModel> GetScommessas(Tipo.Carrello tipoCarrello)
        {
            // Maps each cart type to its own list. IppicaSC returns ScommessasIppicaSC and never
            // the incomplete SC list.
            try
            {
                // The checks run in order and stop at the first match; each cart type matches at
                // most one branch.
                if (tipoCarrello == Tipo.Carrello.Reale)
                {
                    // Returns the stored list, not a copy.
                    return ScommessasReale;
                }
                else if (tipoCarrello == Tipo.Carrello.Virtuale)
                {
                    return ScommessasVirtuale;
                }
                else if (tipoCarrello == Tipo.Carrello.IppicaQF)
                {
                    return ScommessasIppicaQF;
                }
                else if (tipoCarrello == Tipo.Carrello.IppicaSC)
                {
                    return ScommessasIppicaSC;
                }
                else if (tipoCarrello == Tipo.Carrello.IppicaTOT)
                {
                    return ScommessasIppicaTOT;
                }
                else if (tipoCarrello == Tipo.Carrello.IppicaNAZ)
                {
                    return ScommessasIppicaNAZ;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            // Reached when the cart type matches no branch or when an exception was caught, so
            // null has both meanings.
            return null;
        }

        /// <summary>Imposta la lista delle scommesse in base al tipo di scommessa</summary>
        public static void SetScommessas(IList<ScommessaGroupModel> scommessas, Tipo.Carrello tipoCarrello)
        {
            // Copies the given list into the slot for the cart type and then makes that cart type
            // current.
            try
            {
                // The branches match the ones in GetScommessas, so a list stored here is the one
                // GetScommessas returns for the same type.
                if (tipoCarrello == Tipo.Carrello.Reale)
                {
                    // new List copies the elements, so later adding or removing on the caller's
                    // list does not change the stored one; the group objects are still shared. A
                    // null argument makes this constructor throw, the catch handles it, and
                    // TipoCarrello is not switched.
                    ScommessasReale = new List<ScommessaGroupModel>(scommessas);
                }
                else if (tipoCarrello == Tipo.Carrello.Virtuale)
                {
                    ScommessasVirtuale = new List<ScommessaGroupModel>(scommessas);
                }
                else if (tipoCarrello == Tipo.Carrello.IppicaQF)
                {
                    ScommessasIppicaQF = new List<ScommessaGroupModel>(scommessas);
                }
                else if (tipoCarrello == Tipo.Carrello.IppicaSC)
                {
                    ScommessasIppicaSC = new List<ScommessaGroupModel>(scommessas);
                }
                else if (tipoCarrello == Tipo.Carrello.IppicaTOT)
                {
                    ScommessasIppicaTOT = new List<ScommessaGroupModel>(scommessas);
                }
                else if (tipoCarrello == Tipo.Carrello.IppicaNAZ)
                {
                    ScommessasIppicaNAZ = new List<ScommessaGroupModel>(scommessas);
                }

                // Runs even when no branch matched, so an unmatched type leaves every list
                // unchanged but still switches TipoCarrello, and Scommessas then returns null.
                TipoCarrello = tipoCarrello;
            }
            catch (Exception ex)
            {
                // After an exception neither the list nor TipoCarrello changes beyond what ran
                // before the throw.
                App.ManageException(ex);
            }
        }

        #endregion

        #region Gestione Scommessa Ippica

        /// <summary>Ottiene la lista delle scommesse in base al tipo di scommessa</summary>
        public static IList<ScommessaGroupModel> GetScommesseSCIncomplete()
        {
            // Returns the stored incomplete SC list, not a copy; it is null if never set.
            try
            {
                return ScommessasIppicaSC_Incomplete;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            // Reached only if the read throws; the caller then gets null.
            return null;
        }

        /// <summary>Imposta la lista delle scommesse in base al tipo di scommessa</summary>
        public static void SetScommesseSCIncomplete(IList<ScommessaGroupModel> scommessas)
        {
            // Stores a copy of the given groups in the incomplete SC slot.
            try
            {
                // The copy keeps later changes to the caller's list out of the stored one; a null
                // argument throws here, so TipoCarrello stays as it was.
                ScommessasIppicaSC_Incomplete = new List<ScommessaGroupModel>(scommessas);
                // Switches the current cart to IppicaSC, so Scommessas then returns
                // ScommessasIppicaSC and not this incomplete list.
                TipoCarrello = Tipo.Carrello.IppicaSC;
            }
            catch (Exception ex)
            {
                // The error is handed to the central handler and the caller gets no signal.
                App.ManageException(ex);
            }
        }

        #endregion

        #region Gestione Selezione Evento

        /// <summary>Aggiunge un DataItem alla selezione di eventi</summary>
        internal static void AddDataItemEsitoCombo(AvvenimentoModel avvenimento, TipoScommessaModel tipoScommessa,
            EventoItemModel eventoItem, string templateName, ObservableCollection<DataItemModel> itemsSource)
        {
            // Adds a multiple-bet row for one outcome to an observable list, so Insert and Add
            // raise change notifications for bound views.
            try
            {
                // Any null argument makes the call do nothing.
                if (itemsSource != null && avvenimento != null && tipoScommessa != null && eventoItem != null && templateName != null)
                {
                    // seleziona l'item risultante dalla ricerca
                    DataItemModel eventItem = itemsSource?.FirstOrDefault(q => q.Avvenimento != null && q.Avvenimento.NumeroAvvenimento == avvenimento.NumeroAvvenimento &&
                        q.TipoScommessa != null && q.TipoScommessa.Codice == tipoScommessa.Codice &&
                        q.Evento1 != null && q.Evento1.NumeroEvento == eventoItem.NumeroEvento && q.TemplateName == templateName &&
                        q.Evento1.DescrizioneAnagrafica == eventoItem.DescrizioneAnagrafica);

                    // An existing row with the same event number, bet type code, outcome number,
                    // template and outcome description stops the call, and Selected is then left
                    // as it was.
                    if (eventItem == null)
                    {
                        // Selected is set before the position is known, so it is set even when the
                        // row ends up not inserted.
                        eventoItem.Selected = true;

                        // crea l'item
                        eventItem = new DataItemModel();
                        // The new row is flagged as a multiple bet and carries the given event,
                        // bet type, outcome and template.
                        eventItem.FlagLista = (int)Enumeration.FlagLista.ScommessaMultipla;
                        eventItem.Avvenimento = avvenimento;
                        eventItem.TipoScommessa = tipoScommessa;
                        eventItem.Evento1 = eventoItem;
                        eventItem.TemplateName = templateName;

                        // ottiene la relativa posizione
                        int index = GetIndex(eventItem, itemsSource);

                        // inserisce l'item nell'esatta posizione
                        if (index >= 0)
                        {
                            // Inserts right after the returned index. With 5 rows, index 2 puts
                            // the row at position 3; index 4 or anything larger appends it at the
                            // end; a negative index adds nothing.
                            if (index < itemsSource.Count - 1)
                            {
                                itemsSource.Insert(index + 1, eventItem);
                            }
                            else
                            {
                                itemsSource.Add(eventItem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the lookup, the index or the insert are handed to the central
                // handler, and the list keeps whatever changes were already made.
                App.ManageException(ex);
            }
        }

        /// <summary>Aggiunge un DataItem alla selezione di eventi</summary>
        internal static void AddDataItemEsitoCombo(AvvenimentoModel avvenimento, TipoScommessaModel tipoScommessa,
            EventoItemModel eventoItem, string templateName, List<DataItemModel> itemsSource)
        {
            // Same logic as the overload above, for a plain List, which raises no change
            // notifications, so bound views do not refresh on their own.
            try
            {
                // Any null argument makes the call do nothing.
                if (itemsSource != null && avvenimento != null && tipoScommessa != null && eventoItem != null && templateName != null)
                {
                    // seleziona l'item risultante dalla ricerca
                    DataItemModel eventItem = itemsSource?.FirstOrDefault(q => q.Avvenimento != null && q.Avvenimento.NumeroAvvenimento == avvenimento.NumeroAvvenimento &&
                        q.TipoScommessa != null && q.TipoScommessa.Codice == tipoScommessa.Codice &&
                        q.Evento1 != null && q.Evento1.NumeroEvento == eventoItem.NumeroEvento && q.TemplateName == templateName &&
                        q.Evento1.DescrizioneAnagrafica == eventoItem.DescrizioneAnagrafica);

                    // No new row is added when an equal row is already in the list.
                    if (eventItem == null)
                    {
                        // Selected is set before the index check here too.
                        eventoItem.Selected = true;

                        // crea l'item
                        eventItem = new DataItemModel();
                        // The row is built the same way as in the observable overload.
                        eventItem.FlagLista = (int)Enumeration.FlagLista.ScommessaMultipla;
                        eventItem.Avvenimento = avvenimento;
                        eventItem.TipoScommessa = tipoScommessa;
                        eventItem.Evento1 = eventoItem;
                        eventItem.TemplateName = templateName;

                        // ottiene la relativa posizione
                        int index = GetIndex(eventItem, itemsSource);

                        // inserisce l'item nell'esatta posizione
                        if (index >= 0)
                        {
                            // Same position rule: insert after the index when it is before the
                            // last row, otherwise append.
                            if (index < itemsSource.Count - 1)
                            {
                                itemsSource.Insert(index + 1, eventItem);
                            }
                            else
                            {
                                itemsSource.Add(eventItem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is handed to the central handler and not passed to the caller.
                App.ManageException(ex);
            }
        }

        #endregion
    }
}
