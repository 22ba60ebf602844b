/*
 * Fills the GruppiLegabilita and IsInfoAggLegabilita fields on event models. Comma-separated group
 * strings are read from entries in LegabilitaCache, and the info type is checked against
 * InfoAggLegabilitaCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Events = SharedLayer.Models;

namespace SharedLayer.Models.Legabilita.Extensions
{
    public static class LegabilitaExtensions
    {
        /// <summary>
        /// Returns null, never an empty list. Example: "1, 2,x,,3" gives [1,2,3]. Null,
        /// whitespace-only, or text with no valid integer gives null. Duplicates are kept, and
        /// numbers outside the int range fail TryParse and are dropped.
        /// </summary>
        public static List<int> AsList(this string text, char separator)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            var lista = text.Split(separator)
                            .Select(part =>
                            {
                                int n;
                                return int.TryParse(part.Trim(), out n) ? n : (int?)null;
                            })
                            .Where(n => n != null)
                            .Select(n => n.Value)
                            .ToList();

            return lista.Any() ? lista : null;
        }

        public static void InizializzaGruppiLegabilita(this Events.EventoModel model)
        {
            // Virtual events and events with Multipla equal to 1 never get groups, and the cache
            // is not consulted for them. The model must not be null.
            if (model.Virtual || model.Multipla == 1)
            {
                model.GruppiLegabilita = null;
                return;
            }

            if (LegabilitaCache.TryGet((model.CodiceDisciplina, model.CodiceTipoScommessa), out var modello))
            {
                // Merges the group lists of every cached entry for the key. For example, "1,2" and
                // "2,3" give [1,2,3]. Entries whose GruppiLegabilita is null contribute nothing.
                var gruppi = modello.SelectMany(x => x.GruppiLegabilita?.AsList(',') ?? Enumerable.Empty<int>()).Distinct().ToList();
                model.GruppiLegabilita = gruppi.Any() ? gruppi : null;
            }
            else
            {
                model.GruppiLegabilita = null;
            }
        }

        public static void InizializzaGruppiLegabilita(this SharedLayer.Marcatori.MarcatoriAvvenimentoScommessaQuotaModel model)
        {
            // Goes straight to the cache lookup, keyed by (CodDisciplina, CodTipoSco).
            if (LegabilitaCache.TryGet((model.CodDisciplina, model.CodTipoSco), out var modello))
            {
                var gruppi = modello.SelectMany(x => x.GruppiLegabilita?.AsList(',') ?? Enumerable.Empty<int>()).Distinct().ToList();
                model.GruppiLegabilita = gruppi.Any() ? gruppi : null;
            }
            else
            {
                model.GruppiLegabilita = null;
            }
        }

        public static void InizializzaInfoAggLegabilita(this Events.EventoModel model)
        {
            model.IsInfoAggLegabilita = InfoAggLegabilitaCache.Contains(model.TipoInfoAggiuntiva);
        }

        public static void InizializzaInfoAggLegabilita(this SharedLayer.Marcatori.MarcatoriAvvenimentoScommessaQuotaModel model)
        {
            // TipoInfoAgg is a string here, so a null or non-numeric value gives false without
            // consulting the cache.
            if (int.TryParse(model.TipoInfoAgg, out var tipoInfoAggiuntiva))
            {
                model.IsInfoAggLegabilita = InfoAggLegabilitaCache.Contains(tipoInfoAggiuntiva);
            }
            else
            {
                model.IsInfoAggLegabilita = false;
            }
        }
    }
}
