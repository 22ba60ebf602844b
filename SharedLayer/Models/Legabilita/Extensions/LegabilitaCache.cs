/*
 * Holds a process-wide lookup of GruppiLegabilitaModel lists keyed by the pair (CodiceDisciplina,
 * CodiceTipoScommessa). Update groups the new rows by that pair, clears the dictionary and refills
 * it, and TryGet reads one key.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace SharedLayer.Models.Legabilita.Extensions
{
    public class LegabilitaCache
    {
        private static readonly Lazy<ConcurrentDictionary<(int, int), List<GruppiLegabilitaModel>>> _legabilita =
            new Lazy<ConcurrentDictionary<(int, int), List<GruppiLegabilitaModel>>>(
                () => new ConcurrentDictionary<(int, int), List<GruppiLegabilitaModel>>()
            );

        public static ConcurrentDictionary<(int, int), List<GruppiLegabilitaModel>> Current => _legabilita.Value;

        public static void Update(List<GruppiLegabilitaModel> newValue)
        {
            // Grouping keeps every row: two rows both keyed (1, 5) end up together in one list of
            // two, in input order.
            var updatedDict = newValue
                .GroupBy(h => (h.CodiceDisciplina, h.CodiceTipoScommessa))
                .ToDictionary(g => g.Key, g => g.ToList());

            Current.Clear();
            foreach (var kvp in updatedDict)
            {
                Current[kvp.Key] = kvp.Value;
            }
        }

        public static bool TryGet((int, int) key, out List<GruppiLegabilitaModel> gruppi)
        {
            return Current.TryGetValue(key, out gruppi);
        }
    }
}
