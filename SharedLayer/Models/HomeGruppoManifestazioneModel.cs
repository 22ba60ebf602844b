/*
 * Carries the lighter fields of a group for a home listing, using the same JSON keys as the full
 * group model but without events, counter or image.
 */
using System;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class HomeGruppoManifestazioneModel
    {
        [JsonProperty(PropertyName = "group_id")]
        public int Codice { get; set; }
        
        [JsonProperty(PropertyName = "cod_disciplina")]
        public int CodiceDisciplina { get; set; }
        
        [JsonProperty(PropertyName = "group_desc")]
        public string Descrizione { get; set; }

        public string Tipo { get; set; }
    }
}
