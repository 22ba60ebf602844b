/*
 * Maps snake_case JSON fields onto a match record.
 */
using Newtonsoft.Json;

namespace SharedLayer.Models.AndataRitorno
{
    public class AndataRitornoModel
    {
        [JsonProperty(PropertyName = "br_match_id")]
        public int BRMatchId { get; set; }

        [JsonProperty(PropertyName = "cod_programma")]
        public int CodiceProgramma { get; set; }

        [JsonProperty(PropertyName = "num_avvenimento")]
        public int NumeroAvvenimento { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "phase")]
        public string Phase { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// The aggregate scores and the cup-round fields are nullable. AndataRitornoCache keeps
        /// only records where both scores are present, CupRoundMatches is 2 and CupRoundMatchNumber
        /// is 1.
        /// </summary>
        [JsonProperty(PropertyName = "aggregate_home_score")]
        public int? AggregateHomeScore { get; set; }

        [JsonProperty(PropertyName = "aggregate_away_score")]
        public int? AggregateAwayScore { get; set; }

        [JsonProperty(PropertyName = "cup_round_matches")]
        public int? CupRoundMatches { get; set; }

        [JsonProperty(PropertyName = "cup_round_match_number")]
        public int? CupRoundMatchNumber { get; set; }
    }
}
