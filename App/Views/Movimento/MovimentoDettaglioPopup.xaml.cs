/*
 * Shows the detail of one ticket movement: after the caller sets Model, plus Share and Embedded,
 * BindView fills the header labels, the status panel, the event groups, the systems list and the
 * cashout area. The constructor creates a DettaglioMovimentoViewModel and starts a first binding
 * pass. BindViewDettaglio loads the detail through that view model and writes it back into
 * Model.Dettaglio. GetAvvenimenti and GetSimulatoreAvvenimenti then reshape that detail for
 * display and for the system simulator request. Event handlers cover going back, sharing a
 * captured image of the events panel, refreshing, opening the simulator and requesting a cashout
 * through DataService after a confirm dialog. Most methods catch their own exceptions and pass
 * them to App.ManageException, so failures are reported rather than thrown to the caller.
 */
using App.Controls;
using App.Interfaces;
using App.Models;
using App.Services;
using App.ViewModels;
using SharedLayer.Helpers;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Movimento
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MovimentoDettaglioPopup : ContentView
    {
        #region Properties

        /// <summary>
        /// Created by InitViewModel during construction. When it is null, BindViewDettaglio skips
        /// the load and renders only what Model.Dettaglio already holds.
        /// </summary>
        public DettaglioMovimentoViewModel ViewModel { get; set; }

        public bool Share { get; set; }

        /// <summary>
        /// Decides what GoBack does: when false it pops the navigation stack, when true it closes
        /// the cart popup on the main page instead.
        /// </summary>
        public bool Embedded { get; set; }

        /// <summary>
        /// The movement being shown. Every bind step reads from it, and BindViewDettaglio replaces
        /// its Dettaglio with the freshly loaded detail. The pass started by the constructor runs
        /// before any caller can set this, so ticket data only appears once BindView is called
        /// again after Model is assigned.
        /// </summary>
        public MovimentoItemModel Model { get; set; }

        #endregion

        #region Ctor

        public MovimentoDettaglioPopup()
        {
            try
            {
                // Must run before InitView, because every bind step writes to named XAML elements
                // such as panelCashout and lblIdTicket, which do not exist until the component is
                // initialized.
                InitializeComponent();

                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Methods

        #region Init

        /// <summary>
        /// async void lets the constructor start binding without awaiting it. It runs synchronously
        /// up to the first real await inside BindViewDettaglio, and then the constructor returns.
        /// Exceptions have no caller to reach, so they are caught here.
        /// </summary>
        private async void InitView()
        {
            try
            {
                InitViewModel();
                await BindView();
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
                ViewModel = new DettaglioMovimentoViewModel();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region BindView

        /// <summary>
        /// Sets the starting cashout layout, with the real-time control shown and the manual panel
        /// hidden. BindViewDettaglio later overwrites both flags with the outcome of the status
        /// check.
        /// </summary>
        private void BindViewCashout()
        {
            try
            {
                var flagCashout = Model?.FlagCashout;
                var cashoutEnabled = ParameterService.CashoutEnabled;

                panelCashout.IsVisible = false;
                cashoutRealTime.IsVisible = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Runs the synchronous bind steps first and awaits the detail load last. Each step has its
        /// own try/catch, so a failure in one still lets the following steps run. It is public so
        /// other code can rebind after setting Model.
        /// </summary>
        public async Task BindView()
        {
            try
            {
                BindViewCashout();
                BindViewHeader();
                BindViewMovimento();
                await BindViewDettaglio();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// When Model or the current user is null, the null-conditional reads leave the matching
        /// label text null instead of throwing.
        /// </summary>
        private void BindViewHeader()
        {
            try
            {
                var movimento = Model;
                var userInfo = NavigatorService.UserInfo;
                var share = Share;

                lblIdTicket.Text = movimento?.IdTicket;
                lblCarta.Text = userInfo?.Carta;
                lblSP.Text = ParameterService.SP;
                lblIP.Text = ParameterService.IP;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Copies preformatted strings and visibility flags from Model onto the labels. When Model
        /// is null the whole block is skipped, so the labels keep whatever they showed before.
        /// </summary>
        public void BindViewMovimento()
        {
            try
            {
                var movimento = Model;

                if (movimento != null)
                {
                    borderContainer.CornerRadius = movimento.BorderStatoDetail;
                    // The model supplies these colors as hex strings, which Color.FromHex turns
                    // into Xamarin colors.
                    panelContainer.BackgroundColor = Color.FromHex(movimento.BackgroundColorStato);
                    panelSubTitle.BackgroundColor = Color.FromHex(movimento.BackgroundColorSubTitle);
                    lblStato.Text = movimento.DescrizioneStato;
                    lblTempoRimanente.Text = movimento.DescrizioneTempoRimanente;
                    lblTipo.Text = movimento.Tipo;
                    lblEmissioneOra.Text = movimento.EmissioneOra;
                    lblEmissioneData.Text = movimento.EmissioneData;
                    lblAggiornamentoData.Text = movimento.AggiornamentoData;
                    lblAggiornamentoOra.Text = movimento.AggiornamentoOra;
                    lblQuota.Text = movimento.Quota;
                    lblImportoGiocato.Text = movimento.ImportoGiocato;
                    lblVincitaPotenziale.Text = movimento.VincitaPotenzialeFormatted;
                    lblImportoPagato.Text = movimento.ImportoPagato;
                    lblDescrizionePagato.Text = movimento.DescrizionePagato;

                    lblQuota.IsVisible = movimento.QuotaVisible;
                    lblQuotaTesto.IsVisible = movimento.QuotaVisible;
                    lblImportoPagato.IsVisible = movimento.PagatoVisible;
                    lblDescrizionePagato.IsVisible = movimento.PagatoVisible;
                    // The potential-win label and its caption appear only when Stato equals the
                    // literal "11024". Any other status, null included, hides both.
                    lblVincitaPotenziale.IsVisible = (movimento.Stato == "11024");
                    lblDescrizioneVincitaPotenziale.IsVisible = (movimento.Stato == "11024");
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Shows the waiting overlay and loads the detail for the ticket and game type, storing it
        /// on Model.Dettaglio. It then rebuilds the event groups and the systems list, hides the
        /// overlay, and finally chooses which cashout control to show. RefreshView calls it again
        /// to reload.
        /// </summary>
        private async Task BindViewDettaglio()
        {
            try
            {
                IList<MovimentoModel.Avvenimento> avvenimenti;
                IList<MovimentoModel.Sistema> sistemi;

                NavigatorService.ShowWaiting(false, 30);

                var ticket = Model?.IdTicket;
                var share = Share;

                var viewModel = ViewModel;

                if (viewModel != null)
                {
                    if (Model != null)
                    {
                        var codiceTipoGioco = Model?.CodiceTipoGioco;

                        // The load is attempted only when both the view model and Model exist. The
                        // result is copied into Model.Dettaglio so that GetAvvenimenti and
                        // GetSimulatoreAvvenimenti, which read only Model.Dettaglio, see the same
                        // data.
                        await viewModel.Load(ticket, codiceTipoGioco);

                        Model.Dettaglio = viewModel.Model;
                    }
                }

                // Cleared before re-adding so a refresh replaces the event groups instead of
                // appending duplicates.
                panelAvvenimenti.Children.Clear();

                avvenimenti = GetAvvenimenti(Model, Model?.Dettaglio);

                if (avvenimenti != null)
                {
                    if (avvenimenti.Count >= 1)
                    {
                        foreach (var avvenimento in avvenimenti)
                        {
                            // One group control per event, given the ticket id and the statistics
                            // flag. The flag defaults to false when Model is null.
                            panelAvvenimenti.Children.Add(new MovimentoDettaglioItemGroup(avvenimento, Model?.IdTicket, (Model?.StatisticheVisible ?? false)));
                        }
                    }
                }

                sistemi = Model?.Dettaglio?.Sistemi;

                // The simulator is offered only when the ticket id starts with "d" and at least
                // one system exists. For example, "d123" with two systems gives true, while "a123"
                // or a null ticket gives false.
                var simulatoreAvailable = (ticket?.Substring(0, 1) == "d" && (sistemi?.Count >= 1));

                panelSimulatoreSistema.IsVisible = simulatoreAvailable;
                // For a null list, sistemi?.Count >= 1 compares null with 1, which C# evaluates to
                // false, so the container is hidden.
                panelSistemiContainer.IsVisible = (sistemi?.Count >= 1);

                if (sistemi != null)
                {
                    if (sistemi.Count >= 1)
                    {
                        var importoTotale = 0M;

                        // Cleared only when there are systems to show. With none, old children
                        // stay, but the container is already hidden above.
                        panelSistemi.Children.Clear();

                        foreach (var sistema in sistemi)
                        {
                            var item = new MovimentoSistemaItem(sistema);

                            panelSistemi.Children.Add(item);

                            importoTotale += sistema.Importo;
                        }

                        // Amounts are summed and divided by 100 for display. For example, 250 +
                        // 1000 = 1250 becomes 12.50, written with the current culture's decimal
                        // separator and a trailing euro sign.
                        lblImportoTotale.Text = "Importo Totale: " + (importoTotale / 100).ToString("0.00 €");
                    }
                }

                NavigatorService.HideWaiting(true);

                // Cashout visibility depends on the movement status and on FlagCashout passed as 1
                // or 0. A null Model or a null flag counts as 0.
                var cashoutRealTime = NavigatorService.IsGetCashOutModeRealTime;
                var flagCashout = Model?.FlagCashout == true ? 1 : 0;
                var cashout = NavigatorService.IsCashoutEnableByStato(Model?.Stato, flagCashout);

                if (cashout)
                {
                    // In real-time mode the real-time control is shown and bound to the ticket id
                    // string. Otherwise the manual cashout panel is shown. When cashout is not
                    // enabled, both are hidden.
                    if (cashoutRealTime == true)
                    {
                        panelCashout.IsVisible = false;
                        this.cashoutRealTime.IsVisible = true;
                        this.cashoutRealTime.BindingContext = ticket;
                    }
                    else
                    {
                        panelCashout.IsVisible = true;
                        this.cashoutRealTime.IsVisible = false;
                    }
                }
                else
                {
                    panelCashout.IsVisible = false;
                    this.cashoutRealTime.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Returns null when either argument is null or when an exception is caught. Returns an
        /// empty list when Eventi is null or empty. Otherwise it builds one Avvenimento per Evento,
        /// in order, each holding exactly one TipoScommessa that wraps that single evento. Two
        /// picks on the same match therefore give two separate entries, not one merged group.
        /// </summary>
        internal static IList<MovimentoModel.Avvenimento> GetAvvenimenti(MovimentoModel.Movimento movimento, MovimentoModel.Dettaglio dettaglio)
        {
            try
            {
                if (dettaglio != null && movimento != null)
                {
                    List<MovimentoModel.Avvenimento> avvenimenti = new List<MovimentoModel.Avvenimento>();

                    var eventi = dettaglio.Eventi;

                    if (eventi != null)
                    {
                        if (eventi.Count >= 1)
                        {
                            foreach (var evento in eventi)
                            {
                                MovimentoModel.Avvenimento avvenimento = new MovimentoModel.Avvenimento();

                                // The ticket id comes from the movement and the match fields come
                                // from the event, so every entry of one ticket carries the same
                                // IdTicket.
                                avvenimento.IdTicket = movimento.IdTicket;
                                avvenimento.SiglaSport = evento.SiglaSport;
                                avvenimento.CodiceDisciplina = evento.CodiceDisciplina;
                                avvenimento.CodiceProgramma = evento.CodiceProgramma;
                                avvenimento.DescrizioneAvvenimento = evento.DescrizioneAvvenimento;
                                avvenimento.DescrizioneDisciplina = evento.DescrizioneDisciplina;
                                avvenimento.DescrizioneManifestazione = evento.DescrizioneManifestazione;
                                avvenimento.NumeroAvvenimento = evento.NumeroAvvenimento;
                                avvenimento.Fissa = evento.Fissa;
                                avvenimento.CodiceMatch = evento.CodiceMatch;
                                avvenimento.DataAvvenimento = evento.DataAvvenimento;
                                avvenimento.Stato = evento.Stato;
                                avvenimento.Status = evento.Status;
                                avvenimento.Score = evento.Score;
                                // The original evento object is placed in the list rather than
                                // rebuilt. GetSimulatoreAvvenimenti later reads its Quota,
                                // NumeroEvento and other fields back through TipiScommesse and
                                // Eventi.
                                avvenimento.TipiScommesse = new List<MovimentoModel.TipoScommessa>()
                                {
                                    new MovimentoModel.TipoScommessa()
                                    {
                                        Codice = evento.CodiceTipoScommessa,
                                        DescrizioneTipoScommessa = evento.DescrizioneTipoScommessa,
                                        InfoAggiuntiva = evento.InfoAggiuntiva,
                                        Eventi = new List<MovimentoModel.Evento>()
                                        {
                                            evento
                                        }
                                    }
                                };

                                avvenimenti.Add(avvenimento);
                            }
                        }
                    }

                    return avvenimenti;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return null;
        }

        #endregion

        #region Events

        #region Back

        /// <summary>
        /// The work is queued through NavigatorService.AsyncExecute with the value 25. It first
        /// stops every cashout task started through TaskManagerCashoutService, then leaves the view
        /// in the way Embedded selects. A null main page makes the embedded branch do nothing.
        /// </summary>
        private void GoBack(object sender, EventArgs e)
        {
            try
            {
                NavigatorService.AsyncExecute(() =>
                {
                    TaskManagerCashoutService.StopAllTasks();

                    if (!Embedded)
                    {
                        NavigatorService.GoBack();
                    }
                    else
                    {
                        var mainPage = NavigatorService.MainPage;

                        mainPage?.BindViewCarrelloPopup(false);
                    }
                }, 25);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Asks the navigator to select the "Conto" entry.
        /// </summary>
        public void Select()
        {
            try
            {
                NavigatorService.Select("Conto");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Share

        /// <summary>
        /// Checks the storage-write permission and requests it only when the status is Denied. The
        /// code goes on whatever the final status is. Ticket ids starting with "d", "e", "a" or "c"
        /// are shared as text plus a link carrying the id, together with an image of the events
        /// panel. Any other first letter, or a null ticket, shows a not-available message.
        /// </summary>
        private async void ShareScommessa(object sender, EventArgs e)
        {
            try
            {
                var status = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();

                if (status == PermissionStatus.Denied)
                {
                    status = await Permissions.RequestAsync<Permissions.StorageWrite>();
                }

                var ticket = Model?.IdTicket;
                var tipoDocumento = ticket?.Substring(0, 1);

                if (tipoDocumento == "d" || tipoDocumento == "e" || tipoDocumento == "a" || tipoDocumento == "c")
                {
                    var URL = $"{ParameterService.URL_SHARE}?id={ticket}";

                    // Only panelAvvenimenti is captured, through the platform IImageCapture
                    // service, as a byte array. When it returns null, nothing is shared and no
                    // message appears.
                    var stream = DependencyService.Get<IImageCapture>().StackLayoutCapture(panelAvvenimenti);

                    if (stream != null)
                    {
                        // The captured bytes are wrapped in a MemoryStream so the platform IShare
                        // service can attach them as the image.
                        var image = new MemoryStream(stream);

                        await DependencyService.Get<IShare>().Share("", ParameterService.TestoCondivisioneBiglietto + URL, image);
                    }
                }
                else
                {
                    NavigatorService.ShowMessage("CONDIVISIONE", "Servizio non ancora disponibile!", "OK");
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ResetView()
        {
        }

        public void UpdateView()
        {
        }

        #endregion

        #region Refresh

        /// <summary>
        /// Reloads and rebinds the whole detail first, then stops all cashout tasks.
        /// </summary>
        private async void RefreshView(object sender, EventArgs e)
        {
            try
            {
                await BindViewDettaglio();

                TaskManagerCashoutService.StopAllTasks();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Simulatore Sistema

        /// <summary>
        /// Builds the simulator payload and posts it through DataService. When the response carries
        /// a model, it opens the returned file name under URL_ASSETS/simulatoresistemi/. A null or
        /// empty payload does nothing and shows no message, while a null response model shows a
        /// not-available message.
        /// </summary>
        private async void SendSimulatoreSistema(object sender, EventArgs e)
        {
            try
            {
                var avvenimenti = GetSimulatoreAvvenimenti();

                if (avvenimenti?.Count >= 1)
                {
                    var service = new DataService(null);
                    var response = await service.GetSimulatoreSistema(avvenimenti);
                    var model = response?.Response;

                    if (model != null)
                    {
                        var fileName = ParameterService.URL_ASSETS + "/simulatoresistemi/" + model.FileName;

                        if (fileName != null)
                        {
                            NavigatorService.OpenUrl(fileName, true, false, null, false);
                        }
                    }
                    else
                    {
                        NavigatorService.ShowMessage("INFORMAZIONE", "Simulatore attualmente non disponibile!", "OK");
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Flattens the reshaped events into one simulator entry per evento. Returns an empty list
        /// when there are no events or no systems, and null when an exception is caught. Every
        /// entry repeats the full systems data, so the service receives the systems on each pick.
        /// </summary>
        private List<SharedLayer.Models.SimulatoreSistemaModel.SimulatoreAvvenimento> GetSimulatoreAvvenimenti()
        {
            List<SharedLayer.Models.SimulatoreSistemaModel.SimulatoreAvvenimento> avvenimenti = new List<SharedLayer.Models.SimulatoreSistemaModel.SimulatoreAvvenimento>();

            try
            {
                // Reuses GetAvvenimenti so the simulator sees the same event grouping as the
                // screen. Each group has one bet type holding one event, so the nested loops yield
                // one entry per original event.
                IList<MovimentoModel.Avvenimento> avvenimentiSource = GetAvvenimenti(Model, Model?.Dettaglio);

                var sistemi = Model?.Dettaglio?.Sistemi;

                if (avvenimentiSource != null)
                {
                    if (avvenimentiSource.Count >= 1)
                    {
                        if (sistemi != null)
                        {
                            if (sistemi.Count >= 1)
                            {
                                foreach (var avvenimento in avvenimentiSource)
                                {
                                    var tipiScommesse = avvenimento.TipiScommesse;

                                    if (tipiScommesse?.Count >= 1)
                                    {
                                        foreach (var tipoScommessa in tipiScommesse)
                                        {
                                            var eventi = tipoScommessa?.Eventi;

                                            if (eventi?.Count >= 1)
                                            {
                                                foreach (var evento in eventi)
                                                {
                                                    SharedLayer.Models.SimulatoreSistemaModel.SimulatoreAvvenimento avvenimentoSimulatore =
                                                        new SharedLayer.Models.SimulatoreSistemaModel.SimulatoreAvvenimento();

                                                    avvenimentoSimulatore.CodiceDisciplina = avvenimento.CodiceDisciplina;
                                                    avvenimentoSimulatore.CodiceManifestazione = avvenimento.CodiceManifestazione;
                                                    avvenimentoSimulatore.CodiceProgramma = avvenimento.CodiceProgramma.ToString();
                                                    avvenimentoSimulatore.CodiceTipoScommessa = tipoScommessa.Codice;
                                                    avvenimentoSimulatore.Data = avvenimento.DataAvvenimento;
                                                    avvenimentoSimulatore.DataAvvenimento = avvenimento.DataAvvenimento;
                                                    avvenimentoSimulatore.DescrizioneAvvenimento = avvenimento.DescrizioneAvvenimento;
                                                    avvenimentoSimulatore.DescrizioneEvento = evento.DescrizioneEvento;
                                                    avvenimentoSimulatore.DescrizioneManifestazione = avvenimento.DescrizioneManifestazione;
                                                    // These fields have no source in the ticket detail
                                                    // and are sent as fixed values: empty strings, zeros
                                                    // and the referto "A".
                                                    avvenimentoSimulatore.DescrizioneProgramma = "";
                                                    avvenimentoSimulatore.DescrizioneTipoScommessa = evento.DescrizioneTipoScommessa;
                                                    avvenimentoSimulatore.Fissa = avvenimento.Fissa;
                                                    avvenimentoSimulatore.Handicap = 0;
                                                    avvenimentoSimulatore.ImportoEvento = 0;
                                                    avvenimentoSimulatore.InfoAggiuntiva = tipoScommessa.InfoAggiuntiva;
                                                    avvenimentoSimulatore.InfoAggiuntivaChiavi = "";
                                                    avvenimentoSimulatore.InfoAggiuntivaValori = "";
                                                    avvenimentoSimulatore.MatchBRId = avvenimento.CodiceMatch;
                                                    avvenimentoSimulatore.NumeroAvvenimento = avvenimento.NumeroAvvenimento;
                                                    avvenimentoSimulatore.NumeroEvento = evento.NumeroEvento;
                                                    // The quote string has its dots replaced with
                                                    // commas, is parsed by ParserHelper with zero as the
                                                    // fallback, is multiplied by 100 and is formatted
                                                    // with no decimals. If the comma is read as the
                                                    // decimal separator, "1.85" becomes 1.85 and then
                                                    // "185". A null Quota gives "0".
                                                    avvenimentoSimulatore.QuotaEvento = evento.Quota != null ? (((ParserHelper.SafeParseDecimal(evento.Quota?.Replace(".", ","), decimal.Zero))) * 100).ToString("0") : "0";
                                                    avvenimentoSimulatore.Referto = "A";
                                                    avvenimentoSimulatore.RisultatiLive = "";
                                                    avvenimentoSimulatore.SiglaSport = avvenimento.SiglaSport;
                                                    avvenimentoSimulatore.Stato = Model?.DescrizioneStato;
                                                    avvenimentoSimulatore.TipoInfoAggiuntiva = evento.TipoInfoAggiuntiva;
                                                    // The guards above make sistemi non-null here. The
                                                    // three arrays are built from the same list in the
                                                    // same order, so the same index refers to the same
                                                    // system in each.
                                                    avvenimentoSimulatore.NumeroSistemi = sistemi != null ? sistemi.Count : 0;
                                                    avvenimentoSimulatore.CodiciSistema = sistemi?.Select(q => q.Numero).ToArray();
                                                    avvenimentoSimulatore.ImportiSistema = sistemi?.Select(q => q.Importo).ToArray();
                                                    avvenimentoSimulatore.NumeroMultipleSistema = sistemi?.Select(q => q.NumeroCombinazioni).ToArray();

                                                    avvenimenti.Add(avvenimentoSimulatore);
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }

                return avvenimenti;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return null;
        }

        #endregion

        #region Cashing Out

        /// <summary>
        /// XAML click handler. It starts the async overload for the current Model, which catches
        /// its own exceptions.
        /// </summary>
        private void ShowCashingOut(object sender, EventArgs e)
        {
            try
            {
                ShowCashingOut(Model);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Two-step cashout. It first asks the service for a quote, shows the amount divided by
        /// multiply and asks for confirmation, then sends the quoted amount. A null movement or a
        /// null quote response does nothing. A failed quote or a failed send shows the server's
        /// ErrorMessage. Answering NO returns with nothing sent.
        /// </summary>
        public async Task ShowCashingOut(MovimentoModel.Movimento movimento)
        {
            int multiply = 100;

            try
            {
                if (movimento != null)
                {
                    var ticket = movimento.IdTicket;
                    var tipoFrontEnd = NavigatorService.GetTipoFrontEnd();
                    var userInfo = NavigatorService.UserInfo;

                    NavigatorService.ShowWaiting(true, 30);

                    var service = new DataService(null);
                    var response = await service.GetCashingOut(ticket, tipoFrontEnd, userInfo);

                    NavigatorService.HideWaiting(false);

                    if (response != null)
                    {
                        if (response.Performed)
                        {
                            var importoCashout = response.ImportoCashout;
                            // The service amount is treated as cents. For example, 1234 is shown
                            // as 12.34 in the dialog, using the current culture's separator.
                            var importoCashoutView = ((decimal?)importoCashout / multiply);

                            if (!await NavigatorService.ShowDialog("INFORMAZIONE", $"Vuoi richiedere il cashout per un importo di {importoCashoutView?.ToString("0.00")}€ ?", "SI", "NO"))
                            {
                                return;
                            }

                            NavigatorService.ShowWaiting(true, 30);

                            // The raw quoted amount is sent, not the divided display value, so the
                            // request uses the same units the service returned.
                            var request = await service.SendCashout(ticket, tipoFrontEnd, importoCashout, userInfo);

                            NavigatorService.HideWaiting(false);

                            if (request != null)
                            {
                                if (request.Performed)
                                {
                                    // After a successful cashout, the movement list view and the
                                    // main page's balance, last bets and cart frameset are
                                    // rebound, and the cart popup is closed before the success
                                    // message appears. The last bets refresh is awaited before the
                                    // cart is rebound.
                                    var view = NavigatorService.ViewMovimento;

                                    view?.BindView();

                                    var mainPage = NavigatorService.MainPage;

                                    if (mainPage != null)
                                    {
                                        mainPage.BindViewSaldoWagering(request);
                                        await mainPage.BindViewUltimeScommesse();
                                        mainPage.BindViewCarrelloFrameset();
                                        mainPage.BindViewCarrelloPopup(false);
                                    }

                                    NavigatorService.ShowMessage("INFORMAZIONE", "Il cashout è stato applicato con successo!", "OK");
                                }
                                else
                                {
                                    NavigatorService.ShowMessage("ATTENZIONE", request.ErrorMessage, "OK");
                                }
                            }
                        }
                        else
                        {
                            NavigatorService.ShowMessage("ATTENZIONE", response.ErrorMessage, "OK");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Hides the waiting overlay, which may still be up from one of the two service
                // calls, before the exception is reported.
                NavigatorService.HideWaiting(false);
                App.ManageException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Closes the detail through NavigatorService.HideMovimentoDettaglio. Unlike GoBack, it
        /// neither checks Embedded nor stops cashout tasks.
        /// </summary>
        private void Close_Clicked(object sender, EventArgs e)
        {
            try
            {
                NavigatorService.HideMovimentoDettaglio();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #endregion
    }
}
