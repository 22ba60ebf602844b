/*
 * Works out which horse combinations of one bet type would disappear if a single selection were
 * taken out of the incomplete SC bets. It reads the current selections through NavigatorService
 * and keeps two copies: the full set, and a reduced set without the first selection that shares
 * eventoItem's IdPartial. Both sets are filtered to entries with no InfoAggiuntiva, grouped by
 * Mappa and expanded into combinations for the bet type. The combinations of the full set that are
 * missing from the reduced set are returned. Trio sistema and accoppiata proporzionale take one
 * horse per ordered position group; codes 112/114 and 115/117 take unordered pairs or triples from
 * a single group.
 */
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Forms;

namespace App.Services
{
    public static partial class IppicaSCService
    {
        /// <summary>
        /// Returns null if no selection matches IdPartial, if the bet type fits none of the four
        /// branches, if the full set has too few groups or horses, or if an exception is caught;
        /// callers cannot tell these cases apart. If the reduced set is too small to form any
        /// combination, every combination of the full set is returned, since none of them survives.
        /// </summary>
        public static List<int[]> GetCombinazioniToDelete(int codiceTipoScommessa, EventoIppicaModel eventoItem)
        {
            try
            {
                // Both working lists are copied from this one snapshot, so the full and reduced
                // combinations are built from the same data.
                IList<EventoIppicaModel> allScommesseSC = NavigatorService.GetEventiIppica(NavigatorService.GetScommesseSCIncomplete());
                List<EventoIppicaModel> allScommesseSCContainer = new List<EventoIppicaModel>(allScommesseSC);

                List <EventoIppicaModel> allScommesseSCList = new(allScommesseSC);
                // Only the first match is taken out; any later selections with the same IdPartial
                // stay in the reduced set.
                EventoIppicaModel firstEventoIppicaModel = allScommesseSCList.FirstOrDefault(e => e.IdPartial == eventoItem.IdPartial);
                if (firstEventoIppicaModel != null)
                {
                    allScommesseSCList.Remove(firstEventoIppicaModel);
                }

                // Equal counts mean nothing matched, so there is nothing to subtract; past this
                // point the full set holds at least one selection.
                if (allScommesseSCContainer.Count <= allScommesseSCList.Count)
                    return null;

                if (allScommesseSCContainer?.Count >= 1)
                {
                    // This grouping keeps InfoAggiuntiva entries and is not sorted; each handled
                    // branch below replaces it with its own filtered grouping.
                    var mappaCavalliList = allScommesseSCContainer?.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa)?.GroupBy(q => q.Mappa)?.Select(g => g.Select(q => q.NumeroCavallo)?.ToList())?.ToList();
                    if (codiceTipoScommessa == (int)CodiceTipoScommessaIppicaSC_AccoppiataTrio.TRIO_SISTEMA || codiceTipoScommessa == (int)CodiceTipoScommessaIppicaSC_AccoppiataTrio.TRIO_SISTEMA_TOPPIO)
                    {
                        // Sorting the groups by Mappa key makes index 0, 1 and 2 the first, second
                        // and third position, and the ordered triples below rely on that.
                        mappaCavalliList = allScommesseSC?.Where(x => x.InfoAggiuntiva == null)?.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa)?.GroupBy(q => q.Mappa)?.OrderBy(g => g.Key)?.Select(g => g.Select(q => q.NumeroCavallo)?.ToList())?.ToList();

                        // Verifica che la lista anteriore abbia almeno 3 gruppi di cavalli
                        if (mappaCavalliList == null || mappaCavalliList.Count < 3)
                            return null;

                        // Crea le combinazioni possibili nell'ordine corretto
                        var combinazioni = mappaCavalliList[0].SelectMany(cavalloMappa1 =>
                                  mappaCavalliList[1]
                                    .Where(cavalloMappa2 => cavalloMappa2 != cavalloMappa1)
                                    .SelectMany(cavalloMappa2 =>
                                        mappaCavalliList[2]
                                            .Where(cavalloMappa3 => cavalloMappa3 != cavalloMappa1 && cavalloMappa3 != cavalloMappa2)
                                            .Select(cavalloMappa3 => new[] { cavalloMappa1, cavalloMappa2, cavalloMappa3 })      // elemento combinato incluso
                                    )
                              ).ToList();

                        if (allScommesseSCList?.Count >= 1)
                        {
                            // The reduced set is grouped and sorted the same way, so its positions
                            // line up with those of the full set.
                            var mappaCavalliListDaRimuovere = allScommesseSCList?.Where(x => x.InfoAggiuntiva == null)?.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa)?.GroupBy(q => q.Mappa)?.OrderBy(g => g.Key)?.Select(g => g.Select(q => q.NumeroCavallo)?.ToList())?.ToList();
                            // With fewer than three positions left, no triple can survive, and the
                            // full list is returned below.
                            if (mappaCavalliListDaRimuovere != null && mappaCavalliListDaRimuovere.Count >= 3)
                            {
                                var combinazioniDaRimuovere = mappaCavalliListDaRimuovere[0].SelectMany(cavalloMappa1 =>
                                                                       mappaCavalliListDaRimuovere[1]
                                                                            .Where(cavalloMappa2 => cavalloMappa2 != cavalloMappa1)
                                                                            .SelectMany(cavalloMappa2 =>
                                                                                mappaCavalliListDaRimuovere[2]
                                                                                    .Where(cavalloMappa3 => cavalloMappa3 != cavalloMappa1 && cavalloMappa3 != cavalloMappa2)
                                                                                    .Select(cavalloMappa3 => new[] { cavalloMappa1, cavalloMappa2, cavalloMappa3 })      // elemento combinato incluso
                                                                            )).ToList();

                                // SequenceEqual compares position by position, so [1,3,4] and
                                // [3,1,4] are different ordered triples. Example: groups
                                // {1,2},{3},{4} give [1,3,4],[2,3,4]; if horse 2 is removed, the
                                // reduced set still yields [1,3,4], so only [2,3,4] is returned.
                                return combinazioni.Where(combinazione => !combinazioniDaRimuovere.Any(daRimuovere => combinazione.SequenceEqual(daRimuovere))).ToList();
                            }
                            return combinazioni;
                        }
                    }
                    else if (codiceTipoScommessa == (int)CodiceTipoScommessaIppicaSC_AccoppiataTrio.ACCOPPIATA_PROPORZIONALE_TOPPIO || codiceTipoScommessa == (int)CodiceTipoScommessaIppicaSC_AccoppiataTrio.ACCOPPIATA_PROPORZIONALE)
                    {
                        // Same filtering and Mappa ordering as the trio branch, but only two
                        // positions are needed.
                        mappaCavalliList = allScommesseSC?.Where(x => x.InfoAggiuntiva == null)?.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa)?.GroupBy(q => q.Mappa)?.OrderBy(g => g.Key)?.Select(g => g.Select(q => q.NumeroCavallo)?.ToList())?.ToList();

