using App.Models;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Services
{
    /// <summary>
    /// The combination bets of horse racing (IppicaSC): the runners chosen on the maps of a bet
    /// type (one map per finishing position) are kept among the incomplete bets
    /// (GetScommesseSCIncomplete) until they make at least one combination; then the bet goes into
    /// the IppicaSC slip (AddScommessaCarrello).
    /// </summary>
    public partial class NavigatorService
    {
        #region Reading

        /// <summary>
        /// The runners chosen for the race and bet type of eventoItem, among the incomplete bets
        /// or in the slip shown.
        /// </summary>
        private static List<EventoIppicaModel> GetEventiSC(EventoIppicaModel eventoItem, bool incomplete)
        {
            var corsa = GetCorsa(eventoItem);
            var scommesse = GetScommesseIppica(TipoCarrello, incomplete);
            return scommesse?.Where(q => StessaCorsa(q.Corsa, corsa) && q.TipoScommessaIppicas != null)
                             .SelectMany(q => q.TipoScommessaIppicas)
                             .Where(q => q.Codice == eventoItem.CodiceTipoScommessa && q.Eventos != null)
                             .SelectMany(q => q.Eventos)
                             .ToList() ?? new List<EventoIppicaModel>();
        }

        /// <summary>
        /// How many combinations the runners make, one per map in map order with no runner used
        /// twice.
        /// </summary>
        internal static int ContaCombinazioni(string sigla, IEnumerable<EventoIppicaModel> eventi)
        {
            var lista = eventi?.Where(q => q != null).ToList() ?? new List<EventoIppicaModel>();
            int[] Rete(int mappa)
            {
                var cavalli = lista.Where(q => q.Mappa == mappa).Select(q => q.NumeroCavallo).ToArray();
                return cavalli.Length >= 1 ? cavalli : null;
            }
            return new MapsCombinationService().GetCombinazioni(sigla, Rete(1), Rete(2), Rete(3), Rete(4), Rete(5));
        }

        /// <summary>
        /// The combinations a couple or trio bet (codes 111-118) makes with the runners being
        /// built, as IppicaSCService counts them; the others as the maps give them.
        /// </summary>
        private static int ContaCombinazioniSC(int codiceTipoScommessa, string sigla, IEnumerable<EventoIppicaModel> eventi)
        {
            if (codiceTipoScommessa >= 111 && codiceTipoScommessa <= 118)
                return IppicaSCService.GetCombinazioniToAdd(codiceTipoScommessa)?.Count ?? 0;
            return ContaCombinazioni(sigla, eventi);
        }

        /// <summary>
        /// The combinations that the runners already chosen for this race and bet type make.
        /// </summary>
        public static int GetCombinazioni(TipoScommessaIppicaModel tipoScommessa, EventoItemIppicaModel eventoItem)
        {
            try
            {
                if (eventoItem != null)
                    return ContaCombinazioni(tipoScommessa?.Sigla ?? eventoItem.SiglaSistema, GetEventiSC(eventoItem, true));
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return 0;
        }

        /// <summary>
        /// True when the runners already make a combination and the new one would add more: the
        /// new odd clashes with the bet being built.
        /// </summary>
        public static bool GetCombinazioniFromNewItem(EventoItemIppicaModel eventoItem, int numCombinazioni)
        {
            try
            {
                if (eventoItem != null && numCombinazioni >= 1)
                {
                    var eventi = GetEventiSC(eventoItem, true).Where(q => q.IdPartial != eventoItem.IdPartial).ToList();
                    eventi.Add(eventoItem);
                    return ContaCombinazioni(eventoItem.SiglaSistema, eventi) > numCombinazioni;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// How many times the runner of eventoItem is already chosen on the other maps of its race
        /// and bet type.
        /// </summary>
        public static int GetCountMappe(EventoItemIppicaModel eventoItem, bool incomplete)
        {
            try
            {
                if (eventoItem != null)
                    return GetEventiSC(eventoItem, incomplete).Count(q => q.NumeroCavallo == eventoItem.NumeroCavallo && q.Mappa != eventoItem.Mappa);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return 0;
        }

        /// <summary>
        /// How many runners are chosen on map colonna of the race and bet type of eventoItem.
        /// </summary>
        public static int GetCountCavalliSC(EventoItemIppicaModel eventoItem, int colonna, bool incomplete)
        {
            try
            {
                if (eventoItem != null)
                    return GetEventiSC(eventoItem, incomplete).Count(q => q.Mappa == colonna);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return 0;
        }

        /// <summary>
        /// How many runners are chosen on map colonna in the slip shown (or among the incomplete
        /// bets).
        /// </summary>
        public static int GetCountCavalli(int colonna, bool incomplete)
        {
            try
            {
                return GetEventiIppica(GetScommesseIppica(TipoCarrello, incomplete)).Count(q => q.Mappa == colonna);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return 0;
        }

        /// <summary>
        /// The most runners map colonna of the bet type takes, as its odds give it; null when they
        /// give no limit.
        /// </summary>
        public static int? GetMaxCavalli(TipoScommessaIppicaModel tipoScommessaMappa, int colonna)
        {
            try
            {
                var eventi = tipoScommessaMappa?.Eventos?.AsEnumerable() ?? Enumerable.Empty<EventoIppicaModel>();
                if (DataItemIppicaSC != null)
                {
                    eventi = eventi.Concat(DataItemIppicaSC.SelectMany(x => new EventoIppicaModel[] { x.Evento1, x.Evento2, x.Evento3, x.Evento4, x.Evento5 }));
                }
                var massimo = eventi.Where(q => q != null && q.Mappa == colonna && (tipoScommessaMappa == null || q.CodiceTipoScommessa == tipoScommessaMappa.Codice))
                                    .Select(q => q.MassimoAvvenimenti)
                                    .Where(q => q > 0)
                                    .DefaultIfEmpty(0)
                                    .Max();
                return massimo > 0 ? massimo : (int?)null;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// True for an odd of a suggested combination (it stands for the whole combination).
        /// </summary>
        public static bool IsSuggested(EventoItemIppicaModel eventoItem)
        {
            return eventoItem?.Suggested == true;
        }

        /// <summary>
        /// True when the slip already holds another combination of the same race and bet type,
        /// so that adding this one needs system mode.
        /// </summary>
        public static bool CheckTipoCalcoloSCFromSelection(EventoItemIppicaModel eventoItem)
        {
            try
            {
                if (eventoItem != null)
                    return GetEventiSC(eventoItem, false).Any(q => q.Id != eventoItem.Id);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// The combination of the slip that the new odd replaces: the bet type already played on
        /// the race.
        /// </summary>
        public static TipoScommessaIppicaModel GetOldCombination(EventoItemIppicaModel eventoItem)
        {
            try
            {
                if (eventoItem != null)
                {
                    var corsa = GetCorsa(eventoItem);
                    var old = GetScommessas(Carrello.IppicaSC)?.Where(q => StessaCorsa(q.Corsa, corsa) && q.TipoScommessaIppicas != null)
                                                               .SelectMany(q => q.TipoScommessaIppicas)
                                                               .FirstOrDefault(q => q.Codice == eventoItem.CodiceTipoScommessa);
                    return old ?? GetTipoScommessa(eventoItem);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// True when the runners chosen for the race and bet type of eventoItem make a playable
        /// bet: every map of the bet type has runners, there are at least the runners the odds
        /// ask for, and they make at least one combination.
        /// </summary>
        public static bool IsScommessaIppicaSCValid(EventoItemIppicaModel eventoItem)
        {
            try
            {
                if (eventoItem == null)
                    return false;
                var eventi = GetEventiSC(eventoItem, true);
                if (eventi.Count == 0)
                    return false;

                var mappeRichieste = eventi.Max(q => q.Mappa);
                if (DataItemIppicaSC != null)
                {
                    var mappeGriglia = DataItemIppicaSC.SelectMany(x => new EventoIppicaModel[] { x.Evento1, x.Evento2, x.Evento3, x.Evento4, x.Evento5 })
                                                       .Where(q => q != null && q.CodiceTipoScommessa == eventoItem.CodiceTipoScommessa && q.InfoAggiuntiva == null)
                                                       .Select(q => q.Mappa)
                                                       .DefaultIfEmpty(0)
                                                       .Max();
                    mappeRichieste = Math.Max(mappeRichieste, mappeGriglia);
                }
                if (eventi.Select(q => q.Mappa).Distinct().Count() < mappeRichieste)
                    return false;

                var minimoCavalli = eventi.Select(q => q.NumeroMinimoCavalli ?? 0).DefaultIfEmpty(0).Max();
                if (eventi.Count < minimoCavalli)
                    return false;

                return ContaCombinazioniSC(eventoItem.CodiceTipoScommessa, eventoItem.SiglaSistema, eventi) >= 1;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        #endregion

        #region Changes

        /// <summary>
        /// Takes the runner of eventoItem off the other maps of its race and bet type (a map that
        /// does not overlap takes each runner once).
        /// </summary>
        public static void RemoveScommessaCavallo(EventoItemIppicaModel eventoItem, bool incomplete = false)
        {
            try
            {
                if (eventoItem == null)
                    return;
                foreach (var evento in GetEventiSC(eventoItem, incomplete).Where(q => q.NumeroCavallo == eventoItem.NumeroCavallo && q.Mappa != eventoItem.Mappa).ToList())
                {
                    if (evento is EventoItemIppicaModel item)
                        item.Selected = false;
                    RemoveScommessa(evento, TipoCarrello, incomplete);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Empties the map of eventoItem (its race and bet type) to make room for the new runner.
        /// </summary>
        public static void RemoveScommessaMappa(EventoItemIppicaModel eventoItem, bool incomplete = false)
        {
            try
            {
                if (eventoItem == null)
                    return;
                foreach (var evento in GetEventiSC(eventoItem, incomplete).Where(q => q.Mappa == eventoItem.Mappa && q.IdPartial != eventoItem.IdPartial).ToList())
                {
                    if (evento is EventoItemIppicaModel item)
                        item.Selected = false;
                    RemoveScommessa(evento, TipoCarrello, incomplete);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Puts into the IppicaSC slip the bet of the race and bet type of eventoItem: a suggested
        /// combination as it is, otherwise the runners chosen on the maps once they make at least
        /// one combination (replacing the bet of that type already in the slip). True when the
        /// slip changed.
        /// </summary>
        public static Task<bool> AddScommessaCarrello(CorsaModel corsa, TipoScommessaIppicaModel tipoScommessa, EventoItemIppicaModel eventoItem)
        {
            try
            {
                if (corsa == null || tipoScommessa == null || eventoItem == null)
                    return Task.FromResult(false);

                if (IsSuggested(eventoItem))
                {
                    AddScommessa(corsa, tipoScommessa, eventoItem, null, Carrello.IppicaSC, false);
                    return Task.FromResult(true);
                }

                var eventi = GetEventiSC(eventoItem, true);
                if (ContaCombinazioniSC(tipoScommessa.Codice, tipoScommessa.Sigla ?? eventoItem.SiglaSistema, eventi) < 1)
                    return Task.FromResult(false);

                RemoveScommessa(corsa, Carrello.IppicaSC, new TipoScommessaIppicaModel { Codice = tipoScommessa.Codice }, false);
                foreach (var evento in eventi)
                {
                    AddScommessa(corsa, tipoScommessa, evento, null, Carrello.IppicaSC, false);
                    // The removal above unmarks the odds it took out; the same runners are chosen.
                    if (evento is EventoItemIppicaModel item)
                        item.Selected = true;
                }
                return Task.FromResult(true);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return Task.FromResult(false);
        }

        /// <summary>
        /// Sets the calculation of the IppicaSC slip after a change: system while a bet makes
        /// more than one combination, single with one bet, multiple with more.
        /// </summary>
        public static void CheckTipoCalcoloSC()
        {
            try
            {
                var scommesse = GetScommessas(Carrello.IppicaSC);
                var bets = scommesse?.Sum(q => q.TipoScommessaIppicas?.Count ?? 0) ?? 0;
                if (IppicaSCService.IsSistemaSC(scommesse))
                    TipoCalcolo = Calcolo.Sistema;
                else if (bets <= 1)
                    TipoCalcolo = Calcolo.Singola;
                else if (TipoCalcolo != Calcolo.Sistema)
                    TipoCalcolo = Calcolo.Multipla;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
    }
}
