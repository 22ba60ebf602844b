/*
 * Maps one home-page sport tile from JSON: discipline code and name, an image string and the
 * nested action model; null members are skipped when serialized.
 */
using System;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class HomeSportModel
    {
        [JsonProperty("cod_disciplina")]
        public int Codice { get; set; }
        [JsonProperty("des_sport")]
        public string DescrizioneDisciplina { get; set; }
        [JsonProperty("image")]
        public string Image { get; set; }
        [JsonProperty("action")]
        public HomePage.HomeActionModel Action { get; set; }
    }
}