                        // Verifica che la lista anteriore abbia almeno 2 gruppi di cavalli
                        if (mappaCavalliList == null || mappaCavalliList.Count < 2)
                            return null;

                        // Crea le combinazioni possibili nell'ordine corretto
                        var combinazioni = mappaCavalliList[0].SelectMany(cavalloMappa1 =>
                                    mappaCavalliList[1]
                                        .Where(cavalloMappa2 => cavalloMappa2 != cavalloMappa1)
                                            .Select(cavalloMappa2 => new[] { cavalloMappa1, cavalloMappa2 })      // elemento combinato incluso
                                    ).ToList();

                        if (allScommesseSCList?.Count >= 1)
                        {
                            // Grouped exactly like the full set, so the first and second positions
                            // line up.
                            var mappaCavalliListDaRimuovere = allScommesseSCList?.Where(x => x.InfoAggiuntiva == null)?.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa)?.GroupBy(q => q.Mappa)?.OrderBy(g => g.Key)?.Select(g => g.Select(q => q.NumeroCavallo)?.ToList())?.ToList();
                            // With fewer than two positions left, no pair survives and every full
                            // pair is returned.
                            if (mappaCavalliListDaRimuovere != null && mappaCavalliListDaRimuovere.Count >= 2)
                            {
                                var combinazioniDaRimuovere = mappaCavalliListDaRimuovere[0].SelectMany(cavalloMappa1 =>
                                                                       mappaCavalliListDaRimuovere[1]
                                                                            .Where(cavalloMappa2 => cavalloMappa2 != cavalloMappa1)
                                                                                .Select(cavalloMappa2 => new[] { cavalloMappa1, cavalloMappa2 })      // elemento combinato incluso
                                                                            ).ToList();

                                // Example: groups {5,6},{7} give [5,7],[6,7]; removing horse 6
                                // leaves [5,7] in the reduced set, so [6,7] is returned.
                                return combinazioni.Where(combinazione => !combinazioniDaRimuovere.Any(daRimuovere => combinazione.SequenceEqual(daRimuovere))).ToList();
                            }
                            return combinazioni;
                        }
                    }
                    else if (codiceTipoScommessa == 114 || codiceTipoScommessa == 112)
                    {
                        // There is no OrderBy here, so group 0 is the first Mappa met in source
                        // order, not the lowest key; only that group is used.
                        mappaCavalliList = allScommesseSC?.Where(x => x.InfoAggiuntiva == null)?.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa)?.GroupBy(q => q.Mappa)?.Select(g => g.Select(q => q.NumeroCavallo)?.ToList())?.ToList();

                        // A first group with fewer than two horses cannot form a pair.
                        if (mappaCavalliList == null || mappaCavalliList[0] == null || mappaCavalliList.FirstOrDefault()?.Count() < 2)
                            return null;

                        // Each horse is paired only with horses at later indexes, so each
                        // unordered pair is built once. Each pair is then sorted ascending so it
                        // matches the same pair built from the reduced set. Example: [3,1,5] gives
                        // [1,3],[3,5],[1,5].
                        var combinazioni = mappaCavalliList[0].SelectMany((cavallo1, index1) =>
                                mappaCavalliList[0].Where((_, index2) => index2 > index1)
                                    .Select(cavallo2 => new[] { cavallo1, cavallo2 }) // Combina solo coppie senza ripetizione
                                ).Select(combinazione => combinazione.OrderBy(c => c).ToArray())
                                        .ToList();


                        if (allScommesseSCList?.Count >= 1)
                        {
                            var mappaCavalliListDaRimuovere = allScommesseSCList?.Where(x => x.InfoAggiuntiva == null)?.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa)?.GroupBy(q => q.Mappa)?.Select(g => g.Select(q => q.NumeroCavallo)?.ToList())?.ToList();
                            if (mappaCavalliListDaRimuovere != null)
                            {
                                // As in the full set, only the first group of the reduced set is
                                // used.
                                var listaCavalliDaRimuovere = mappaCavalliListDaRimuovere.FirstOrDefault();
                                // Fewer than two horses left means no pair survives, and the full
                                // list is returned below.
                                if (listaCavalliDaRimuovere?.Count() >= 2)
                                {
                                    var combinazioniDaRimuovere = mappaCavalliListDaRimuovere[0].SelectMany((cavallo1, index1) =>
                                                                                mappaCavalliListDaRimuovere[0].Where((_, index2) => index2 > index1)
                                                                                    .Select(cavallo2 => new[] { cavallo1, cavallo2 })
                                                                                ).Select(combinazione => combinazione.OrderBy(c => c).ToArray())
                                                                                .ToList();

                                    // Both sides hold sorted arrays, so SequenceEqual here ignores
                                    // the order in which the horses were picked.
                                    return combinazioni.Where(combinazione => !combinazioniDaRimuovere.Any(daRimuovere => combinazione.SequenceEqual(daRimuovere))).ToList();
                                }
                            }

                            return combinazioni;
                        }
                    }
                    else if (codiceTipoScommessa == 115 || codiceTipoScommessa == 117)
                    {
                        // Unsorted grouping as in the pair branch; only the first Mappa group met
                        // is used.
                        mappaCavalliList = allScommesseSC?.Where(x => x.InfoAggiuntiva == null)?.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa)?.GroupBy(q => q.Mappa)?.Select(g => g.Select(q => q.NumeroCavallo)?.ToList())?.ToList();

                        // A triple needs at least three horses in that group.
                        if (mappaCavalliList == null || mappaCavalliList[0] == null || mappaCavalliList.FirstOrDefault()?.Count() < 3)
                            return null;

                        // Crea le combinazioni possibili senza ripetizione, con i numeri ordinati
                        var combinazioni = mappaCavalliList[0].SelectMany((cavallo1, index1) =>
                                mappaCavalliList[0].Skip(index1 + 1).SelectMany((cavallo2, index2) =>
                                    mappaCavalliList[0].Skip(index1 + index2 + 2)
                                        .Select(cavallo3 => new[] { cavallo1, cavallo2, cavallo3 })
                                )
                            ).Select(combinazione => combinazione.OrderBy(c => c).ToArray())
                            .ToList();


                        if (allScommesseSCList?.Count >= 1)
                        {

                            var mappaCavalliListDaRimuovere = allScommesseSCList?.Where(x => x.InfoAggiuntiva == null)?.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa)?.GroupBy(q => q.Mappa)?.Select(g => g.Select(q => q.NumeroCavallo)?.ToList())?.ToList();
                            // Fewer than three horses left in the reduced group means no triple
                            // survives, so every full triple is returned.
                            if (mappaCavalliListDaRimuovere != null && mappaCavalliListDaRimuovere.FirstOrDefault()?.Count() >= 3)
                            {
                                // Built the same way as the full triples: Skip(index1 + 1) starts
                                // after the first horse, index2 counts from there, and Skip(index1
                                // + index2 + 2) starts after the second. For [4,2,7,1] this gives
                                // (4,2,7), (4,2,1), (4,7,1) and (2,7,1), the four ways to choose 3
                                // of 4 horses. Sorted, they become [2,4,7], [1,2,4], [1,4,7] and
                                // [1,2,7].
                                var combinazioniDaRimuovere = mappaCavalliListDaRimuovere[0].SelectMany((cavallo1, index1) =>
                                    mappaCavalliListDaRimuovere[0].Skip(index1 + 1).SelectMany((cavallo2, index2) =>
                                        mappaCavalliListDaRimuovere[0].Skip(index1 + index2 + 2)
                                            .Select(cavallo3 => new[] { cavallo1, cavallo2, cavallo3 })
                                    )
                                ).Select(combinazione => combinazione.OrderBy(c => c).ToArray())
                                .ToList();

                                // Both sides are sorted, so matching does not depend on the order
                                // in which the horses were picked.
                                return combinazioni.Where(combinazione => !combinazioniDaRimuovere.Any(daRimuovere => combinazione.SequenceEqual(daRimuovere))).ToList();
                            }
                            return combinazioni;
                        }
                    }
                }


                // Reached when the bet type fits none of the branches above.
                return null;
            }
            catch (Exception ex)
            {
                // Any exception from the lookup or the LINQ chains is handed to
                // App.ManageException, and the method then returns null.
                App.ManageException(ex);
            }
            return null;
        }


    }
}
