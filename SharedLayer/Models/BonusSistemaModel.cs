using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// The system-bet bonus rules (the user's, or the standard ones): TipoBonus picks the rule
    /// (10 is the banded one), the bands (Fasce) give the bonus by number of events, QuotaMinima
    /// is the lowest odds (in hundredths) an event needs to count, CodiciDisciplina the
    /// disciplines that count (0 or none: all), Antepost whether outright events are allowed.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class BonusSistemaModel
    {
        [JsonProperty(PropertyName = "tipo_bonus")]
        public int TipoBonus { get; set; }

        [JsonProperty(PropertyName = "antepost")]
        public int Antepost { get; set; }

        [JsonProperty(PropertyName = "soglia_quota")]
        public int? QuotaMinima { get; set; }

        [JsonProperty(PropertyName = "id_sport")]
        public IList<int> CodiciDisciplina { get; set; }

        [JsonProperty(PropertyName = "fasce")]
        public List<FasciaModel> Fasce { get; set; }
    }
}
