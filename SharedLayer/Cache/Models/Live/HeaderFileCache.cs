/*
 * Holds a process-wide lookup of Headers lists keyed by CodiceDisciplina. Update replaces the
 * whole content from a flat list, and TryGet returns the list for one key. The dictionary is
 * created on first access and shared by all callers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using SharedLayer.Models;

namespace SharedLayer.Cache.Models.Live
{
    public static class HeaderFileCache
    {
        private static readonly Lazy<ConcurrentDictionary<int, List<Headers>>> _headersList =
            new Lazy<ConcurrentDictionary<int, List<Headers>>>(() => new ConcurrentDictionary<int, List<Headers>>());

        public static ConcurrentDictionary<int, List<Headers>> Current => _headersList.Value;

        public static void Update(List<Headers> newValue)
        {
            // Grouping happens before the shared dictionary is touched. For example, headers with
            // codes 1, 1, 2 give key 1 with two items and key 2 with one. A null list throws here,
            // leaving the old content in place.
            var result = newValue
                .GroupBy(h => h.CodiceDisciplina)
                .ToDictionary(g => g.Key, g => g.ToList());

            // Clearing first drops old keys, so a discipline absent from newValue is no longer
            // found by TryGet.
            Current.Clear();

            foreach (var kvp in result)
                Current[kvp.Key] = kvp.Value;
        }

        public static bool TryGet(int codiceDisciplina, out List<Headers> headers)
        {
            return Current.TryGetValue(codiceDisciplina, out headers);
        }
    }
}
