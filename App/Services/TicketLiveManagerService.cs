/*
 * Keeps the open-ticket collection on NavigatorService filled and current while the live feature
 * flag is on. InitializeAsync loads the open tickets through DataService and posts them into a new
 * ObservableCollection on the main thread. It then opens a SignalR hub connection whose access
 * token is renegotiated each time the client asks for one. Issuance messages are turned into
 * MovimentoItemModel items by MapNewTicket and its formatting helpers and appended to the
 * collection. Status messages remove a ticket once its state code is no longer an open one. All
 * state lives in static fields, so one connection and one collection serve the whole app, and the
 * flag must be set before any call does work.
 */
using App.Models;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using SharedLayer.LiveTickets;
using SharedLayer.LiveTickets.EventHub;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace App.Services
{
    /// <summary>
    /// Static, so every caller shares the same connection fields and works on the same
    /// NavigatorService.TicketsLive collection; apart from the lock in the status handler, nothing
    /// here synchronizes access to them.
    /// </summary>
    public static class TicketLiveManagerService
    {

        #region Fields
        /// <summary>
        /// Public switch checked at the start of every entry point. While it is false,
        /// initialization, connecting and disconnecting return without doing anything, counting
        /// returns 0 and fetching returns null.
        /// </summary>
        public static bool TicketsOpenLiveEnabled = false;
        private static HubConnection _hubConnection;
        /// <summary>
        /// Set true only after StartAsync completes, and set back to false by the Closed handler or
        /// by DisconnectAsync. ConnectToSignalRAsync reads it to avoid building a second
        /// connection.
        /// </summary>
        private static bool _isConnected = false;
        private static string _signalRUrl;
        /// <summary>
        /// Kept so the access token provider can renegotiate for the same user every time the
        /// client needs a token, including during automatic reconnects.
        /// </summary>
        private static LoginModel _currentUserInfo;
        #endregion

        #region Properties
        /// <summary>
        /// Reports the flag maintained by the connection code, so it stays true while an automatic
        /// reconnect is still in progress.
        /// </summary>
        public static bool IsConnected => _isConnected;

        #endregion

        #region Static Methods

        /// <summary>
        /// Inizializza il servizio Ticket Live e stabilisce la connessione SignalR
        /// </summary>
        public static async Task InitializeAsync()
        {
            if (TicketsOpenLiveEnabled)
            {
                var userInfo = NavigatorService.UserInfo;
                // Runs only for an authenticated user and only while TicketsLive is still null, so
                // once the collection exists later calls return at once. If the fetch returns
                // null, TicketsLive stays null and the next call tries again.
                if (userInfo is null || !userInfo.Authenticated || NavigatorService.TicketsLive is not null)
                    return;

                try
                {
                    var data = new DataService();
                    var tipoFrontEnd = NavigatorService.GetTipoFrontEnd();
                    var tickets = await data.GetOpenTickAsync(userInfo, tipoFrontEnd);
                    if (tickets is not null)
                    {
                        // The collection is created and filled on the main thread because bound
                        // views observe it. The post does not wait, so the hub connection below
                        // may start before the list exists; the issuance handler therefore creates
                        // the list with ??= when it is missing.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            NavigatorService.TicketsLive = new ObservableCollection<MovimentoItemModel>();
                            foreach (var item in tickets)
                            {
                                NavigatorService.TicketsLive.Add(item);
                            }
                        });
                    }
                    // Stabilisce la connessione SignalR
                    await ConnectToSignalRAsync(userInfo);
                }
                catch (Exception ex)
                {
                    // Failures in fetching or connecting are passed to App.ManageException and not
                    // rethrown, so the returned task completes normally either way.
                    App.ManageException(ex);
                }
            }
        }

        /// <summary>
        /// Restituisce lista ultimi biglietti aperto
        /// </summary>
        public static async Task<List<MovimentoItemModel>?> GetLastOpenTicketsAsync(LoginModel userInfo, string tipoFrontEnd)
        {
            try
            {
                // Returns the service result as it comes; null is returned when the flag is off or
                // when the call throws.
                if(TicketsOpenLiveEnabled)
                {
                    var data = new DataService();
                    return await data.GetLastOpenTicketAsync(userInfo, tipoFrontEnd);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
                return null;
            }
            return null;
        }

        /// <summary>
        /// Restituisce il conteggio dei ticket aperti per un determinato avvenimento
        /// </summary>
        /// <param name="codiceProgramma">Codice programma dell'avvenimento</param>
        /// <param name="numeroAvvenimento">Numero dell'avvenimento</param>
        public static int GetTicketsCountByAvvenimento(int codiceProgramma, int numeroAvvenimento)
        {
            try
            {
                if(TicketsOpenLiveEnabled)
                {
                    if (NavigatorService.TicketsLive is null)
                        return 0;

                        // Counts tickets having at least one event whose program code and event
                        // number both match. Any null link in the Dettaglio.Eventi chain makes the
                        // comparison null, and == true then counts that ticket as not matching.
                        // For example, two tickets with events (5, 12) and (5, 13) give a count of
                        // 1 for (5, 12).
                        return NavigatorService.TicketsLive
                        .Count(m => m?.Dettaglio?.Eventi?.Any(x => x.CodiceProgramma == codiceProgramma && x.NumeroAvvenimento == numeroAvvenimento) == true);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
                return 0;
            }
            return 0;

        }
        #endregion


        #region Private Methods

        /// <summary>
        /// Stabilisce la connessione SignalR
        /// </summary>
        /// <param name="userInfo">Informazioni utente per negoziazione token</param>
        private static async Task ConnectToSignalRAsync(LoginModel userInfo)
        {
            if (TicketsOpenLiveEnabled)
            {
                // A repeat call while connected keeps the existing connection and its handlers.
                if (_isConnected)
                    return;

                try
                {
                    var data = new DataService();
                    var negotiation = await data.NegotiateAsync(userInfo);
                    // This first negotiation supplies the hub URL and checks that a token can be
                    // issued; the token itself is fetched again by the provider below.
                    if (negotiation is not null && !string.IsNullOrEmpty(negotiation.AccessToken) && !string.IsNullOrEmpty(negotiation.Url))
                    {
                        _currentUserInfo = userInfo;
                        _signalRUrl = negotiation.Url;

                        _hubConnection = new HubConnectionBuilder()
                            .WithUrl(_signalRUrl, options =>
                            {
                                // Called by the client whenever it needs a token, so each start or
                                // reconnect negotiates afresh for the stored user. A failed
                                // negotiation yields an empty string instead of null.
                                options.AccessTokenProvider = async () =>
                                {
                                    var newNegotiation = await new DataService().NegotiateAsync(_currentUserInfo);
                                    return newNegotiation?.AccessToken ?? string.Empty;
                                };
                            })
                            .WithAutomaticReconnect()
                            .Build();
                    }

                    // Gestione della app in background o riconnessione dopo periodo di inattività
                    _hubConnection.Reconnecting += (error) =>
                    {
                        // The Reconnecting and Reconnected handlers do nothing, so _isConnected
                        // stays true while automatic reconnect runs.
                        return Task.CompletedTask;
                    };

                    _hubConnection.Reconnected += (connectionId) =>
                    {
                        return Task.CompletedTask;
                    };

                    _hubConnection.Closed += (error) =>
                    {
                        // Closed fires when automatic reconnect gives up or the connection stops.
                        // Clearing the flag lets a later ConnectToSignalRAsync build a new
                        // connection.
                        _isConnected = false;
                        return Task.CompletedTask;
                    };
                    if (_hubConnection is not null)
                    {
                        // Registrazione degli handler per i messaggi
                        _hubConnection.On<TicketIssuanceMessage>(TicketMethodNames.TicketIssuanceChanged, HandleTicketIssuanceMessage);
                        // Both handlers are registered before StartAsync, so messages arriving
                        // right after the start are not dropped.
                        _hubConnection.On<TicketStatusMessage>(TicketMethodNames.TicketStatusChanged, HandleTicketStatusMessage);

                        // Avvia la connessione
                        await _hubConnection.StartAsync();
                        // Reached only if StartAsync did not throw. On failure the exception goes
                        // to App.ManageException and the flag stays false.
                        _isConnected = true;
                    }
                }
                catch (Exception ex)
                {
                    App.ManageException(ex);
                }
            }
        }

        /// <summary>
        /// Disconnette dalla connessione SignalR
        /// </summary>
        public static async Task DisconnectAsync()
        {
            if (TicketsOpenLiveEnabled)
            {
                try
                {
                    if (_hubConnection is not null && _isConnected)
                    {
                        // Stops the hub before disposing it. A connection that was built but never
                        // started is left as it is, since the guard requires _isConnected.
                        await _hubConnection.StopAsync();
                        await _hubConnection.DisposeAsync();
                        _isConnected = false;
                    }
                }
                catch (Exception ex)
                {
                    App.ManageException(ex);
                }
            }
        }


        /// <summary>
        /// Gestisce i messaggi di emissione ticket
        /// </summary>
        private static void HandleTicketIssuanceMessage(TicketIssuanceMessage message)
        {
            try
            {
                // Controlli: id_biglietto già esistente
                if (NavigatorService.TicketsLive?.Any(t => t.IdTicket == message.id_biglietto) == true)
                    return;

                // Converte il messaggio in MovimentoItemModel
                var newTicket = MapNewTicket(message);
                // MapNewTicket returns null when building the item throws; such a message is
                // dropped without touching the list.
                if (newTicket is null)
                    return;

                Device.BeginInvokeOnMainThread(() =>
                {
                    // The list may not exist yet if the initial load has not run or returned
                    // nothing, so it is created here. The id is checked again because another post
                    // for the same ticket may have been queued before this one ran.
                    NavigatorService.TicketsLive ??= new ObservableCollection<MovimentoItemModel>();
                    if (!NavigatorService.TicketsLive.Any(t => t.IdTicket == newTicket.IdTicket))
                        NavigatorService.TicketsLive.Add(newTicket);
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Gestisce i messaggi di stato ticket
        /// </summary>
        private static void HandleTicketStatusMessage(TicketStatusMessage message)
        {

            try
            {
                // Status messages only ever remove tickets. An unknown id, a state that is still
                // open, or an empty or missing list leaves the collection unchanged.
                if (NavigatorService.TicketsLive?.Any() == true)
                {
                    // Trova il ticket esistente
                    lock (NavigatorService.TicketsLive)
                    {
                        var existingTicket = NavigatorService.TicketsLive
                       .FirstOrDefault(x => x.IdTicket == message.id_biglietto);

                        if (existingTicket != null)
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // The state code is interpolated into a string, so a null code
                                // becomes an empty string, which matches no open state and causes
                                // the ticket to be removed.
                                if (!IsTicketOpen($"{message.cod_stato_bigl}"))
                                {
                                    // Se il ticket non è più aperto, lo rimuove dalla lista da NavigatorService.TicketsLive
                                    NavigatorService.TicketsLive.Remove(existingTicket);
                                }
                            });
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
        /// Verifica se un ticket è aperto in base al suo stato
        /// </summary>
        private static bool IsTicketOpen(string stato)
        {
            // Matching is exact after lowercasing, so only these five strings count as open, for
            // example "1" or "APERTO". Anything else, including an empty string, counts as closed.
            var statiAperti = new[] { "0","1", "1733", "9991","aperto" };
            var statoLower = stato?.ToLower() ?? string.Empty;

            return statiAperti.Contains(statoLower);
        }

        /// <summary>
        /// MapNewTicket da TicketIssuanceMessage a MovimentoItemModel
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private static MovimentoItemModel MapNewTicket(TicketIssuanceMessage message)
        {
            // Any exception while building the item goes to App.ManageException and the method
            // returns null, which the issuance handler treats as a message to drop.
            try
            {
                // Descrizione is "Sistema" when sistema is 1. Otherwise it is "Singola" when
                // molteplicita is 1 or cod_tipo_gioco is 3 or 131, and otherwise, for example,
                // "Multipla da 4" for molteplicita 4. DescrizionePagato is "Pagato" for stato 1024
                // and "Cashout" for 11024; in all other cases it is "Min" for a system ticket and
                // "Pagabile" for any other.
                var ticket = new MovimentoItemModel
                {
                    Stato = message.stato?.ToString(),
                    Emissione = message.data_emissione,
                    Aggiornamento = message.data_modifica,
                    Descrizione = message.sistema == 1 ? "Sistema" :
                              message.molteplicita == 1 || (message.cod_tipo_gioco == 3 || message.cod_tipo_gioco == 131) ? "Singola" :
                              "Multipla da " + message.molteplicita,
                    ImportoGiocato = GetImporto(message.impo_emesso),
                    ImportoPagato = GetImportoPagato(message),
                    DescrizionePagato = message.stato == 1024 ? "Pagato" :
                                      message.stato == 11024 ? "Cashout" :
                                      message.sistema == 1 ? "Min" : "Pagabile",
                    Quota = GetQuotaFormatted(message.quota),
                    TempoRimanente = GetTempoRimanente(message),
                    IdTicket = message.id_biglietto,
                    CodiceTipoGioco = message?.cod_tipo_gioco.ToString(),
                    Molteplicita = message.molteplicita, // Assegna la molteplicità dal messaggio
                    VincitaPotenziale = GetImportoValue(message.vincita_potenziale), // Assegna la vincita potenziale
                    Accredito = GetImportoValue(message.accredito),
                    ImportoEmesso = GetImportoValue(message.impo_emesso),
                    Sistema = message.sistema == 1 ? true : false,
                    Tipo = GetTipoMovimento(message.id_biglietto),
                    FlagCashout = message.sistema == 1 ? false : true,
                    Dettaglio = new MovimentoModel.Dettaglio
                    {
                        NumeroRighe = message.sistema == 0 ? message.ticket?.ticket.n_a ?? 0 : message.ticket?.ticket.n_sistemi ?? 0,
                        Eventi = (message.sistema == 0) ? GetEventiSportOpen(message.ticket?.ticket?.avvenimenti) : GetEventiSportOpen(message.ticket?.ticket?.avvenimento_base?.avvenimenti)                       
                    }
                };
                // The Dettaglio events come from the ticket's own list when sistema is 0 and from
                // the base event list otherwise, and NumeroRighe is taken from n_a or n_sistemi to
                // match. FlagCashout is the inverse of the system flag.
                return ticket;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// GetImporto
        /// </summary>
        /// <param name="importoInCentesimi"></param>
        /// <returns></returns>
        private static string GetImporto(int? importoInCentesimi)
        {
            try
            {
                if (importoInCentesimi is not null)
                {
                    // Divides the cents by 100 as a decimal, so 1250 gives "12.50€"; the decimal
                    // separator follows the current culture. A null amount returns null.
                    var importoFormattato = ((decimal)importoInCentesimi / 100).ToString("0.00");

                    return $"{importoFormattato}€";
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }


        /// <summary>
        /// GetImportoPagato
        /// </summary>
        /// <param name="emissioneTicket"></param>
        /// <returns></returns>
        private static string GetImportoPagato(TicketIssuanceMessage emissioneTicket)
        {
            try
            {
                if (emissioneTicket is not null)
                {
                    var stato = emissioneTicket.stato;
                    var isSistema = (emissioneTicket.sistema == 1);
                    var vincitaPotenziale = GetImporto((emissioneTicket.vincita_potenziale));
                    var accredito = GetImporto((emissioneTicket.accredito));
                    var minPagSist = GetImporto((emissioneTicket.min_pag_sist));
                    var maxPagSist = GetImporto((emissioneTicket.max_pag_sist));

                    // States 1024 and 11024 show the credited amount. Otherwise a system ticket
                    // shows its minimum payout and any other ticket its potential win, each
                    // already formatted by GetImporto.
                    return (stato == 1024 || stato == 11024) ? (accredito) : (isSistema ? minPagSist : vincitaPotenziale);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }


        /// <summary>
        /// GetQuotaFormatted
        /// </summary>
        /// <param name="quotaInCentesimi"></param>
        /// <returns></returns>
        private static string GetQuotaFormatted(double? quotaInCentesimi)
        {
            
            try
            {
                if (quotaInCentesimi.HasValue)
                {
                    var quota = quotaInCentesimi.Value;
                    // The value is formatted as given, not divided. A comma separator from the
                    // current culture is turned into a dot, so under a decimal-comma culture 1.85
                    // gives "1.85" rather than "1,85".
                    var quotaDecimal = quota.ToString("0.00");
                    return quotaDecimal.Replace(",",".");
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

   
        /// <summary>
        /// GetTempoRimanente
        /// </summary>
        /// <param name="movimento"></param>
        /// <returns></returns>
        private static string GetTempoRimanente(TicketIssuanceMessage movimento)
        {
            try
            {
                if (movimento is not null)
                {
                    var dtMax = movimento.data_min_avv;
                    if (dtMax is not null)
                    {
                        DateTime dtNow = DateTime.Now;
                        // Returns null when the earliest event time is missing or has already
                        // passed. A future time is measured against local DateTime.Now.
                        if (dtNow <= (DateTime)dtMax)
                        {
                            var s = "";
                            int dif = (int)((DateTime)dtMax).Subtract(dtNow).TotalSeconds;
                            // Whole seconds are bucketed with integer division into the largest
                            // unit that fits, taking a month as 30 days and a year as 360. For
                            // example, 5400 seconds gives "1 ore" and 90000 gives "1 giorni".
                            if (dif < 60)
                            {
                                s = dif.ToString() + " secondi";
                            }
                            else if (60 <= dif && dif < 3600)
                            {
                                s = (dif / 60).ToString() + " minuti";
                            }
                            else if (3600 <= dif && dif < 86400)
                            {
                                s = (dif / 3600).ToString() + " ore";
                            }
                            else if (86400 <= dif && dif < 2592000)
                            {
                                s = (dif / 86400).ToString() + " giorni";
                            }
                            else if (2592000 <= dif && dif < 31104000)
                            {
                                s = (dif / 2592000).ToString() + " mesi";
                            }
                            else if (31104000 <= dif)
                            {
                                s = (dif / 31104000).ToString() + " anni";
                            }
                            return s;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        private static decimal? GetImportoValue(int? value)
        {
            var divider = 100;
            try
            {
                if(value.HasValue)
                {
                    // Converts cents to a decimal amount, so 1250 becomes 12.50; null stays null.
                    // Unlike GetImporto, the result is a number for the model rather than display
                    // text.
                    decimal? result = (decimal?)value / (decimal)divider;
                    return result;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return default(decimal?);
        }


        /// <summary>
        /// GetTipoMovimento
        /// </summary>
        /// <param name="idTicket"></param>
        /// <returns></returns>
        private static string GetTipoMovimento(string idTicket)
        {
            try
            {
                // A null id or one shorter than two characters returns null. Otherwise the prefix
                // picks the type, case-sensitively: "a1..." gives "Ippica Quota Fissa". An
                // unmatched prefix, or "a" followed by anything other than 0 or 1, returns an
                // empty string.
                if(!string.IsNullOrEmpty(idTicket) && idTicket.Length >= 2)
                {
                    var tipo = "";

                    var firstChar = idTicket.Substring(0, 1);
                    var firstTwoChars = idTicket.Substring(0, 2);
                    if (firstChar == "d")
                    {
                        tipo = "Sport";
                    }
                    else if (firstChar == "e" || firstChar == "e")
                    {
                        tipo = "Virtuali";
                    }
                    else if (firstChar == "a")
                    {
                        if (firstTwoChars == "a0")
                        {
                            tipo = "Ippica Totalizzatore";
                        }
                        else if (firstTwoChars == "a1")
                        {
                            tipo = "Ippica Quota Fissa";
                        }
                    }
                    else if (firstChar == "c")
                    {
                        tipo = "Ippica Nazionale";
                    }

                    return tipo;
                }
                
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }




        /// <summary>
        /// GetEventiSportOpen
        /// </summary>
        /// <param name="eventos"></param>
        /// <returns></returns>
        private static List<MovimentoModel.Evento>? GetEventiSportOpen(IEnumerable<SharedLayer.LiveTickets.EventHub.TicketIssuanceMessage.Avvenimenti>? eventos)
        {
            try
            {
                // A null or empty sequence returns null rather than an empty list.
                if (eventos is not null && eventos.ToList().Count >= 1)
                {
                    // Select is lazy, so each event is built only at ToList below, still inside
                    // the try. Missing numeric codes default to 0, and a missing match id becomes
                    // an empty string. Fissa is true only for 1, and every "0x" is stripped from
                    // the extra info.
                    var events = eventos.Select(q => new MovimentoModel.Evento
                    {
                        CodiceDisciplina = q.cod_disciplina ?? 0,
                        CodiceMatch = (q.br_match_id is not null) ? q.br_match_id?.ToString() : string.Empty,
                        CodiceProgramma = q.cod_programma ?? 0,
                        DescrizioneAvvenimento = q.des_avvenimento,
                        DescrizioneDisciplina = q.des_sport,
                        DescrizioneTipoScommessa = q.des_tipo_sco,
                        Fissa = ((q.fissa ?? 0) == 1),
                        InfoAggiuntiva = q.info_agg?.Replace("0x", ""),
                        DescrizioneEvento = q.des_evento,
                        Quota = GetQuotaFormatted(q.quota),
                        TipoInfoAggiuntiva = q.l_info_agg ?? 0,
                        NumeroAvvenimento = q.num_avvenimento ?? 0,
                        CodiceTipoScommessa = q.cod_tipo_sco ?? 0,
                        NumeroEvento = q.num_evento ?? 0,
                        DescrizioneManifestazione = q.des_manif,
                        DataAvvenimento = (q.data_ora_avv is not null) ? (DateTime)q.data_ora_avv : (DateTime)q.data_ora_avv
                    });

                    return events?.ToList();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }


        /// <summary>
        /// GetSistemi
        /// </summary>
        /// <param name="dettaglioSistema"></param>
        /// <returns></returns>
        private static MovimentoModel.Sistema GetSistemi(TicketIssuanceMessage.Dettaglio dettaglioSistema)
        {
            try
            {
                if (dettaglioSistema is not null)
                {
                    // Importo takes nMultiple divided by 100 and truncated to int.
                    // NumeroCombinazioni takes importo as it is, defaulting to 0. A null detail
                    // returns null.
                    var sistemiList = new MovimentoModel.Sistema
                    {
                        Importo = dettaglioSistema.nMultiple is not null ? (int)((decimal?)dettaglioSistema.nMultiple / 100) : 0,
                        NumeroCombinazioni = (int)(dettaglioSistema.importo ?? 0)

                    };

                    return sistemiList;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        #endregion


    }


}
