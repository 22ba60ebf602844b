using App.Interfaces;
using App.Models;
using SharedLayer.Helpers;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Services
{
    /// <summary>
    /// The slip of sport and virtual bets: each ScommessaGroupModel holds one event (Avvenimento)
    /// with the bet types chosen on it, each with its chosen outcomes (Eventos), and the views
    /// of those outcomes (Items); one list per slip type (GetScommessas/SetScommessas).
    /// </summary>
    public partial class NavigatorService
    {
        #region Reading

        /// <summary>
        /// The outcomes chosen in the slip (all its events and bet types).
        /// </summary>
        public static IList<EventoModel> GetEventi(IList<ScommessaGroupModel> scommesse)
        {
            try
            {
                return scommesse?.Where(q => q?.TipoScommessas != null)
                                 .SelectMany(q => q.TipoScommessas)
                                 .Where(q => q?.Eventos != null)
                                 .SelectMany(q => q.Eventos)
                                 .ToList() ?? new List<EventoModel>();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return new List<EventoModel>();
        }

        public static IList<EventoIppicaModel> GetEventiIppica(IList<ScommessaGroupModel> scommesse)
        {
            try
            {
                return scommesse?.Where(q => q?.TipoScommessaIppicas != null)
                                 .SelectMany(q => q.TipoScommessaIppicas)
                                 .Where(q => q?.Eventos != null)
                                 .SelectMany(q => q.Eventos)
                                 .ToList() ?? new List<EventoIppicaModel>();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return new List<EventoIppicaModel>();
        }

        /// <summary>
        /// The outcomes of one event of the slip, as the odds views show them.
        /// </summary>
        public static List<EventoItemModel> GetEventiItems(ScommessaGroupModel scommessa)
        {
            try
            {
                return GetEventi(new List<ScommessaGroupModel> { scommessa })
                    .Select(q => q as EventoItemModel ?? new EventoItemModel(q))
                    .ToList();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return new List<EventoItemModel>();
        }

        /// <summary>
        /// The event an outcome belongs to.
        /// </summary>
        public static AvvenimentoModel GetAvvenimento(EventoModel evento)
        {
            try
            {
                if (evento != null)
                {
                    return new AvvenimentoModel
                    {
                        CodiceProgramma = evento.CodiceProgramma,
                        NumeroAvvenimento = evento.NumeroAvvenimento,
                        CodiceDisciplina = evento.CodiceDisciplina,
                        CodiceGruppoManifestazione = evento.CodiceGruppoManifestazione,
                        CodiceManifestazione = evento.CodiceManifestazione,
                        Descrizione = evento.DescrizioneAvvenimento,
                        DescrizioneDisciplina = evento.DescrizioneDisciplina,
                        DescrizioneGruppoManifestazione = evento.DescrizioneGruppoManifestazione,
                        DescrizioneManifestazione = evento.DescrizioneManifestazione,
                        SiglaSport = evento.SiglaSport,
                        Data = evento.DataAvvenimento,
                        MatchBRId = evento.MatchBRId,
                        Provider = evento.Provider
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
        /// The bet type an outcome belongs to.
        /// </summary>
        public static TipoScommessaModel GetTipoScommessa(EventoModel evento)
        {
            try
            {
                if (evento != null)
                {
                    return new TipoScommessaModel
                    {
                        Codice = evento.CodiceTipoScommessa,
                        CodiceDisciplina = evento.CodiceDisciplina,
                        CodiceGruppoTipoScommessa = evento.CodiceGruppoTipoScommessa,
                        CodiceManifestazione = evento.CodiceManifestazione,
                        Descrizione = evento.DescrizioneTipoScommessa,
                        InfoAggiuntiva = evento.InfoAggiuntiva,
                        Aggregazione = evento.Aggregazione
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
        /// Odds written in a ticket ("1.85" or "1,85") in hundredths (185); a value without
        /// decimals is taken as already in hundredths.
        /// </summary>
        internal static int GetQuota(string quota)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(quota))
                    return 0;
                decimal value = ParserHelper.SafeParseDecimal(quota, 0);
                bool decimali = quota.Contains(".") || quota.Contains(",");
                return (int)Math.Round(decimali ? value * 100 : value);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return 0;
        }

        #endregion

        #region Changes

        /// <summary>
        /// Adds an outcome to the slip of tipoCarrello, under its event and bet type; item is the
        /// view that shows it (null when the outcome comes from a shared ticket).
        /// </summary>
        public static void AddScommessa(AvvenimentoModel avvenimento, TipoScommessaModel tipoScommessa, EventoModel evento, IEventoItem item, Carrello tipoCarrello)
        {
            try
            {
                if (avvenimento == null || tipoScommessa == null || evento == null)
                    return;
                var scommesse = GetScommessas(tipoCarrello)?.ToList() ?? new List<ScommessaGroupModel>();
                var gruppo = scommesse.FirstOrDefault(q => q.Avvenimento?.CodiceProgramma == avvenimento.CodiceProgramma &&
                                                          q.Avvenimento?.CodiceDisciplina == avvenimento.CodiceDisciplina &&
                                                          q.Avvenimento?.NumeroAvvenimento == avvenimento.NumeroAvvenimento);
                if (gruppo == null)
                {
                    gruppo = new ScommessaGroupModel(avvenimento, new List<TipoScommessaModel>(), new List<IEventoItem>(), null, null);
                    scommesse.Add(gruppo);
                }
                if (gruppo.TipoScommessas == null)
                    gruppo.TipoScommessas = new List<TipoScommessaModel>();
                if (gruppo.Items == null)
                    gruppo.Items = new List<IEventoItem>();

                var tipo = gruppo.TipoScommessas.FirstOrDefault(q => q.Codice == tipoScommessa.Codice && q.InfoAggiuntiva == tipoScommessa.InfoAggiuntiva);
                if (tipo == null)
                {
                    tipo = new TipoScommessaModel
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
                        Eventos = new List<EventoModel>()
                    };
                    gruppo.TipoScommessas.Add(tipo);
                }
                if (tipo.Eventos == null)
                    tipo.Eventos = new List<EventoModel>();
                if (!tipo.Eventos.Any(q => q.Id == evento.Id))
                    tipo.Eventos.Add(evento);
                if (item != null && !gruppo.Items.Contains(item))
                    gruppo.Items.Add(item);

                SetScommessas(scommesse, tipoCarrello);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Takes an outcome out of the slip; a bet type or event left without outcomes goes too.
        /// </summary>
        public static void RemoveScommessa(EventoModel evento, Carrello tipoCarrello)
        {
            try
            {
                if (evento == null)
                    return;
                var scommesse = GetScommessas(tipoCarrello)?.ToList();
                if (scommesse == null)
                    return;
                foreach (var gruppo in scommesse)
                {
                    foreach (var tipo in gruppo.TipoScommessas ?? new List<TipoScommessaModel>())
                    {
                        tipo.Eventos?.RemoveAll(q => q.Id == evento.Id);
                    }
                    gruppo.TipoScommessas?.RemoveAll(q => q.Eventos == null || q.Eventos.Count == 0);
                }
                scommesse.RemoveAll(q => q.TipoScommessas == null || q.TipoScommessas.Count == 0);
                SetScommessas(scommesse, tipoCarrello);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Takes an event with all its outcomes out of the slip (the odds shown for them are
        /// unselected).
        /// </summary>
        public static void RemoveScommessa(AvvenimentoModel avvenimento, Carrello tipoCarrello)
        {
            try
            {
                if (avvenimento == null)
                    return;
                var scommesse = GetScommessas(tipoCarrello)?.ToList();
                if (scommesse == null)
                    return;
                var gruppi = scommesse.Where(q => q.Avvenimento?.CodiceProgramma == avvenimento.CodiceProgramma &&
                                                 q.Avvenimento?.CodiceDisciplina == avvenimento.CodiceDisciplina &&
                                                 q.Avvenimento?.NumeroAvvenimento == avvenimento.NumeroAvvenimento).ToList();
                foreach (var gruppo in gruppi)
                {
                    foreach (var evento in GetEventi(new List<ScommessaGroupModel> { gruppo }).OfType<EventoItemModel>())
                    {
                        evento.Selected = false;
                    }
                    scommesse.Remove(gruppo);
                }
                SetScommessas(scommesse, tipoCarrello);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Empties the slip of tipoCarrello.
        /// </summary>
        public static void ClearCarrello(Carrello tipoCarrello)
        {
            try
            {
                foreach (var evento in GetEventi(GetScommessas(tipoCarrello)).OfType<EventoItemModel>())
                {
                    evento.Selected = false;
                }
                SetScommessas(new List<ScommessaGroupModel>(), tipoCarrello);
                CheckTipoCalcolo();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// A slip is a multiple (a single is a multiple of one event); system stays chosen while the slip has more
        /// than one event.
        /// </summary>
        public static void CheckTipoCalcolo()
        {
            try
            {
                int avvenimenti = GetScommessas(TipoCarrello)?.Count ?? 0;
                // the slip views know Multipla (a single is a multiple of one event) and Sistema only
                if (avvenimenti <= 1 || TipoCalcolo != Calcolo.Sistema)
                    TipoCalcolo = Calcolo.Multipla;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Shows the slip as it now is: the frameset over the bottom menu and, when open, the
        /// slip popup.
        /// </summary>
        public static void UpdateCarrello(bool fromDelete = false, bool updateFrameset = true, bool updateBottomsheet = false, string callerName = "")
        {
            try
            {
                var main = MainPage;
                if (main == null)
                    return;
                // the slip view computes the odds, stake and winnings the other slip views read
                ViewCarrello?.UpdateView();
                if (updateFrameset)
                    main.BindViewCarrelloFrameset();
                if (main.IsCarrelloPopupVisible)
                    main.BindViewCarrelloPopup(fromDelete);
                if (updateBottomsheet && ExistScommessa(TipoCarrello))
                    _ = main.ShowCarrelloBottomsheet();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Odds shown

        /// <summary>
        /// Marks as selected the odds of the list that are in the slip, and unmarks the others.
        /// </summary>
        public static System.Threading.Tasks.Task CheckExistScommessa(IEnumerable<DataItemModel> itemsSource)
        {
            try
            {
                foreach (var dataItem in itemsSource?.ToList() ?? new List<DataItemModel>())
                {
                    foreach (var evento in new[] { dataItem?.Evento1, dataItem?.Evento2, dataItem?.Evento3, dataItem?.Evento4, dataItem?.Evento5 })
                    {
                        if (evento != null)
                            evento.Selected = ExistScommessa(evento);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>
        /// The same for the runners of a race; incomplete looks among the combinations still
        /// being built.
        /// </summary>
        public static System.Threading.Tasks.Task CheckExistScommessa(IEnumerable<DataItemIppicaModel> itemsSource, bool incomplete = false)
        {
            try
            {
                foreach (var dataItem in itemsSource?.ToList() ?? new List<DataItemIppicaModel>())
                {
                    foreach (var evento in new[] { dataItem?.Evento1, dataItem?.Evento2, dataItem?.Evento3, dataItem?.Evento4, dataItem?.Evento5 })
                    {
                        if (evento != null)
                            evento.Selected = ExistScommessa(evento, incomplete);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return System.Threading.Tasks.Task.CompletedTask;
        }

        #endregion

        #region Selection

        /// <summary>
        /// A tap on a sport or virtual odd: adds it to the slip or takes it out.
        /// </summary>
        public static System.Threading.Tasks.Task<TipoSelezioneQuota> SelectQuota(EventoItemModel eventoItem, IEventoItem item, IView view, Carrello tipoCarrello)
        {
            return SelectQuotaSportivo(eventoItem, tipoCarrello, item, view);
        }

        /// <summary>
        /// A tap on a runner's odd; tipoScommessaMappa is the combination bet being built, if
        /// any.
        /// </summary>
        public static System.Threading.Tasks.Task<TipoSelezioneQuota> SelectQuota(EventoItemIppicaModel eventoItem, IEventoIppicaItem item, IView view, Carrello tipoCarrello, TipoScommessaIppicaModel tipoScommessaMappa = null)
        {
            return SelectQuotaFromRicercaIppica(eventoItem, tipoCarrello, tipoScommessaMappa, item, view);
        }

        #endregion

        #region Slip checks

        /// <summary>
        /// True when one event (or race) of the slip holds more than one outcome.
        /// </summary>
        public static bool ExistMultiEvento(IList<ScommessaGroupModel> scommesse)
        {
            try
            {
                return scommesse?.Any(q => GetEventi(new List<ScommessaGroupModel> { q }).Count + GetEventiIppica(new List<ScommessaGroupModel> { q }).Count > 1) == true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// The most system combinations the operator accepts for the slip type; no limit when
        /// the settings give none.
        /// </summary>
        public static int GetNumeroCombinazioniMax(Carrello tipoCarrello)
        {
            try
            {
                var info = ParameterService.InfoApplicazione;
                int? massimo;
                if (tipoCarrello == Carrello.Virtuale)
                    massimo = info?.NumeroCombinazioniMaxVirtuale;
                else if (tipoCarrello == Carrello.IppicaSC)
                    massimo = info?.NumeroCombinazioniMaxIppicaSC;
                else
                    massimo = info?.NumeroCombinazioniMaxReale;
                return massimo ?? int.MaxValue;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return int.MaxValue;
        }

        /// <summary>
        /// The stake typed in the slip ("12,50" gives 12.50); null when none was typed.
        /// </summary>
        public static decimal? GetImporto(string importo)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(importo))
                    return GetNumeric(importo);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// The user's tickets (the open ones when scommesseAperte), or the ticket shared under
        /// a code when share.
        /// </summary>
        internal static async System.Threading.Tasks.Task<IList<MovimentoItemModel>> GetMovimenti(bool scommesseAperte, bool share, string ticket, string fisico)
        {
            try
            {
                var service = new DataService();
                if (share)
                    return await service.GetCondivisioni(ticket, GetTipoFrontEnd(), fisico);
                if (UserInfo == null)
                    return null;
                return await service.GetMovimenti(UserInfo, GetTipoFrontEnd(), scommesseAperte, GetFiltriMovimenti(false));
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        #endregion

        #region Ticket request

        /// <summary>
        /// A copy of an event of the slip, for the ticket request.
        /// </summary>
        public static AvvenimentoModel GetAvvenimento(AvvenimentoModel avvenimento)
        {
            try
            {
                if (avvenimento != null)
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<AvvenimentoModel>(Newtonsoft.Json.JsonConvert.SerializeObject(avvenimento));
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// The bet types of a slip event with their outcomes as plain EventoModel (without what
        /// the odds views add), for the ticket request.
        /// </summary>
        public static IList<TipoScommessaModel> GetTipoScommessas(IList<TipoScommessaModel> tipoScommessas)
        {
            try
            {
                return tipoScommessas?.Select(q =>
                {
                    var eventi = q.Eventos;
                    q.Eventos = null;
                    var copia = Newtonsoft.Json.JsonConvert.DeserializeObject<TipoScommessaModel>(Newtonsoft.Json.JsonConvert.SerializeObject(q));
                    q.Eventos = eventi;
                    copia.Eventos = eventi?.Select(e => Newtonsoft.Json.JsonConvert.DeserializeObject<EventoModel>(Newtonsoft.Json.Linq.JObject.FromObject(e).ToString())).ToList();
                    return copia;
                }).ToList();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        #endregion

        #region Live groups

        /// <summary>
        /// The live group chosen last for sport (none chosen yet gives null).
        /// </summary>
        public static global::App.Views.GruppoSwitchLive.GruppoSwitchLiveItem GetGruppoSwitchLiveSelected(SportModel sport)
        {
            try
            {
                return GruppiSwitchLiveSelected?.FirstOrDefault(q => q.Sport?.Codice == sport?.Codice)?.Item;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        public static void SetGruppoSwitchLiveSelected(SportModel sport, global::App.Views.GruppoSwitchLive.GruppoSwitchLiveItem item)
        {
            try
            {
                var selected = GruppiSwitchLiveSelected?.ToList() ?? new List<GruppoSwitchLiveSelectedModel>();
                selected.RemoveAll(q => q.Sport?.Codice == sport?.Codice);
                selected.Add(new GruppoSwitchLiveSelectedModel { Sport = sport, Item = item });
                GruppiSwitchLiveSelected = selected;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
    }
}
