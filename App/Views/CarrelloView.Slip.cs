using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using SharedLayer.Helpers;
using SharedLayer.Models;
using Xamarin.Forms;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Views
{
    /// <summary>
    /// The slip's own state and rules: which slip and calculation are shown, the stake checks,
    /// the odds and winnings, the systems chosen, the live odds of its events, and sending the
    /// bet or the gold-bonus choice to the server.
    /// </summary>
    public partial class CarrelloView
    {
        #region Properties

        /// <summary>
        /// Raised while an operator's counter-offer (bet referral) runs: visible with the text of
        /// the remaining seconds, then hidden.
        /// </summary>
        public event MessageBetreferralHandler MessageBetreferral;

        /// <summary>
        /// The bonus of each selected system, by system number (BindViewBonusSistema).
        /// </summary>
        private List<BonusValoreModel> BonusValoreSistemas { get; set; } = new List<BonusValoreModel>();

        /// <summary>
        /// The multiple's bonus percentage times 100 (BindViewBonusMultipla).
        /// </summary>
        private decimal BonusValoreMultipla { get; set; }

        /// <summary>
        /// Horse-racing TOT and NAZ slips are staked with a multiplier of the base bet rather
        /// than with an amount.
        /// </summary>
        public bool TipoCarrelloMoltiplicatore => NavigatorService.TipoCarrello == Tipo.Carrello.IppicaTOT ||
                                                  NavigatorService.TipoCarrello == Tipo.Carrello.IppicaNAZ;

        private SignalRService signalRService;

        private bool TimerSignalR { get; set; }

        private DateTime T1SignalR { get; set; }

        #endregion

        #region Init

        /// <summary>
        /// Lets the other slip views (bottom sheet, frameset) read the stake, odds and winnings
        /// shown here.
        /// </summary>
        private void InitView()
        {
            try
            {
                NavigatorService.CarrelloImporto = txtImportoMultipla;
                NavigatorService.CarrelloQuotaTotale = lblQuotaTotale;
                NavigatorService.CarrelloVincitaPotenziale = lblVincitaPotenziale;

                txtImportoMultipla.Completed += UpdateImportoMultipla;
                btnSendScommessaMultipla.Clicked += SendScommessa;
                btnSendScommessaSistema.Clicked += SendScommessa;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void UpdateImportoMultipla(object sender, EventArgs e)
        {
            try
            {
                NavigatorService.CheckImportoCarrelloBetreferral(txtImportoMultipla.Value);
                BindViewQuoteSelected();
                CheckImportiMinimi(false);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region IView

        public void UpdateView()
        {
            try
            {
                BindViewUpdated(false).GetAwaiter();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Rebinds the slip after it changed, then its systems when it is a system slip.
        /// </summary>
        public async Task BindViewUpdated(bool fromDelete)
        {
            try
            {
                await BindView();

                if (NavigatorService.TipoCalcolo == Tipo.Calcolo.Sistema)
                {
                    await CheckStatoSistemi();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public bool IsEmpty()
        {
            try
            {
                return !NavigatorService.ExistScommessa(NavigatorService.TipoCarrello);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return true;
        }

        #endregion

        #region Tipo carrello e calcolo

        /// <summary>
        /// One image for each slip that holds bets; the slip shown is at full opacity.
        /// </summary>
        private void BindViewTipoCarrello()
        {
            try
            {
                var tipoCarrello = NavigatorService.TipoCarrello;

                SetImageTipoCarrello(imgCarrelloReale, NavigatorService.ExistScommesseReale, tipoCarrello == Tipo.Carrello.Reale);
                SetImageTipoCarrello(imgCarrelloVirtuale, NavigatorService.ExistScommesseVirtuale, tipoCarrello == Tipo.Carrello.Virtuale);
                SetImageTipoCarrello(imgCarrelloIppicaQF, NavigatorService.ExistScommesseIppicaQF, tipoCarrello == Tipo.Carrello.IppicaQF);
                SetImageTipoCarrello(imgCarrelloIppicaSC, NavigatorService.ExistScommesseIppicaSC, tipoCarrello == Tipo.Carrello.IppicaSC);
                SetImageTipoCarrello(imgCarrelloIppicaTOT, NavigatorService.ExistScommesseIppicaTOT, tipoCarrello == Tipo.Carrello.IppicaTOT);
                SetImageTipoCarrello(imgCarrelloIppicaNAZ, NavigatorService.ExistScommesseIppicaNAZ, tipoCarrello == Tipo.Carrello.IppicaNAZ);

                var empty = IsEmpty();
                panelEmptyInfo.IsVisible = empty;
                btnDelete.IsVisible = !empty;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void SetImageTipoCarrello(Image image, bool exist, bool selected)
        {
            image.IsVisible = exist;
            image.Opacity = selected ? 1 : 0.4;
        }

        /// <summary>
        /// Stores the calculation and shows its tab and panel: the multiple's stake or the
        /// systems.
        /// </summary>
        private void SetTipoCalcolo(Tipo.Calcolo tipoCalcolo, Tipo.Carrello tipoCarrello)
        {
            try
            {
                NavigatorService.TipoCalcolo = tipoCalcolo;

                var sistema = tipoCalcolo == Tipo.Calcolo.Sistema;
                lblMultiple.FontAttributes = sistema ? FontAttributes.None : FontAttributes.Bold;
                lblMultiple.TextColor = sistema ? Color.Gray : Color.Black;
                lblSistema.FontAttributes = sistema ? FontAttributes.Bold : FontAttributes.None;
                lblSistema.TextColor = sistema ? Color.Black : Color.Gray;

                panelCalcoloMultipla.IsVisible = IsVisibleMultipla(tipoCalcolo);
                panelCalcoloSistema.IsVisible = sistema && tipoCarrello != Tipo.Carrello.IppicaTOT && tipoCarrello != Tipo.Carrello.IppicaNAZ;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ShowCarrelloReale(bool fromDelete = false)
        {
            ShowCarrello(Tipo.Carrello.Reale, fromDelete);
        }

        public void ShowCarrelloVirtuale(bool fromDelete = false)
        {
            ShowCarrello(Tipo.Carrello.Virtuale, fromDelete);
        }

        public void ShowCarrelloIppicaQF()
        {
            ShowCarrello(Tipo.Carrello.IppicaQF, false);
        }

        public void ShowCarrelloIppicaSC()
        {
            ShowCarrello(Tipo.Carrello.IppicaSC, false);
        }

        public void ShowCarrelloIppicaTOT()
        {
            ShowCarrello(Tipo.Carrello.IppicaTOT, false);
        }

        public void ShowCarrelloIppicaNAZ()
        {
            ShowCarrello(Tipo.Carrello.IppicaNAZ, false);
        }

        /// <summary>
        /// Switches the slip shown to tipoCarrello and rebinds it; an open referral belongs to the
        /// slip left, so it ends.
        /// </summary>
        private void ShowCarrello(Tipo.Carrello tipoCarrello, bool fromDelete)
        {
            try
            {
                NavigatorService.TipoCarrello = tipoCarrello;
                NavigatorService.StopTimerBetreferral();
                panelEsitoOKScommessa.IsVisible = false;
                panelEsitoOKPrenotazione.IsVisible = false;
                panelOpacityContainer.IsVisible = false;

                BindViewUpdated(fromDelete).GetAwaiter();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Quote e vincite

        /// <summary>
        /// The slip's total odds (the product of the chosen odds, which are held in hundredths;
        /// of the outcomes of one entry, which never win together, the highest: a multiple keeps
        /// the bet types of one event that may be combined in entries of their own) and the
        /// potential win of the stake with the multiple's bonus.
        /// </summary>
        private void BindViewQuoteSelected()
        {
            try
            {
                var tipoCarrello = NavigatorService.TipoCarrello;
                var scommesse = NavigatorService.GetScommessas(tipoCarrello);

                var quote = tipoCarrello == Tipo.Carrello.IppicaQF
                    ? NavigatorService.GetEventiIppica(scommesse)?.Select(q => q.Quota).ToList()
                    : scommesse?.Select(s => NavigatorService.GetEventi(new List<ScommessaGroupModel> { s })).Where(e => e.Count > 0).Select(e => e.Max(q => q.Quota)).ToList();

                var quotaTotale = GetQuotaTotale(quote);
                var importo = txtImportoMultipla.Value ?? 0;
                var bonus = tipoCarrello == Tipo.Carrello.Reale || tipoCarrello == Tipo.Carrello.Virtuale ? GetBonusPercentuale(NavigatorService.Bonus) : 0;
                var vincitaPotenziale = GetVincitaPotenziale(importo, quotaTotale, bonus);

                lblQuotaTotale.Text = quotaTotale.ToString("0.00");
                lblVincitaPotenziale.Text = vincitaPotenziale.ToString("0.00");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The product of odds held in hundredths, e.g. 150 and 200 give 3.00; 0 with no odds. It
        /// is not rounded: the win is worked out on the whole product, as the ticket's.
        /// </summary>
        internal static decimal GetQuotaTotale(IList<int> quote)
        {
            if (quote == null || quote.Count == 0)
                return 0;

            decimal quotaTotale = 1;
            foreach (var quota in quote)
                quotaTotale *= quota / 100M;
            return quotaTotale;
        }

        /// <summary>
        /// The bonus percentage compounded once for each repetition, as the slip shows it: 5 % on
        /// 3 repetitions gives 15.76 %.
        /// </summary>
        internal static decimal GetBonusPercentuale(BonusModel bonus)
        {
            if (bonus == null || bonus.Valore <= 0)
                return 0;

            return Math.Round((((decimal)Math.Pow((double)(decimal.One + (bonus.Valore / 100)), bonus.Ripetizioni)) - 1) * 100, 2);
        }

        /// <summary>
        /// Stake times odds plus the bonus on it, e.g. 10 at 3.00 with 10 % gives 33.00.
        /// </summary>
        internal static decimal GetVincitaPotenziale(decimal importo, decimal quotaTotale, decimal bonusPercentuale)
        {
            var vincita = importo * quotaTotale;
            return Math.Round(vincita + (vincita * bonusPercentuale / 100), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Follows the odds of the slip's events while it is shown: a change marks the slip as
        /// changed and recomputes its winnings.
        /// </summary>
        private void BindViewQuoteLive()
        {
            try
            {
                var eventi = NavigatorService.GetEventi(NavigatorService.GetScommessas(NavigatorService.TipoCarrello));
                if (eventi != null)
                {
                    foreach (var evento in eventi)
                    {
                        evento.QuotaChanged -= Evento_QuotaChanged;
                        evento.QuotaChanged += Evento_QuotaChanged;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void Evento_QuotaChanged(string id, int quota, int oldQuota)
        {
            try
            {
                // The event is raised before the new odds are stored, so the slip is read again
                // once the change is done.
                Device.BeginInvokeOnMainThread(() =>
                {
                    CheckStatoVariazioni();
                    BindViewQuoteSelected();
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// An event whose odds moved away from the odds it was chosen at asks the user to accept
        /// the new odds before betting.
        /// </summary>
        private void CheckStatoVariazioni()
        {
            try
            {
                var eventi = NavigatorService.GetEventi(NavigatorService.GetScommessas(NavigatorService.TipoCarrello));
                var variazione = eventi?.Any(q => q.QuotaSelected > 0 && q.Quota != q.QuotaSelected) ?? false;

                panelQuoteVariazione.IsVisible = variazione;
                btnSendScommessaMultipla.Text = variazione ? "ACCETTA" : "SCOMMETTI";
                btnSendScommessaSistema.Text = variazione ? "ACCETTA" : "SCOMMETTI";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Controlli

        /// <summary>
        /// The multiple's stake must be above zero, not below the slip's minimum and, for a
        /// logged user, within the balance (with the gold bonus, within the gold balance); the
        /// send buttons follow. Amounts of the balance are in hundredths.
        /// </summary>
        private bool CheckImportiMinimi(bool showMessage)
        {
            try
            {
                var tipoCarrello = NavigatorService.TipoCarrello;
                var importo = TipoCarrelloMoltiplicatore ? NavigatorService.VincitaPotenzialeIppica : (txtImportoMultipla.Value ?? 0);
                var infoApplicazione = ParameterService.InfoApplicazione;

                decimal? minimo = null;
                if (tipoCarrello == Tipo.Carrello.Reale)
                    minimo = infoApplicazione?.ImportoMinimoMultiplaReale;
                else if (tipoCarrello == Tipo.Carrello.Virtuale)
                    minimo = infoApplicazione?.ImportoMinimoMultiplaVirtuale;
                else
                    minimo = infoApplicazione?.ImportoMinimoMultiplaIppica;

                string messaggio = null;
                if (importo <= 0)
                {
                    messaggio = "Inserisci l'importo della scommessa";
                }
                else if (minimo != null && importo < minimo)
                {
                    messaggio = $"L'importo minimo della scommessa è {minimo.Value:0.00} €";
                }
                else if (!CheckSaldo(importo, false))
                {
                    messaggio = "Saldo insufficiente";
                }

                var check = messaggio == null;
                btnSendScommessaMultipla.IsEnabled = check;
                if (NavigatorService.TipoCalcolo != Tipo.Calcolo.Sistema)
                    NavigatorService.MainPage?.UpdateCommandsCarrelloPopup(null, check, null);

                if (!check && showMessage)
                {
                    NavigatorService.ShowMessage("ATTENZIONE", messaggio, "OK");
                }
                return check;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// A logged player's stake must be within what the player can stake; the reason is told
        /// when showMessage.
        /// </summary>
        private bool CheckSaldo(decimal importo, bool showMessage)
        {
            if (NavigatorService.UserInfo?.Authenticated == true)
            {
                var saldo = GetSaldoDisponibile();
                if (saldo != null && importo * 100 > saldo)
                {
                    if (showMessage)
                    {
                        NavigatorService.ShowMessage("ATTENZIONE", "Saldo insufficiente", "OK");
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// What the player can stake, in hundredths: the gold balance when the gold bonus is on,
        /// otherwise the balance of this slip with its bonus, or the card's balance.
        /// </summary>
        private decimal? GetSaldoDisponibile()
        {
            var bonusDettaglio = NavigatorService.BonusDettaglio;
            if (chkGoldBonus.IsToggled && bonusDettaglio?.MaxGold != null)
                return bonusDettaglio.MaxGold;

            return bonusDettaglio?.MaxReal ?? NavigatorService.UserInfo?.Saldo;
        }

        /// <summary>
        /// The multiple's potential win may not pass the operator's maximum when that check is on.
        /// </summary>
        private bool CheckVincitaPotenzialeMultipla(bool showMessage = false)
        {
            try
            {
                var infoApplicazione = ParameterService.InfoApplicazione;
                var massimo = infoApplicazione?.VincitaPotenzialeMassimaMultipla;

                if (infoApplicazione?.CheckVincitaPotenzialeMassimaMultipla == true && massimo != null)
                {
                    var vincitaPotenziale = NavigatorService.GetNumeric(lblVincitaPotenziale.Text);
                    if (vincitaPotenziale > massimo)
                    {
                        if (showMessage)
                            NavigatorService.ShowMessage("ATTENZIONE", $"La vincita potenziale supera il massimo consentito di {massimo.Value:0.00} €", "OK");
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// A system slip needs a stake and, when that check is on, a maximum win of the whole
        /// ticket within the operator's maximum; the reason is told when showMessage.
        /// </summary>
        private bool CheckVincitaPotenzialeSistema(bool showMessage = false)
        {
            try
            {
                var importoTotale = NavigatorService.GetNumeric(lblImportoTotaleSistema.Text);
                if (importoTotale <= 0)
                {
                    if (showMessage)
                        NavigatorService.ShowMessage("ATTENZIONE", "Seleziona almeno un sistema e il suo importo", "OK");
                    return false;
                }

                var infoApplicazione = ParameterService.InfoApplicazione;
                var massimo = infoApplicazione?.VincitaPotenzialeMassimaSistemaTotale;
                if (infoApplicazione?.CheckVincitaPotenzialeMassimaSistemaTotale == true && massimo != null)
                {
                    var vincitaMassima = NavigatorService.GetNumeric(lblTicketMaxTotal.Text);
                    if (vincitaMassima > massimo)
                    {
                        if (showMessage)
                            NavigatorService.ShowMessage("ATTENZIONE", $"La vincita massima supera il massimo consentito di {massimo.Value:0.00} €", "OK");
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// Each chosen system: a stake per combination not below the operator's minimum and, when
        /// that check is on, a maximum win within the maximum for one system.
        /// </summary>
        private bool CheckSingolaScommessaSistema(bool showMessage = false)
        {
            try
            {
                var sistemi = GetSistemi(true);
                if (sistemi == null || sistemi.Count == 0)
                {
                    if (showMessage)
                        NavigatorService.ShowMessage("ATTENZIONE", "Seleziona almeno un sistema", "OK");
                    return false;
                }

                var infoApplicazione = ParameterService.InfoApplicazione;
                var minimo = infoApplicazione?.ImportoMinimoSistema;
                var massimo = infoApplicazione?.VincitaPotenzialeMassimaSistemaSingolo;

                foreach (var sistema in sistemi)
                {
                    if (minimo != null && sistema.Importo < minimo)
                    {
                        if (showMessage)
                            NavigatorService.ShowMessage("ATTENZIONE", $"L'importo minimo per combinazione è {minimo.Value:0.00} €", "OK");
                        return false;
                    }
                    if (infoApplicazione?.CheckVincitaPotenzialeMassimaSistemaSingolo == true && massimo != null && sistema.Massimo > massimo)
                    {
                        if (showMessage)
                            NavigatorService.ShowMessage("ATTENZIONE", $"La vincita del sistema {sistema.Numero} supera il massimo consentito di {massimo.Value:0.00} €", "OK");
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        #endregion

        #region Sistemi

        /// <summary>
        /// The systems of the slip (the same instances its system rows show); only the chosen
        /// ones when soloSelezionati.
        /// </summary>
        private IList<SistemaModel> GetSistemi(bool soloSelezionati)
        {
            try
            {
                var sistemi = NavigatorService.Sistemi;
                if (sistemi != null)
                {
                    return soloSelezionati ? sistemi.Where(q => q.Selected).ToList() : sistemi.ToList();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// The lowest and highest win of the chosen systems. Sport and virtual slips work them
        /// out here from the combinations of their events; the others ask the server.
        /// </summary>
        internal async Task BindMinimoMassimale()
        {
            try
            {
                if (NavigatorService.TipoCalcolo != Tipo.Calcolo.Sistema)
                    return;

                var tipoCarrello = NavigatorService.TipoCarrello;
                if (tipoCarrello == Tipo.Carrello.Reale || tipoCarrello == Tipo.Carrello.Virtuale)
                {
                    var scommesse = NavigatorService.GetScommessas(tipoCarrello);
                    var eventi = NavigatorService.GetEventi(scommesse);
                    var sistemi = GetSistemi(true);
                    var posizionali = GetSistemiPosizionali(scommesse, eventi);

                    decimal? ticketMinimo = null;
                    decimal ticketMassimo = 0;
                    foreach (var sistema in sistemi ?? new List<SistemaModel>())
                    {
                        var combinazioniPosizionali = posizionali?.FirstOrDefault(q => q.FirstOrDefault()?.Count == sistema.Numero);
                        var combinazioni = GetCombinazioni(combinazioniPosizionali, eventi);
                        var minMax = GetVinciteSistema(combinazioni, sistema.Importo);

                        sistema.Minimo = minMax.Item1;
                        sistema.Massimo = minMax.Item2;
                        ticketMinimo = ticketMinimo == null ? minMax.Item1 : Math.Min(ticketMinimo.Value, minMax.Item1);
                        ticketMassimo += minMax.Item2;
                    }

                    Device.BeginInvokeOnMainThread(() => BindViewMinimoMassimale(ticketMinimo ?? 0, ticketMassimo, sistemi));
                }
                else
                {
                    await CarrelloMultiple((result, importo) =>
                    {
                        var sistemi = GetSistemi(true) ?? new List<SistemaModel>();
                        foreach (var sistemaResult in result.Sistema ?? new List<ImportiVincitaMinMaxTotaliSistemaModel>())
                        {
                            var sistema = sistemi.FirstOrDefault(q => q.Numero.ToString() == sistemaResult.CodiceSistema);
                            if (sistema != null)
                            {
                                sistema.Minimo = ParserHelper.SafeParseDecimal(sistemaResult.SistemaQMin, 0) / 100;
                                sistema.Massimo = ParserHelper.SafeParseDecimal(sistemaResult.SistemaQMax, 0) / 100;
                            }
                        }

                        var ticketMinimo = ParserHelper.SafeParseDecimal(result.TicketQMin, 0) / 100;
                        var ticketMassimo = ParserHelper.SafeParseDecimal(result.TicketQMax, 0) / 100;
                        Device.BeginInvokeOnMainThread(() => BindViewMinimoMassimale(ticketMinimo, ticketMassimo, sistemi));
                    });
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The lowest win (one combination, the lowest odds) and the highest (every event won by
        /// its highest outcome: the combinations of those outcomes, as two outcomes of one event
        /// never win together) of a system whose combinations each take the stake importo; each
        /// combination's win in cents, as the ticket's.
        /// </summary>
        internal static Tuple<decimal, decimal> GetVinciteSistema(IList<CombinazioneModel> combinazioni, decimal importo)
        {
            if (combinazioni == null || combinazioni.Count == 0)
                return Tuple.Create(0M, 0M);

            var vincita = new Func<CombinazioneModel, decimal>(q => Math.Round(importo * GetQuotaTotale(q.Eventi?.Select(e => e.Quota).ToList()), 2, MidpointRounding.AwayFromZero));
            var migliori = combinazioni.SelectMany(q => q.Eventi).GroupBy(e => new { e.CodiceProgramma, e.NumeroAvvenimento }).Select(g => g.OrderByDescending(e => e.Quota).First()).ToList();
            return Tuple.Create(combinazioni.Min(vincita), combinazioni.Where(q => q.Eventi.All(migliori.Contains)).Sum(vincita));
        }

        private void BindViewMinimoMassimale(decimal ticketMinimo, decimal ticketMassimo, IList<SistemaModel> sistemi)
        {
            try
            {
                lblTicketMinTotal.Text = ticketMinimo.ToString("0.00");
                lblTicketMaxTotal.Text = ticketMassimo.ToString("0.00");

                var main = NavigatorService.MainPage;
                foreach (var sistema in sistemi ?? new List<SistemaModel>())
                {
                    GetItem(sistema)?.BindView(true);
                    main?.UpdateViewCarrelloPopupMinMax(sistema.Numero, sistema.Minimo, sistema.Massimo);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Invio

        private void SendScommessa(object sender, EventArgs e)
        {
            try
            {
                if ((sender as Button)?.Text == "ACCETTA")
                {
                    AccettaVariazioni();
                }
                else
                {
                    SendScommessa().GetAwaiter();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The user takes the new odds: they become the chosen ones and the slip is shown again.
        /// </summary>
        private void AccettaVariazioni()
        {
            try
            {
                foreach (var evento in NavigatorService.GetEventi(NavigatorService.GetScommessas(NavigatorService.TipoCarrello)) ?? new List<EventoModel>())
                {
                    evento.QuotaSelected = evento.Quota;
                }
                CheckStatoVariazioni();
                BindViewQuoteSelected();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void SendPrenotazione()
        {
            SendPrenotazione(null, EventArgs.Empty);
        }

        /// <summary>
        /// Places the bet of the slip shown. Only a logged player bets (the login opens first);
        /// the stake is checked as the slip's rules say and a slip with no bet or no stake is not
        /// sent. On success the balance and bonus follow the server's answer, the ticket is shown
        /// and the slip is emptied; otherwise the server's reason is shown.
        /// </summary>
        public async Task SendScommessa(bool fromBottomsheet = false)
        {
            try
            {
                var login = NavigatorService.UserInfo;
                if (login == null || !login.Authenticated)
                {
                    await NavigatorService.ShowLogin(null);
                    return;
                }

                var tipoCalcolo = NavigatorService.TipoCalcolo;
                var tipoCarrello = NavigatorService.TipoCarrello;
                var sistema = tipoCalcolo == Tipo.Calcolo.Sistema;
                var ippica = tipoCarrello != Tipo.Carrello.Reale && tipoCarrello != Tipo.Carrello.Virtuale;

                bool check;
                if (sistema)
                {
                    check = CheckVincitaPotenzialeSistema(true) && CheckSingolaScommessaSistema(true);
                }
                else
                {
                    check = CheckImportiMinimi(true) && CheckVincitaPotenzialeMultipla(true);
                }

                decimal importo = sistema ? NavigatorService.GetNumeric(lblImportoTotaleSistema.Text)
                                          : TipoCarrelloMoltiplicatore ? NavigatorService.VincitaPotenzialeIppica : (txtImportoMultipla.Value ?? 0);

                if (!check || !CheckSaldo(importo, true))
                    return;

                var scommesse = NavigatorService.GetScommessas(tipoCarrello)
                    ?.Select(q => ippica ? new ScommessaModel(null, null, q.Corsa, q.TipoScommessaIppicas) { Fissa = q.Fissa }
                                         : new ScommessaModel(NavigatorService.GetAvvenimento(q.Avvenimento), NavigatorService.GetTipoScommessas(q.TipoScommessas)) { Fissa = q.Fissa })
                    ?.ToList();

                if (scommesse?.Count >= 1 && importo > 0)
                {
                    NavigatorService.ShowWaiting(true, 300);
                    imgWaiting.IsVisible = true;
                    btnSendScommessaMultipla.IsEnabled = false;
                    btnSendScommessaSistema.IsEnabled = false;
                    panelScommesse.IsEnabled = false;

                    var carrello = new CarrelloModel
                    {
                        Importo = importo,
                        Scommessas = scommesse,
                        Sistemi = sistema ? NavigatorService.GetSistemi(GetSistemi(true)) : null,
                        Calcolo = tipoCalcolo.ToString(),
                        Tipo = tipoCarrello.ToString(),
                        SogliaQuotaSistemi = login.BonusSistema?.QuotaMinima ?? 0,
                        BonusMultipla = GetBonusValoreMultipla(),
                        BonusSistema = GetBonusValoreSistema()
                    };

                    var response = await new DataService().SendScommessa(login, carrello, NavigatorService.GetTipoFrontEnd());

                    imgWaiting.IsVisible = false;
                    btnSendScommessaMultipla.IsEnabled = true;
                    btnSendScommessaSistema.IsEnabled = true;
                    panelScommesse.IsEnabled = true;
                    NavigatorService.HideWaiting(true);

                    if (response?.Performed == true)
                    {
                        NavigatorService.SetDettaglioBonus(response);
                        NavigatorService.MainPage?.BindViewSaldoWagering(response);
                        _ = global::App.Interfaces.GalritecService.Shared.BetPlacementReportEvent(login.Carta, tipoCarrello.ToString(), importo, NavigatorService.UserInfo?.Saldo ?? 0);

                        lblTicketEsitoOKScommessa.Text = response.IdTicket;
                        panelOpacityContainer.IsVisible = true;
                        panelEsitoOKScommessa.IsVisible = true;

                        NavigatorService.StopTimerBetreferral();
                        NavigatorService.ClearCarrello(tipoCarrello);
                        NavigatorService.Sistemi = null;
                        NavigatorService.UpdateCarrello(true);

                        if (fromBottomsheet)
                        {
                            var main = NavigatorService.MainPage;
                            if (main != null)
                                await main.HideCarrelloBottomsheet();
                        }

                        NavigatorService.ShowStoreReview();

                        // The slip view is not on screen, so the ticket is also told in a message.
                        _ = NavigatorService.ShowMessage("SCOMMESSA ACCETTATA", "Biglietto " + response.IdTicket, "OK");
                    }
                    else
                    {
                        await NavigatorService.ShowMessage("ATTENZIONE", response?.ErrorMessage ?? response?.Descrizione ?? "Scommessa non accettata", "OK");
                    }
                }
            }
            catch (Exception ex)
            {
                NavigatorService.HideWaiting(true);
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Turns the gold bonus (bet with the wagering balance) on or off for the player on the
        /// server, and keeps the choice the server confirms.
        /// </summary>
        public async Task SendFlagBW()
        {
            try
            {
                var login = NavigatorService.UserInfo;
                if (login != null)
                {
                    var flagBW = login.FlagBW == 1 ? 0 : 1;
                    var response = await new DataService().SendFlagBW(login, flagBW, NavigatorService.GetTipoFrontEnd());
                    if (response?.Performed == true)
                    {
                        login.FlagBW = flagBW;
                    }
                    BindViewFlagBW();
                    CheckImportiMinimi(false);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Empties the slip shown, after the user confirms when conferma; true when emptied.
        /// </summary>
        public async Task<bool> DeleteCarrello(bool conferma = true)
        {
            try
            {
                if (conferma)
                {
                    var ok = await NavigatorService.ShowDialog("ATTENZIONE", "Vuoi eliminare tutte le scommesse?", "SI", "NO");
                    if (!ok)
                        return false;
                }

                NavigatorService.StopTimerBetreferral();
                NavigatorService.ClearCarrello(NavigatorService.TipoCarrello);
                NavigatorService.Sistemi = null;
                panelCombinazioniSistema.Children.Clear();
                NavigatorService.UpdateCarrello(true);
                return true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        #endregion

        #region Bet referral

        public void HideTimerBetreferral()
        {
            try
            {
                MessageBetreferral?.Invoke(false, null);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void UpdateTimerBetreferral(int seconds)
        {
            try
            {
                MessageBetreferral?.Invoke(true, $"Proposta valida ancora {seconds} secondi");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Soft keyboard

        /// <summary>
        /// Opens the numeric keypad on the multiple's stake, starting from empty input as
        /// EntryKeyboard does (OK with nothing typed keeps the old stake).
        /// </summary>
        public void ShowSoftKeyboard()
        {
            try
            {
                if (!NavigatorService.IsVisibleSoftKeyboard)
                {
                    txtImportoMultipla.OldValue = txtImportoMultipla.Value;
                    txtImportoMultipla.Value = null;
                    txtImportoMultipla.Text = null;
                }
                NavigatorService.ShowSoftKeyboard(txtImportoMultipla);
                panelSoftKeyboard.IsVisible = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region SignalR

        /// <summary>
        /// Opens the live-odds connection and takes the odds updates of the slip's events.
        /// </summary>
        private async Task InitSignalR()
        {
            try
            {
                if (signalRService == null)
                {
                    signalRService = new SignalRService();
                    signalRService.UpdatedEvento += SignalRService_UpdatedEvento;
                }
                await signalRService.Start();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Subscribes the slip's events on the connection.
        /// </summary>
        private void StartSignalR()
        {
            try
            {
                var connectionId = SignalRService.ConnectionId;
                var eventoIds = NavigatorService.GetEventi(NavigatorService.GetScommessas(NavigatorService.TipoCarrello))?.Select(q => q.Id).ToList();
                signalRService?.RegisterEventi(connectionId, eventoIds);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Every 15 seconds tells the server the connection is still used; when it is not, the
        /// slip's events are subscribed again.
        /// </summary>
        private void StartTimingKeepAliveSignalR()
        {
            try
            {
                if (!TimerSignalR)
                {
                    T1SignalR = DateTime.MinValue;
                    TimerSignalR = true;

                    Device.StartTimer(TimeSpan.FromSeconds(15), () =>
                    {
                        var t2 = DateTime.Now;
                        if (!NavigatorService.ConnectivityBroken && (t2 - T1SignalR).TotalSeconds >= 15)
                        {
                            T1SignalR = t2;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                if (TimerSignalR)
                                {
                                    _ = KeepAliveSignalR();
                                }
                            });
                        }
                        return TimerSignalR;
                    });
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async Task KeepAliveSignalR()
        {
            try
            {
                var connectionId = SignalRService.ConnectionId;
                if (connectionId != null && signalRService != null)
                {
                    if (!await signalRService.KeepAliveSignalR(connectionId))
                    {
                        StartSignalR();
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void SignalRService_UpdatedEvento(string eventoId, DataSignalRModel.EventoSignalR eventoSignalR)
        {
            try
            {
                var evento = NavigatorService.GetEventi(NavigatorService.GetScommessas(NavigatorService.TipoCarrello))?.FirstOrDefault(q => q.Id == eventoId);
                if (evento != null && eventoSignalR != null)
                {
                    Device.BeginInvokeOnMainThread(() => { evento.Quota = eventoSignalR.Quota; });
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
