/*
 * Wraps each account action of the server in one awaited GetModel call: every method builds an
 * anonymous request object whose property names are the JSON keys the action reads, and returns
 * what GetModel yields. Methods that act for a logged player send Utente(userInfo) under utente
 * together with a tipo_frontend value, bookings send cod_sessione instead, and shared tickets,
 * cashout info, the slip's sums, the simulator and the log carry no player at all. No method keeps
 * state between calls; GetLastOpenTicketAsync and IsGetCashOutModeRealTime are the two that work
 * on the reply instead of returning it as received.
 */
using App.Models;
using SharedLayer.LiveTickets;
using SharedLayer.Models;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace App.Services
{
    /// <summary>
    /// Account calls: movements, open tickets, bookings, the slip's sums, cashout and the remote
    /// log. The player travels as card and token (see Utente).
    /// </summary>
    public partial class DataService
    {
        #region ACCESSO E IMPOSTAZIONI

        /// <summary>
        /// The player's session and balances, or a model with Authenticated false for wrong
        /// credentials.
        /// </summary>
        public async Task<LoginModel> Login(string username, string password)
        {
            // The front-end type is read from NavigatorService here instead of being passed in as
            // most methods of this class take it, so logging in needs only the two credentials.
            return await GetModel<LoginModel>("Login", new { username, password, tipo_frontend = NavigatorService.GetTipoFrontEnd() });
        }

        /// <summary>
        /// The operator's settings for this app (addresses, flags, amounts, texts).
        /// </summary>
        public async Task<InfoApplicazioneModel> GetInfoApplicazione()
        {
            return await GetModel<InfoApplicazioneModel>("GetInfoApplicazione", new { tipo_frontend = NavigatorService.GetTipoFrontEnd() });
        }

        /// <summary>
        /// The rows of one casino page; the token names the player where the page needs one.
        /// </summary>
        public async Task<IList<SharedLayer.Models.Casino.CasinoDataModel>> GetCasinoPage(string page, string token)
        {
            // Unlike the player calls, the token goes as a plain field next to page, not through
            // Utente.
            return await GetModel<List<SharedLayer.Models.Casino.CasinoDataModel>>("GetCasinoPage", new { page, token });
        }

        #endregion

        #region MOVIMENTI E BIGLIETTI

        public async Task<IList<MovimentoItemModel>> GetMovimenti(LoginModel userInfo, string tipoFrontEnd, bool scommesseAperte, IList<FiltroMovimentiModel> filtriMovimenti)
        {
            // filtri carries the caller's list as it stands; aperte true asks the same action for
            // open bets only, which is how GetOpenTickAsync uses it.
            return await GetModel<List<MovimentoItemModel>>("GetMovimenti", new { utente = Utente(userInfo), tipo_frontend = tipoFrontEnd, aperte = scommesseAperte, filtri = filtriMovimenti });
        }

        public async Task<IList<MovimentoItemModel>> GetCondivisioni(string ticket, string tipoFrontEnd, string fisico)
        {
            // Shared tickets are looked up by ticket id and the fisico value alone, with no player
            // attached.
            return await GetModel<List<MovimentoItemModel>>("GetCondivisioni", new { idticket = ticket, tipo_frontend = tipoFrontEnd, fisico });
        }

        public async Task<MovimentoModel.Dettaglio> GetDettaglioMovimento(LoginModel userInfo, string ticket, string ambiente, string codiceTipoGioco)
        {
            // ambiente travels under the tipo_frontend key, next to the ticket id and
            // cod_tipo_gioco.
            return await GetModel<MovimentoModel.Dettaglio>("GetDettaglioMovimento", new { utente = Utente(userInfo), idticket = ticket, tipo_frontend = ambiente, cod_tipo_gioco = codiceTipoGioco });
        }

        public async Task<IList<MovimentoModel.Movimento>> GetUltimiMovimentiIppica(LoginModel userInfo, string ambiente)
        {
            return await GetModel<List<MovimentoModel.Movimento>>("GetUltimiMovimentiIppica", new { utente = Utente(userInfo), tipo_frontend = ambiente });
        }

        public async Task<IList<MovimentoItemModel>> GetOpenTickAsync(LoginModel userInfo, string tipoFrontEnd)
        {
            // Same GetMovimenti action as above with aperte fixed to true and no filtri key at
            // all.
            return await GetModel<List<MovimentoItemModel>>("GetMovimenti", new { utente = Utente(userInfo), tipo_frontend = tipoFrontEnd, aperte = true });
        }

        /// <summary>
        /// The player's open tickets, the most recent first, as the live panel lists them.
        /// </summary>
        public async Task<List<MovimentoItemModel>> GetLastOpenTicketAsync(LoginModel userInfo, string tipoFrontEnd)
        {
            // A null reply stays null through the ?. below instead of failing inside
            // OrderByDescending.
            var tickets = await GetOpenTickAsync(userInfo, tipoFrontEnd);
            // OrderByDescending is stable, so tickets with equal Emissione keep the server's
            // order: emissions 10:00, 11:00, 10:00 come back as 11:00, then the two 10:00 tickets
            // in their original order.
            return tickets?.OrderByDescending(q => q.Emissione).ToList();
        }

        /// <summary>
        /// Address and access token of the live-ticket hub for this player.
        /// </summary>
        public async Task<TicketNegotiation.Response> NegotiateAsync(LoginModel userInfo)
        {
            // The hub name is taken from HubNames.TicketHubName, so every negotiation asks for the
            // ticket hub.
            return await GetModel<TicketNegotiation.Response>("Negotiate", new { utente = Utente(userInfo), hub = HubNames.TicketHubName });
        }

        #endregion

        #region CARRELLO E PRENOTAZIONI

        public async Task<ResponseModel> SendPrenotazione(CarrelloModel carrello, string codiceSessione, string tipoFrontEnd)
        {
            // Bookings are tied to the session code, not to a player, so this sends no Utente.
            return await GetModel<ResponseModel>("SendPrenotazione", new { carrello, cod_sessione = codiceSessione, tipo_frontend = tipoFrontEnd });
        }

        public async Task<IList<PrenotazioneModel.Prenotazione>> GetPrenotazioni(string codiceSessione)
        {
            return await GetModel<List<PrenotazioneModel.Prenotazione>>("GetPrenotazioni", new { cod_sessione = codiceSessione });
        }

        public async Task<PrenotazioneModel.Cancellazione.Response> DeletePrenotazione(string codiceSessione, string idPrenotazione)
        {
            return await GetModel<PrenotazioneModel.Cancellazione.Response>("DeletePrenotazione", new { cod_sessione = codiceSessione, id_prenotazione = idPrenotazione });
        }

        public async Task<ImportiVincitaMinMaxTotaliModel> GetImportiVincitaMinMaxTotaliNoReale(CarrelloModel carrello)
        {
            // Only the slip is sent, under the GetImportiVincitaMinMaxTotali action, with no
            // player or front-end type.
            return await GetModel<ImportiVincitaMinMaxTotaliModel>("GetImportiVincitaMinMaxTotali", new { carrello });
        }

        public async Task<ResponseModel> GetQuotaSmart(LoginModel userInfo, string tipoFrontEnd)
        {
            return await GetModel<ResponseModel>("GetQuotaSmart", new { utente = Utente(userInfo), tipo_frontend = tipoFrontEnd });
        }

        public async Task<SimulatoreSistemaModel> GetSimulatoreSistema(List<SimulatoreSistemaModel.SimulatoreAvvenimento> avvenimenti)
        {
            // The request is itself a SimulatoreSistemaModel with only Avvenimenti filled, the
            // same type the reply is read into.
            return await GetModel<SimulatoreSistemaModel>("GetSimulatoreSistema", new SimulatoreSistemaModel { Avvenimenti = avvenimenti });
        }

        #endregion

        #region CASHOUT

        public async Task<InfoCashOutModel> GetInfoCashOut(string idTicket)
        {
            return await GetModel<InfoCashOutModel>("GetInfoCashOut", new { idticket = idTicket });
        }

        public async Task<CashoutModel> CashoutAsync(LoginModel userInfo, string ticketId, string tipoFrontEnd, string importo)
        {
            // Same SendCashout action as SendCashout below; here the amount is already a string
            // and goes as given.
            return await GetModel<CashoutModel>("SendCashout", new { utente = Utente(userInfo), idticket = ticketId, tipo_frontend = tipoFrontEnd, importo_cashout = importo });
        }

        public async Task<CashingOutModel> GetCashingOut(string ticket, string tipoFrontEnd, LoginModel userInfo)
        {
            return await GetModel<CashingOutModel>("GetCashingOut", new { utente = Utente(userInfo), idticket = ticket, tipo_frontend = tipoFrontEnd });
        }

        public async Task<ResponseModel> SendCashout(string ticket, string tipoFrontEnd, int? importo, LoginModel userInfo)
        {
            // importo?.ToString() keeps a missing amount null and turns 250 into "250", the string
            // form CashoutAsync sends.
            return await GetModel<ResponseModel>("SendCashout", new { utente = Utente(userInfo), idticket = ticket, tipo_frontend = tipoFrontEnd, importo_cashout = importo?.ToString() });
        }

        /// <summary>
        /// True when the operator offers cashout in real time, null when it could not be asked.
        /// </summary>
        public async Task<bool?> IsGetCashOutModeRealTime()
        {
            // The request carries no fields; a null model becomes null, so callers can tell an
            // unknown mode from a mode that is not real time.
            var model = await GetModel<CashOutModeModel>("GetCashOutMode", new { });
            if (model == null) return null;
            // Case is ignored, so "RealTime" and "REALTIME" give true; any other mode, and a null
            // Mode, give false.
            return string.Equals(model.Mode, "realtime", System.StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region LOG

        public async Task<ResponseModel> SendLog(string info)
        {
            // Both log methods post to the action held in ActionLog and differ only in livello,
            // "error" here and "info" in SendInfo.
            return await GetModel<ResponseModel>(ActionLog, new { livello = "error", info });
        }

        public async Task<ResponseModel> SendInfo(string info)
        {
            return await GetModel<ResponseModel>(ActionLog, new { livello = "info", info });
        }

        #endregion
    }
}
