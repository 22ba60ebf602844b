/*
 * Binds an event's programme code and number, together with external match, sport and tournament
 * ids, to snake_case JSON names. All five are non-nullable ints, so a field missing from the JSON
 * deserializes as 0.
 */
using Newtonsoft.Json;
using SharedLayer.Marcatori.Extensions;
using System;

namespace SharedLayer.Models
{
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class AvvenimentoEstesoModel
    {
        [JsonProperty(PropertyName = "cod_programma")]
        public int CodiceProgramma { get; set; }
        [JsonProperty(PropertyName = "num_avvenimento")]
        public int NumeroAvvenimento { get; set; }
        [JsonProperty(PropertyName = "br_match_id")]
        public int BRMatchId { get; set; }
        [JsonProperty(PropertyName = "br_sportid")]
        public int BRSportId { get; set; }
        [JsonProperty(PropertyName = "br_tournamentid")]
        public int BRTournamentId { get; set; }

    }
}
