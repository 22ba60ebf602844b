/*
 * Holds optional quote, time and antepost bounds for a global filter, with a switch that tells
 * whether any full criterion is set.
 */
using SharedLayer.Extensions;
using System;

namespace SharedLayer.Models
{
    public class FiltroGlobaleModel
    {
        public int? QuotaMin { get; set; }
        public int? QuotaMax { get; set; }
        public DateTime? OrarioMin { get; set; }
        public DateTime? OrarioMax { get; set; }
        public string TipoOrario { get; set; }
        public int? Antepost { get; set; }
        /// <summary>
        /// A pair counts only when both of its bounds are set, so a lone QuotaMin does not activate
        /// the filter. Antepost must also be non-zero, and TipoOrario is ignored.
        /// </summary>
        public bool Active { get { return (QuotaMin != null && QuotaMax != null) || (OrarioMin != null && OrarioMax != null) || (Antepost != null && Antepost != 0); } }
        /// <summary>
        /// Both normalized bounds pass a 30-minute step to RoundedByMinute, rounding down for the
        /// minimum and up for the maximum, and they stay null while the raw bound is null.
        /// </summary>
        public DateTime? OrarioMinNormalized { get { return (OrarioMin != null) ? ((DateTime)OrarioMin).RoundedByMinute(30, DateTimeRounding.RoundDown) : (DateTime?)null; } }
        public DateTime? OrarioMaxNormalized { get { return (OrarioMax != null) ? ((DateTime)OrarioMax).RoundedByMinute(30, DateTimeRounding.RoundUp) : (DateTime?)null; } }
    }
}
