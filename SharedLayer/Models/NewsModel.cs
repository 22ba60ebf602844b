/*
 * Maps snake_case JSON keys to typed properties and adds two display-only properties marked
 * JsonIgnore, so neither of them is written out when the object is serialized.
 */
using System;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class NewsModel
    {
        [JsonProperty(PropertyName = "id_elem")]
        public int Codice { get; set; }
        [JsonProperty(PropertyName = "titolo")]
        public string Titolo { get; set; }
        [JsonProperty(PropertyName = "testo")]
        public string Testo { get; set; }
        [JsonProperty(PropertyName = "cod_riunione")]
        public int CodiceRiunione { get; set; }
        [JsonProperty(PropertyName = "prog_corsa")]
        public int ProgressivoCorsa { get; set; }
        [JsonProperty(PropertyName = "des_riunione")]
        public string DescrizioneRiunione { get; set; }
        [JsonProperty(PropertyName = "start_date")]
        public DateTime Data { get; set; }
        /// <summary>
        /// "HH" gives a 24-hour clock and drops the date, so 2:05 PM becomes "14:05"; the ':'
        /// follows the current culture's time separator.
        /// </summary>
        [JsonIgnore]
        public string Orario { get => Data.ToString("HH:mm"); }
        [JsonIgnore]
        public string TestoFormattato
        {
            get
            {
                // Only these four casings of <BR> are removed, so forms such as <br/> stay in the
                // text, and a null Testo produces null instead of throwing.
                return Testo?.Replace("<BR>", "").Replace("<bR>", "").Replace("<br>", "").Replace("<Br>", "");
            }
        }
    }
}
