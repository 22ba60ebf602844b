/*
 * Holds one bracket row: Numero and Quota bind by their own names, while bonus and the event-count
 * bounds read snake_case JSON keys.
 */
using Newtonsoft.Json;
using System;

namespace SharedLayer.Models
{
    [Serializable]
    public class FasciaModel
    {
        public int Numero { get; set; }
        public int Quota { get; set; }

        [JsonProperty(PropertyName = "bonus")]
        public int Bonus { get; set; }

        [JsonProperty(PropertyName = "min_avv")]
        public int AvvenimentiMinimo { get; set; }

        [JsonProperty(PropertyName = "max_avv")]
        public int AvvenimentiMassimo { get; set; }
    }
}
