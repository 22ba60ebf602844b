/*
 * Builds the horse-number combinations to add for one incomplete SC bet type, from the racing
 * events NavigatorService returns for the incomplete bets. In every branch, events are kept only
 * when their bet type matches and they carry no extra info, then grouped by their Mappa value into
 * lists of horse numbers. The trio and forecast types take one horse from each of the first three
 * or two groups, while the numeric types pair or triple horses within the first group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SharedLayer.Models;

namespace App.Services {
	public static partial class IppicaSCService {
		/// <summary>
		/// Returns null rather than an empty list when there are no events, too few groups or
		/// horses, an unhandled type code, or an exception.
		/// </summary>
		public static List<int[]> GetCombinazioniToAdd(int codiceTipoScommessa) {
			IList<EventoIppicaModel> result;
			List<EventoIppicaModel> eventiNonNuliFiltrati;
			List<int[]> combinazioniList;
			try {
				result = NavigatorService.GetEventiIppica(NavigatorService.GetScommesseSCIncomplete());
				// Copying the result into a list throws if the service returned null, so that case
				// ends in the catch block with a null result.
				eventiNonNuliFiltrati = new List<EventoIppicaModel>(result);
				if (eventiNonNuliFiltrati?.Count >= 1) {
					List<List<int>> mappaCavalliList = eventiNonNuliFiltrati?.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa)
																	.GroupBy(q => q.Mappa)
																	.Select(g => g.Select(q => q.NumeroCavallo).ToList())
																	.ToList();

					if(codiceTipoScommessa == (int)CodiceTipoScommessaIppicaSC_AccoppiataTrio.TRIO_SISTEMA || codiceTipoScommessa == (int)CodiceTipoScommessaIppicaSC_AccoppiataTrio.TRIO_SISTEMA_TOPPIO) {
						// Cerco le mappe senza infoaggiuntiva
						mappaCavalliList = result?.Where(x => x.InfoAggiuntiva == null)
															.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa)
															.GroupBy(q => q.Mappa)
															.OrderBy(g => g.Key)
															.Select(g => g.Select(q => q.NumeroCavallo).ToList())
															.ToList();
						// Groups are sorted by Mappa so the first three act as positional legs,
						// and any group past the third is ignored; fewer than three legs leaves
						// nothing to combine.
						if(mappaCavalliList == null || mappaCavalliList.Count < 3) {
							return null;
						}
						// One horse per leg, never repeating a horse across legs: groups {1,2},
						// {2,3}, {3,4} give [1,2,3], [1,2,4], [1,3,4], [2,3,4].
						List<int[]> combinazioni = mappaCavalliList[0]
							.SelectMany(cavalloMappa1 =>
								mappaCavalliList[1]
									.Where(cavalloMappa2 => cavalloMappa2 != cavalloMappa1)
									.SelectMany(cavalloMappa2 =>
										mappaCavalliList[2]
											.Where(cavalloMappa3 => cavalloMappa3 != cavalloMappa1 && cavalloMappa3 != cavalloMappa2)
											.Select(cavalloMappa3 => new[] { cavalloMappa1, cavalloMappa2, cavalloMappa3 })
									)
							)
							.ToList();

						return combinazioniList = combinazioni;
					} else if (codiceTipoScommessa == (int)CodiceTipoScommessaIppicaSC_AccoppiataTrio.ACCOPPIATA_PROPORZIONALE_TOPPIO || codiceTipoScommessa == (int)CodiceTipoScommessaIppicaSC_AccoppiataTrio.ACCOPPIATA_PROPORZIONALE) {
						// Cerco le mappe senza infoaggiuntiva
						mappaCavalliList = result?.Where(x => x.InfoAggiuntiva == null)
															.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa)
															.GroupBy(q => q.Mappa)
															.OrderBy(g => g.Key)
															.Select(g => g.Select(q => q.NumeroCavallo).ToList())
															.ToList();

						// Two legs are needed, and the pairs keep leg order while skipping a horse
						// paired with itself: groups {1,2} and {2,3} give [1,2], [1,3], [2,3].
						if(mappaCavalliList == null || mappaCavalliList.Count < 2) {
							return null;
						}
						// Combinazioni forecast tutti i cavalli di 2 mappe diverse
						List<int[]> combinazioni = mappaCavalliList[0]
							.SelectMany(cavalloMappa1 =>
								mappaCavalliList[1]
									.Where(cavalloMappa2 => cavalloMappa2 != cavalloMappa1)
									.Select(cavalloMappa2 => new[] { cavalloMappa1, cavalloMappa2 })
							)
							.ToList();

						return combinazioniList = combinazioni;

					} else if(codiceTipoScommessa == 114 || codiceTipoScommessa == 112) {
						// Cerco le mappe senza infoaggiuntiva
						mappaCavalliList = result?.Where(x => x.InfoAggiuntiva == null)
															.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa)
															.GroupBy(q => q.Mappa)
															.Select(g => g.Select(q => q.NumeroCavallo).ToList())
															.ToList();
						// The check and the pairs below both use only selections without extra info;
						// the pairs are built ordered by horse number.
						if(mappaCavalliList != null && mappaCavalliList.FirstOrDefault() != null && mappaCavalliList.FirstOrDefault().Count() >= 2) {
						} else {
							return null;
						} 
						
						// The groups are rebuilt with each group's horse numbers sorted, so pairs
						// come out ascending; group order follows first appearance in the events,
						// not Mappa.
						mappaCavalliList = eventiNonNuliFiltrati?.Where(x => x.InfoAggiuntiva == null)
															.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa)
															.GroupBy(q => q.Mappa)
															.Select(g => g.Select(q => q.NumeroCavallo).OrderBy(c => c).ToList())
															.ToList();

						// Coppie non ordinate dei cavalli della prima mappa
						List<int[]> combinazioni = new List<int[]>();
						// Each index pair i<j of the first group gives one pair, so [3,5,7] yields
						// [3,5], [3,7], [5,7].
						foreach(var combinazione in mappaCavalliList[0].SelectMany((cavallo1, index1) =>
							mappaCavalliList[0].Where((_, index2) => index2 > index1).Select(cavallo2 => new[] { cavallo1, cavallo2 }))
							.Select(combinazione => combinazione.OrderBy(c => c).ToArray())) {
							// Duplicates only arise when a horse number repeats in the group:
							// [4,4,6] yields [4,4] and [4,6] twice, and the second [4,6] is
							// dropped.
							if(!combinazioni.Any(c => c.SequenceEqual(combinazione))) {
								combinazioni.Add(combinazione);
							}
						}

						return combinazioniList = combinazioni.ToList();
					} else if(codiceTipoScommessa == 115 || codiceTipoScommessa == 117) {
						// Cerco le mappe senza infoaggiuntiva
						mappaCavalliList = result?.Where(x => x.InfoAggiuntiva == null)
															.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa)
															.GroupBy(q => q.Mappa)
															.Select(g => g.Select(q => q.NumeroCavallo).ToList())
															.ToList();
						// At least three horses are needed in the first group to form a triple.
						if(mappaCavalliList == null || mappaCavalliList.FirstOrDefault() == null || mappaCavalliList.FirstOrDefault()?.Count < 3) {
							return null;
						}
						mappaCavalliList = eventiNonNuliFiltrati?.Where(x => x.InfoAggiuntiva == null)
															.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa)
															.GroupBy(q => q.Mappa)
															.Select(g => g.Select(q => q.NumeroCavallo).OrderBy(c => c).ToList())
															.ToList();
						// Terne non ordinate dei cavalli della prima mappa
						List<int[]> combinazioni = new List<int[]>();
						// Skip(index1 + 1) starts the second horse after the first, and
						// Skip(index1 + index2 + 2) starts the third after the second, so each
						// ascending index triple appears once: [1,2,3,4] yields [1,2,3], [1,2,4],
						// [1,3,4], [2,3,4].
						foreach(var combinazione in mappaCavalliList[0].SelectMany((cavallo1, index1) =>
							mappaCavalliList[0].Skip(index1 + 1).SelectMany((cavallo2, index2) =>
							mappaCavalliList[0].Skip(index1 + index2 + 2).Select(cavallo3 => new[] { cavallo1, cavallo2, cavallo3 }))).Select(combinazione => combinazione.OrderBy(c => c).ToArray())) {
							// This is the same duplicate check as for pairs, needed only when a
							// horse number repeats.
							if(!combinazioni.Any(c => c.SequenceEqual(combinazione))) {
								combinazioni.Add(combinazione);
							}
						}

						return combinazioniList = combinazioni.ToList();
					}
				}
				// Reached when no events were found or the type code matches no branch.
				return null;
			} catch(Exception ex) {
				// The exception goes to the app-wide handler and is not rethrown.
				App.ManageException(ex);
				return null;
			}
		}
	}
}
