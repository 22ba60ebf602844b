using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Services
{
    /// <summary>
    /// Counts the combinations of a horse-racing bet built on maps ("reti"): each map is one
    /// finishing position and holds the horses chosen for it.
    /// </summary>
    public class MapsCombinationService
    {
        /// <summary>
        /// Counts the ways to take one horse from each map that has horses, in map order, with no
        /// horse used twice; e.g. maps {1,2}, {1,3} give 3 (1-3, 2-1, 2-3). Maps left null are not
        /// positions of this system. Returns 0 when no map has horses. sistema (the bet type's sigla)
        /// does not change the count: no code names the sigle, so an unordered type (pairs or
        /// triples of one map) cannot be told from it here.
        /// </summary>
        public int GetCombinazioni(string sistema, int[] rete1, int[] rete2, int[] rete3, int[] rete4, int[] rete5)
        {
            try
            {
                var reti = new[] { rete1, rete2, rete3, rete4, rete5 }.Where(q => q != null && q.Length >= 1).ToList();
                if (reti.Count == 0)
                    return 0;

                return Conta(reti, 0, new List<int>());
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return 0;
        }

        private int Conta(List<int[]> reti, int posizione, List<int> scelti)
        {
            if (posizione == reti.Count)
                return 1;

            var totale = 0;
            foreach (var cavallo in reti[posizione].Distinct())
            {
                if (scelti.Contains(cavallo))
                    continue;

                scelti.Add(cavallo);
                totale += Conta(reti, posizione + 1, scelti);
                scelti.RemoveAt(scelti.Count - 1);
            }
            return totale;
        }
    }
}
