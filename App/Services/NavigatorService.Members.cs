using App.Interfaces;
using App.Models;
using SharedLayer.ApiGAD;
using SharedLayer.Models;
using SharedLayer.Models.Casino;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Services
{
    /// <summary>
    /// The members the screens call on NavigatorService for bet-type explanations, favourite
    /// competitions, the slip totals, the casino games, the quick bet and the soft keyboard.
    /// </summary>
    public partial class NavigatorService
    {
        #region Info scommessa

        private static InfoScommessaModel GetInfoScommessa(int? codiceDisciplina, int? codiceTipoScommessa)
        {
            return StaticNavigation?.InfoScommessas?.FirstOrDefault(q => q.CodiceDisciplina == codiceDisciplina && q.CodiceTipoScommessa == codiceTipoScommessa && !string.IsNullOrWhiteSpace(q.Testo));
        }

        private static InfoScommessaModel GetInfoScommessaIppica(int? codiceGruppoTipoScommessa, int? codiceSistema, string infoAggiuntiva)
        {
            return StaticNavigation?.InfoScommessasIppica?.FirstOrDefault(q => q.CodiceGruppoTipoScommessa == codiceGruppoTipoScommessa && q.CodiceSistema == codiceSistema &&
                                                                               (q.InfoAggiuntiva ?? string.Empty) == (infoAggiuntiva ?? string.Empty) && !string.IsNullOrWhiteSpace(q.Testo));
        }

        /// <summary>
        /// True when an explanation of the sports bet type exists (its info button is shown).
        /// </summary>
        public static bool ExistInfoScommessa(int? codiceDisciplina, int? codiceTipoScommessa)
        {
            try
            {
                return GetInfoScommessa(codiceDisciplina, codiceTipoScommessa) != null;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// Shows the explanation of the sports bet type.
        /// </summary>
        public static void ShowInfoScommessa(int? codiceDisciplina, int? codiceTipoScommessa)
        {
            try
            {
                var info = GetInfoScommessa(codiceDisciplina, codiceTipoScommessa);
                if (info != null)
                    _ = ShowMessage(info.Descrizione ?? "INFO SCOMMESSA", info.Testo, "OK");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// True when an explanation of the horse-racing bet type exists.
        /// </summary>
        public static bool ExistInfoScommessaIppica(int? codiceGruppoTipoScommessa, int? codiceSistema, string infoAggiuntiva)
        {
            try
            {
                return GetInfoScommessaIppica(codiceGruppoTipoScommessa, codiceSistema, infoAggiuntiva) != null;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// Shows the explanation of the horse-racing bet type.
        /// </summary>
        public static void ShowInfoScommessaIppica(int? codiceGruppoTipoScommessa, int? codiceSistema, string infoAggiuntiva)
        {
            try
            {
                var info = GetInfoScommessaIppica(codiceGruppoTipoScommessa, codiceSistema, infoAggiuntiva);
                if (info != null)
                    _ = ShowMessage(info.Descrizione ?? "INFO SCOMMESSA", info.Testo, "OK");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Manifestazioni preferite

        /// <summary>
        /// The logged user's favourite competitions, as the server last gave them.
        /// </summary>
        private static IList<ManifestazioneModel> ManifestazioniPreferite { get; set; }

        /// <summary>
        /// The favourite competitions of the logged user (none when not logged).
        /// </summary>
        public static IList<ManifestazioneModel> GetManifestazioniPreferite()
        {
            try
            {
                if (Logged())
                    return ManifestazioniPreferite ?? new List<ManifestazioneModel>();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return new List<ManifestazioneModel>();
        }

        /// <summary>
        /// Reads the favourite competitions of the logged user from the server.
        /// </summary>
        public static async Task LoadManifestazioniPreferite()
        {
            try
            {
                if (!Logged())
                {
                    ManifestazioniPreferite = null;
                    return;
                }
                var preferite = await new DataService().GetManifestazioniPreferite(UserInfo, GetTipoFrontEnd());
                if (preferite != null)
                    ManifestazioniPreferite = preferite;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Adds the competition to the favourites (preferita) or takes it out, on the server and
        /// in the list kept here.
        /// </summary>
        public static async Task SetManifestazionePreferita(ManifestazioneModel manifestazione, bool preferita)
        {
            try
            {
                if (manifestazione == null || !Logged())
                    return;

                var preferite = GetManifestazioniPreferite().ToList();
                var massimo = ParameterService.InfoApplicazione?.NumeroMassimoManifestazioniPreferite;
                if (preferita && massimo != null && preferite.Count >= massimo && !preferite.Any(q => q.Codice == manifestazione.Codice))
                {
                    await ShowMessage("ATTENZIONE", $"Puoi avere al massimo {massimo} manifestazioni preferite.", "OK");
                    return;
                }

                var response = await new DataService().SetManifestazioniPreferite(UserInfo, GetTipoFrontEnd(), manifestazione.Codice, preferita);
                if (response?.Performed != true)
                {
                    await ShowMessage("ATTENZIONE", response?.ErrorMessage ?? response?.Descrizione ?? "Non è stato possibile aggiornare le manifestazioni preferite", "OK");
                    return;
                }

                preferite.RemoveAll(q => q.Codice == manifestazione.Codice);
                if (preferita)
                    preferite.Add(manifestazione);
                ManifestazioniPreferite = preferite;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The competition standing for the favourites of a sport: its events are the events of
        /// the favourite competitions of that sport (a highlighted competition filtered by their
        /// codes). Null when the sport has no favourites.
        /// </summary>
        public static ManifestazioneModel GetManifestazionePreferita(SportModel sport)
        {
            try
            {
                var preferite = GetManifestazioniPreferite().Where(q => q.CodiceDisciplina == sport?.Codice).ToList();
                if (preferite.Count >= 1)
                {
                    return new ManifestazioneModel
                    {
                        CodiceDisciplina = sport.Codice,
                        DescrizioneDisciplina = sport.Descrizione,
                        Descrizione = "PREFERITI",
                        Tipo = Manifestazione.PrimoPiano.ToString(),
                        FiltroPrimoPiano = new FiltroPrimoPianoModel
                        {
                            Tipo = "Manifestazioni",
                            Valore = string.Join(",", preferite.Select(q => q.Codice))
                        }
                    };
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Puts at the top of the competition groups of a sport the group of its favourite
        /// competitions (Preferita), when the logged user has some.
        /// </summary>
        public static async Task CheckGruppoManifestazioniPreferite(SportModel sport, IList<GruppoManifestazioneModel> models)
        {
            try
            {
                if (models == null || models.IsReadOnly)
                    return;
                await LoadManifestazioniPreferite();

                foreach (var gruppo in models.Where(q => q.Preferita).ToList())
                    models.Remove(gruppo);

                var preferite = GetManifestazioniPreferite().Where(q => q.CodiceDisciplina == sport?.Codice).ToList();
                if (preferite.Count >= 1)
                {
                    models.Insert(0, new GruppoManifestazioneModel
                    {
                        CodiceDisciplina = sport.Codice,
                        Descrizione = "PREFERITI",
                        Counter = preferite.Count,
                        Tipo = Manifestazione.PrimoPiano.ToString(),
                        Preferita = true,
                        Manifestaziones = preferite
                    });
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Marks with the star the competitions of the list that are favourites.
        /// </summary>
        public static void CheckExistManifestazioniPreferite(IList<ManifestazioneItemModel> itemsSource, string tipoGruppoManifestazione)
        {
            try
            {
                var codici = GetManifestazioniPreferite().Select(q => q.Codice).ToList();
                foreach (var item in itemsSource?.ToList() ?? new List<ManifestazioneItemModel>())
                {
                    var preferita = codici.Contains(item.Codice);
                    item.IsGruppoManifestazionePreferita = preferita;
                    item.ImagePreferita = preferita ? "icon_preferiti_on_white" : null;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Events and tickets

        /// <summary>
        /// The match code the statistics pages take (brmatch): the provider's match id for an
        /// event of the provider ("1"), otherwise the event's own programme code.
        /// </summary>
        public static string GetCodiceMatch(AvvenimentoModel avvenimento)
        {
            try
            {
                if (avvenimento != null)
                    return avvenimento.Provider == "1" || string.IsNullOrEmpty(avvenimento.Provider) ? avvenimento.MatchBRId : avvenimento.Id;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// The competition an outcome belongs to; primoPiano marks it as a highlighted one.
        /// </summary>
        public static ManifestazioneModel GetManifestazione(EventoModel evento, bool primoPiano)
        {
            try
            {
                if (evento != null)
                {
                    return new ManifestazioneModel
                    {
                        Codice = evento.CodiceManifestazione,
                        CodiceDisciplina = evento.CodiceDisciplina,
                        CodiceGruppoManifestazione = evento.CodiceGruppoManifestazione,
                        Descrizione = evento.DescrizioneManifestazione,
                        DescrizioneDisciplina = evento.DescrizioneDisciplina,
                        DescrizioneGruppoManifestazione = evento.DescrizioneGruppoManifestazione,
                        Tipo = primoPiano ? Manifestazione.PrimoPiano.ToString() : Manifestazione.Reale.ToString()
                    };
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// The coloured dot of a ticket state (a code or its description): green won or paid, red
        /// lost, blue open, grey cancelled or refunded, orange the others.
        /// </summary>
        public static ImageSource GetStatoSource(string stato)
        {
            try
            {
                var descrizione = MovimentoStatoHelper.GetStatoDescrizioneMovimentoByStato(stato)?.ToUpper();
                switch (descrizione)
                {
                    case "VINCENTE":
                    case "PAGATO":
                    case "PAGABILE":
                    case "CASHOUT":
                    case "CASHOUT CONFERMATO":
                        return "status_green";
                    case "PERDENTE":
                        return "status_red";
                    case "APERTO":
                    case "APERTA":
                        return "status_blue";
                    case "ANNULLATO":
                    case "RIMBORSATO":
                    case "RIMBORSABILE":
                    case "STORNATO RETTI":
                        return "status_grey";
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return "status_orange";
        }

        /// <summary>
        /// True when the logged user has horse-racing tickets to show among the last five.
        /// </summary>
        public static async Task<bool> ExistLast5Tickets()
        {
            try
            {
                if (Logged())
                {
                    var movimenti = await new DataService().GetUltimiMovimentiIppica(UserInfo, GetTipoFrontEnd());
                    return movimenti?.Count >= 1;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// The earliest start of the events of a booking: the booking cannot be played after it.
        /// </summary>
        public static DateTime? GetDataMinPrenotazione(PrenotazioneModel.Prenotazione prenotazione)
        {
            try
            {
                var formati = new[] { "dd/MM/yyyy HH:mm", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm:ss" };
                DateTime? minimo = null;
                foreach (var avvenimento in prenotazione?.Avvenimenti ?? new List<PrenotazioneModel.Avvenimento>())
                {
                    if (string.IsNullOrWhiteSpace(avvenimento?.DataAvvenimento))
                        continue;
                    if (DateTime.TryParseExact(avvenimento.DataAvvenimento, formati, CultureInfo.InvariantCulture, DateTimeStyles.None, out var data) ||
                        DateTime.TryParse(avvenimento.DataAvvenimento, CultureInfo.GetCultureInfo("it-IT"), DateTimeStyles.None, out data))
                    {
                        if (minimo == null || data < minimo)
                            minimo = data;
                    }
                }
                return minimo;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        #endregion

        #region Carrello

        /// <summary>
        /// The odds of the live-updated list as the views hold them (the non-empty outcome slots
        /// of each row).
        /// </summary>
        public static IList<EventoItemModel> GetEventiItems(IList<DataItemModel> itemsSource)
        {
            try
            {
                return itemsSource?.Where(q => q != null)
                                   .SelectMany(q => new[] { q.Evento1, q.Evento2, q.Evento3, q.Evento4, q.Evento5 })
                                   .Where(q => q != null)
                                   .ToList() ?? new List<EventoItemModel>();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return new List<EventoItemModel>();
        }

        public static IList<EventoItemIppicaModel> GetEventiItems(IList<DataItemIppicaModel> itemsSource)
        {
            try
            {
                return itemsSource?.Where(q => q != null)
                                   .SelectMany(q => new[] { q.Evento1, q.Evento2, q.Evento3, q.Evento4, q.Evento5 })
                                   .Where(q => q != null)
                                   .ToList() ?? new List<EventoItemIppicaModel>();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return new List<EventoItemIppicaModel>();
        }

        /// <summary>
        /// The outcomes chosen on one event of the slip.
        /// </summary>
        public static IList<EventoModel> GetEventi(ScommessaGroupModel scommessa)
        {
            return GetEventi(new List<ScommessaGroupModel> { scommessa });
        }

        /// <summary>
        /// The outcomes of the slip for the systems, each with the event it belongs to.
        /// </summary>
        public static IList<EventoModel> GetEventiSistema(IList<ScommessaGroupModel> scommesse)
        {
            try
            {
                var eventi = new List<EventoModel>();
                foreach (var scommessa in scommesse ?? new List<ScommessaGroupModel>())
                {
                    foreach (var evento in GetEventi(new List<ScommessaGroupModel> { scommessa }))
                    {
                        evento.Avvenimento = scommessa.Avvenimento ?? evento.Avvenimento ?? GetAvvenimento(evento);
                        eventi.Add(evento);
                    }
                }
                return eventi;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return new List<EventoModel>();
        }

        /// <summary>
        /// The total odds of the slip now: the product of the odds of its outcomes.
        /// </summary>
        public static decimal GetQuotaTotale(IList<ScommessaGroupModel> scommesse)
        {
            try
            {
                var quote = GetEventi(scommesse).Select(q => q.Quota).Concat(GetEventiIppica(scommesse).Select(q => q.Quota)).Where(q => q > 0).ToList();
                if (quote.Count >= 1)
                    return quote.Aggregate(1M, (totale, quota) => totale * quota / 100M);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return 0;
        }

        /// <summary>
        /// The total odds of the slip as they were when the outcomes were chosen.
        /// </summary>
        public static decimal GetQuotaTotaleSelected(IList<ScommessaGroupModel> scommesse)
        {
            try
            {
                var quote = GetEventi(scommesse).Select(q => q.QuotaSelected > 0 ? q.QuotaSelected : q.Quota)
                                                .Concat(GetEventiIppica(scommesse).Select(q => q.QuotaSelected > 0 ? q.QuotaSelected : q.Quota))
                                                .Where(q => q > 0).ToList();
                if (quote.Count >= 1)
                    return quote.Aggregate(1M, (totale, quota) => totale * quota / 100M);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return 0;
        }

        /// <summary>
        /// Empties the slip shown (and the horse combinations being built with it) and shows it
        /// empty.
        /// </summary>
        public static Task DeleteCarrello(TipoCarrello tipoCarrello, string callerName = "")
        {
            try
            {
                var tipo = TipoCarrello;
                ClearCarrello(tipo);
                if (tipo == Carrello.IppicaSC)
                    SetScommesseSCIncomplete(new List<ScommessaGroupModel>());
                Sistemi = null;
                UpdateCarrello(true, true, false, callerName);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Empties the slip shown, and the slip views follow.
        /// </summary>
        public static void ClearCarrello()
        {
            ClearCarrello(TipoCarrello);
            UpdateCarrello(true);
        }

        /// <summary>
        /// The stake of a system column as the slip takes it: in cents, and not below the
        /// minimum stake of a system.
        /// </summary>
        public static decimal? GetImportoSistema(decimal importo)
        {
            try
            {
                var minimo = ParameterService.InfoApplicazione?.ImportoMinimoSistema;
                var valore = Math.Round(importo, 2, MidpointRounding.AwayFromZero);
                if (minimo != null && valore < minimo.Value)
                    valore = minimo.Value;
                return valore;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// The systems to send with the slip: the chosen ones with a stake, each stake as
        /// GetImportoSistema gives it.
        /// </summary>
        public static IList<SistemaModel> GetSistemi(IList<SistemaModel> sistemi)
        {
            try
            {
                return sistemi?.Where(q => q != null && q.Selected && q.Importo > 0)
                               .Select(q => new SistemaModel
                               {
                                   Numero = q.Numero,
                                   Count = q.Count,
                                   NumeroCombinazioni = q.NumeroCombinazioni,
                                   QuotaMin = q.QuotaMin,
                                   QuotaMax = q.QuotaMax,
                                   Minimo = q.Minimo,
                                   Massimo = q.Massimo,
                                   Importo = GetImportoSistema(q.Importo) ?? q.Importo,
                                   Selected = true
                               })
                               .ToList();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// The base stake of a horse-racing (totalizator) bet: the largest stake step the bet
        /// types of the slip ask for, else the minimum horse-racing stake of the settings.
        /// </summary>
        public static decimal GetImportoStepIppica(IList<ScommessaGroupModel> scommesse)
        {
            try
            {
                var step = GetEventiIppica(scommesse).Select(q => q.ImportoStep ?? q.TipoScommessa?.Aggregazioni?.Select(a => a.ImportoStep).DefaultIfEmpty(0).Max() ?? 0)
                                                     .Where(q => q > 0)
                                                     .DefaultIfEmpty(0)
                                                     .Max();
                if (step > 0)
                    return step;
                return ParameterService.InfoApplicazione?.ImportoMinimoMultiplaIppica ?? 0;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return 0;
        }

        /// <summary>
        /// True when the virtual slip can be played as a system: one outcome per event and a
        /// number of events within the limits of the settings.
        /// </summary>
        public static bool ValidationCarrelloVirtuale(Carrello tipoCarrello, IList<ScommessaGroupModel> scommesse)
        {
            try
            {
                if (tipoCarrello != Carrello.Virtuale)
                    return true;
                var avvenimenti = scommesse?.Count ?? 0;
                var info = ParameterService.InfoApplicazione;
                if (ExistMultiEvento(scommesse))
                    return false;
                if (avvenimenti < Math.Max(2, info?.NumeroAvvenimentiMinVirtuale ?? 2))
                    return false;
                if (info?.NumeroAvvenimentiMaxVirtuale != null && avvenimenti > info.NumeroAvvenimentiMaxVirtuale)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// Dims the page under a result panel of the slip.
        /// </summary>
        public static void ShowOpacityFooter()
        {
            try
            {
                MainPage?.ShowOpacityFooter();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Casino

        /// <summary>
        /// The games platform session of the logged user (access token), kept after the silent
        /// login.
        /// </summary>
        public static string APIGADAccessToken { get; set; }

        /// <summary>
        /// Opens the games platform session of the logged user without asking anything: the
        /// account's session stands for the password.
        /// </summary>
        public static async Task APIGADSilentLoginAsync()
        {
            try
            {
                var login = UserInfo;
                if (login == null || !login.Authenticated)
                {
                    APIGADAccessToken = null;
                    return;
                }
                var request = new AccessToken.Password.Request
                {
                    username = login.Username ?? login.Carta,
                    password = login.Token,
                    jsondata = new AccessToken.Password.Request.Jsondata
                    {
                        tipo_frontend = GetTipoFrontEnd()
                    }
                };
                var response = await new DataService().GetAccessTokenAPIGAD(request);
                APIGADAccessToken = response?.access_token;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Launches a game: after the login, the platform gives the game's address, which opens
        /// full screen in the casino web view.
        /// </summary>
        public static async Task OpenCasinoGiocoAsync(CasinoGiocoItemModel gioco)
        {
            try
            {
                if (gioco == null)
                    return;
                var login = UserInfo;
                if (login == null || !login.Authenticated)
                {
                    await ShowLogin(async () =>
                    {
                        await APIGADSilentLoginAsync();
                        await OpenCasinoGiocoAsync(gioco);
                    });
                    return;
                }
                if (string.IsNullOrWhiteSpace(APIGADAccessToken))
                    await APIGADSilentLoginAsync();

                ShowWaiting(maxTimeoutInSeconds: 30);
                var request = new Game.LancioGiochi.V1.Request
                {
                    jsondata = new Game.LancioGiochi.V1.Request.Jsondata
                    {
                        tipo_frontend = GetTipoFrontEnd(),
                        data = new Game.LancioGiochi.V1.Request.Data
                        {
                            username = login.Username,
                            carta = login.Carta,
                            game_code_name = gioco.CodiceLancioMNorlerex ?? gioco.CodiceLancioNorlerexIt,
                            cod_piattaforma = gioco.CodicePiattaformaNorlerex,
                            depositUrl = gioco.DepositUrl,
                            lobbyUrl = gioco.LobbyUrl
                        }
                    }
                };
                var response = await new DataService().LancioGiochiAPIGAD(APIGADAccessToken, request);
                HideWaiting(true);

                if (response.IsPerformed())
                {
                    var url = response.response?.url_parametrizzato ?? response.response?.url_fornitore;
                    OpenUrl(url, true, true);
                }
                else
                {
                    await ShowMessage("ATTENZIONE", response.GetMessage() ?? "Non è stato possibile avviare il gioco", "OK");
                }
            }
            catch (Exception ex)
            {
                HideWaiting(true);
                App.ManageException(ex);
            }
        }

        #endregion

        #region FastBet

        /// <summary>
        /// The quick bet on one outcome (long press, or a tap while a stream plays): a single
        /// with its own stake, placed from the panel without going through the slip.
        /// </summary>
        public static void ShowFastBet(ManifestazioneModel manifestazione, AvvenimentoModel avvenimento, TipoScommessaModel tipoScommessa, EventoItemModel evento, IEventoItem item)
        {
            try
            {
                if (evento == null || evento.Disabled || avvenimento == null || tipoScommessa == null)
                    return;

                var tipo = new TipoScommessaModel
                {
                    Codice = tipoScommessa.Codice,
                    CodiceDisciplina = tipoScommessa.CodiceDisciplina,
                    CodiceGruppoTipoScommessa = tipoScommessa.CodiceGruppoTipoScommessa,
                    CodiceManifestazione = tipoScommessa.CodiceManifestazione,
                    Descrizione = tipoScommessa.Descrizione,
                    InfoAggiuntiva = tipoScommessa.InfoAggiuntiva,
                    Aggregazione = tipoScommessa.Aggregazione,
                    Antepost = tipoScommessa.Antepost,
                    Multipla = tipoScommessa.Multipla,
                    Eventos = new List<EventoModel> { evento }
                };
                ScommessaFastBet = new ScommessaGroupModel(avvenimento, new List<TipoScommessaModel> { tipo }, new List<IEventoItem>(), null, null)
                {
                    Manifestazione = manifestazione
                };
                if (item != null)
                    ScommessaFastBet.Items.Add(item);

                var panel = PanelFastBet;
                if (panel != null)
                {
                    panel.Children.Clear();
                    panel.Children.Add(new global::App.Views.FastBet.FastBetView(ScommessaFastBet, evento.Virtual ? Carrello.Virtuale : Carrello.Reale));
                    panel.IsVisible = true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Closes the quick bet.
        /// </summary>
        public static void HideFastBet()
        {
            try
            {
                ScommessaFastBet = null;
                if (PanelFastBet != null)
                {
                    PanelFastBet.IsVisible = false;
                    PanelFastBet.Children.Clear();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region SoftKeyboard

        /// <summary>
        /// Opens the numeric keypad on a stake field.
        /// </summary>
        public static void ShowSoftKeyboard(global::App.Controls.EntryKeyboard entry)
        {
            try
            {
                if (entry == null)
                    return;
                if (ViewSoftKeyboard == null)
                    ViewSoftKeyboard = new global::App.Controls.SoftKeyboard();
                ViewSoftKeyboard.Entry = entry;
                IsVisibleSoftKeyboard = true;
                MainPage?.ShowSoftKeyboard(ViewSoftKeyboard);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
    }
}
