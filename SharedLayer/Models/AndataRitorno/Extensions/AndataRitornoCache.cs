/*
 * Process-wide dictionary of AndataRitornoModel records keyed by (CodiceProgramma,
 * NumeroAvvenimento). Update replaces the whole contents from a fresh list, and TryGet is the
 * lookup the extension methods use.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace SharedLayer.Models.AndataRitorno.Extensions
{
    public class AndataRitornoCache
    {
        /// <summary>
        /// The Lazy wrapper creates the dictionary on first access, and every caller then shares
        /// that one instance.
        /// </summary>
        private static readonly Lazy<ConcurrentDictionary<(int, int), AndataRitornoModel>> _andataRitorno
            = new Lazy<ConcurrentDictionary<(int, int), AndataRitornoModel>>(() => new ConcurrentDictionary<(int, int), AndataRitornoModel>());

        public static ConcurrentDictionary<(int, int), AndataRitornoModel> Current => _andataRitorno.Value;

        public static void Update(List<AndataRitornoModel> newValue)
        {
            // The filtered dictionary is built before Clear, so an exception here (for example a
            // null list) leaves the previous contents in place.
            var mapped = newValue
                .Where(x => x.CupRoundMatches == 2
                           && x.CupRoundMatchNumber == 1
                           && x.AggregateHomeScore.HasValue
                           && x.AggregateAwayScore.HasValue)
                .GroupBy(h => (h.CodiceProgramma, h.NumeroAvvenimento))
                .ToDictionary(g => g.Key, g => g.First());

            Current.Clear();
            foreach (var item in mapped)
            {
                Current[item.Key] = item.Value;
            }
        }

        public static bool TryGet((int, int) key, out AndataRitornoModel andata)
        {
            return Current.TryGetValue(key, out andata);
        }
    }
}
