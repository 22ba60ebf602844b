/*
 * Keeps one process-wide set of codes. Update replaces its contents with the Codice of each given
 * item, with duplicates collapsing into one, and Contains tests against whatever the last Update
 * left.
 */
using System;
using System.Collections.Generic;

namespace SharedLayer.Models.Legabilita.Extensions
{
    public class InfoAggLegabilitaCache
    {
        private static readonly Lazy<HashSet<int>> _codici =
            new Lazy<HashSet<int>>(() => new HashSet<int>());

        public static HashSet<int> Current => _codici.Value;

        public static void Update(List<InfoAggLegabilitaModel> newValue)
        {
            Current.Clear();
            foreach (var item in newValue)
                Current.Add(item.Codice);
        }

        public static bool Contains(int codice) => Current.Contains(codice);
    }
}
