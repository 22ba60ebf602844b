using System;
using System.Collections.Generic;
using System.Linq;

using App.Models;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;

namespace App.Services
{
    /// <summary>
    /// Works out the systems a slip allows: for each size of combination, how many combinations
    /// it has and the lowest and highest odds among them. The combinations themselves come from
    /// the slip view's own combination rules (fixed bets, several outcomes of one bet, the
    /// maximum count), which are called here, not repeated.
    /// </summary>
    public class SystemCalculatorService
    {
        #region Nested types

        /// <summary>
        /// How many combinations a system has, counted apart when they hold a single event.
        /// </summary>
        public class SystemCounter
        {
            public int NumeroCombinazioni { get; set; }

            public int Singole { get; set; }
        }

        /// <summary>
        /// One system: its size (Numero), its counter and the range of its combinations' odds.
        /// </summary>
        public class SystemCounterExt
        {
            public int Numero { get; set; }

            public SystemCounter SystemCounter { get; set; }

            public decimal QuotaMin { get; set; }

            public decimal QuotaMax { get; set; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns one entry per size that the slip allows, smallest first; a size with more
        /// combinations than numeroCombinazioniMax is left out. The odds of a combination are the
        /// product of its events' odds (held in hundredths). Null when there is no slip view or
        /// no event.
        /// </summary>
        public List<SystemCounterExt> CalculateSystems(IList<ScommessaGroupModel> scommessas, int numeroCombinazioniMax, int sogliaIngresso, Tipo.Carrello tipoCarrello)
        {
            try
            {
                var view = NavigatorService.ViewCarrello;
                if (tipoCarrello == Tipo.Carrello.IppicaSC)
                    return view != null ? CalculateSystemsIppicaSC(view, scommessas, numeroCombinazioniMax) : null;

                IList<EventoModel> eventos = NavigatorService.GetEventi(scommessas);

                if (view != null && eventos != null && eventos.Count >= 1)
                {
                    var sistemiPosizionali = view.GetSistemiPosizionali(scommessas, eventos);
                    var sistemi = new List<SystemCounterExt>();

                    if (sistemiPosizionali != null)
                    {
                        foreach (var combinazioniPosizionali in sistemiPosizionali)
                        {
                            if (combinazioniPosizionali.Count > numeroCombinazioniMax)
                                continue;

                            var combinazioni = view.GetCombinazioni(combinazioniPosizionali, eventos);
                            if (combinazioni == null || combinazioni.Count == 0)
                                continue;

                            var quote = combinazioni.Select(q => GetQuota(q.Eventi)).ToList();
                            var numero = combinazioniPosizionali.First().Count;
                            var singole = combinazioni.Count(q => q.Eventi?.Count == 1);

                            sistemi.Add(new SystemCounterExt
                            {
                                Numero = numero,
                                SystemCounter = new SystemCounter
                                {
                                    NumeroCombinazioni = combinazioni.Count - singole,
                                    Singole = singole
                                },
                                QuotaMin = quote.Min(),
                                QuotaMax = quote.Max()
                            });
                        }
                    }
                    return sistemi;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// An IppicaSC slip is one system of all its bets (one a race): its combinations are the
        /// ones the runners of each bet's maps make, as the slip view counts them
        /// (BuildSistemiIppica), times those of the other bets; e.g. 2 and 3 give 6. The odds
        /// of a combination are the server's (the popup asks it for the wins), so they are not
        /// worked out here. Empty when the runners make no combination or more than
        /// numeroCombinazioniMax.
        /// </summary>
        private static List<SystemCounterExt> CalculateSystemsIppicaSC(Views.CarrelloView view, IList<ScommessaGroupModel> scommessas, int numeroCombinazioniMax)
        {
            var sistemi = new List<SystemCounterExt>();
            var numeroCombinazioni = scommessas?.Count >= 1 ? scommessas.Aggregate(1, (n, q) => n * view.BuildSistemiIppica(new List<ScommessaGroupModel> { q })) : 0;

            if (numeroCombinazioni >= 1 && numeroCombinazioni <= numeroCombinazioniMax)
            {
                sistemi.Add(new SystemCounterExt
                {
                    Numero = scommessas?.Count ?? 0,
                    SystemCounter = new SystemCounter { NumeroCombinazioni = numeroCombinazioni }
                });
            }
            return sistemi;
        }

        /// <summary>
        /// The odds of one combination: the product of its events' odds, e.g. 150 and 200 give 3.
        /// </summary>
        private static decimal GetQuota(IList<EventoModel> eventi)
        {
            decimal quota = 1M;
            if (eventi != null)
            {
                foreach (var evento in eventi)
                    quota *= evento.Quota / 100M;
            }
            return quota;
        }

        #endregion
    }
}
