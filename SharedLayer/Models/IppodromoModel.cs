/*
 * Maps a JSON object with snake_case keys onto typed properties through Newtonsoft attributes and
 * derives a counter string from two of them. Null members are left out when the object is
 * serialized, Counter is never serialized, and Image uses its own name as its key.
 */
using System;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class IppodromoModel
    {
        [JsonProperty(PropertyName = "cod_riunione")]
        public int CodiceRiunione { get; set; }
        [JsonProperty(PropertyName = "des_riunione")]
        public string DescrizioneRiunione { get; set; }
        [JsonProperty(PropertyName = "cod_programma")]
        public int CodiceProgramma { get; set; }
        [JsonProperty(PropertyName = "data_riunione")]
        public DateTime DataRiunione { get; set; }
        [JsonProperty(PropertyName = "num_corse")]
        public int NumeroCorse { get; set; }
        [JsonProperty(PropertyName = "corse_pagate")]
        public int CorsePagate { get; set; }
        [JsonProperty(PropertyName = "tipo_gara")]
        public string TipoGara { get; set; }
        [JsonProperty(PropertyName = "is_antepost")]
        public int Antepost { get; set; }
        /// <summary>
        /// An Antepost value of 1 gives the total alone, for example "8"; any other value gives
        /// paid over total, so CorsePagate 3 and NumeroCorse 8 produce "3/8".
        /// </summary>
        [JsonIgnore]
        public string Counter { get => Antepost == 1 ? $"{NumeroCorse}" : $"{CorsePagate}/{NumeroCorse}"; }
        public string Image { get; set; }
    }
}
