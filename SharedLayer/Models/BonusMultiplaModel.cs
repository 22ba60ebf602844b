using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// The multiple-bet bonus rules (the user's, or the standard ones): TipoBonus picks the rule
    /// (9: by the lowest odds of the bands, 11: by number of events), NumeroAvvenimenti is the
    /// number of events needed, QuotaMinima the lowest odds (in hundredths) an event needs to count,
    /// CodiciDisciplina the disciplines that count (0 or none: all), Antepost whether outright
    /// events are allowed, Fasce the bands that give the bonus.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class BonusMultiplaModel
    {
        [JsonProperty(PropertyName = "tipo_bonus")]
        public int TipoBonus { get; set; }

        [JsonProperty(PropertyName = "num_avv_bonus")]
        public int NumeroAvvenimenti { get; set; }

        [JsonProperty(PropertyName = "soglia_quota")]
        public int? QuotaMinima { get; set; }

        [JsonProperty(PropertyName = "antepost")]
        public int Antepost { get; set; }

        [JsonProperty(PropertyName = "id_sport")]
        public IList<int> CodiciDisciplina { get; set; }

        /// <summary>
        /// Rule 11 only: the most days ahead the slip's latest event may be.
        /// </summary>
        [JsonProperty(PropertyName = "distanza")]
        public int Distanza { get; set; }

        [JsonProperty(PropertyName = "fasce")]
        public List<FasciaModel> Fasce { get; set; }
    }
}
