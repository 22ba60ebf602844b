/*
 * Binds a tournament row to snake_case JSON: sport abbreviation and name, group id and
 * description, discipline code, tournament code and description. It also derives an image path
 * from the group description.
 */
using Newtonsoft.Json;
using SharedLayer.Marcatori.Extensions;
using System;

namespace SharedLayer.Models
{
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class TopManifestazioneModel
    {
        [JsonProperty("sigla_sport")]
        public string SiglaSport { get; set; }
        [JsonProperty("des_sport")]
        public string Disciplina { get; set; }

        [JsonProperty("group_id")]
        public int CodiceGruppoManifestazione { get; set; }


        [JsonProperty("group_desc")]
        public string DescrizioneGruppoManifestazione { get; set; }

        [JsonProperty("cod_disciplina")]
        public int CodiceDisciplina { get; set; }

        [JsonProperty("cod_manif")]
        public int Codice { get; set; }


        [JsonProperty("des_manif")]
        public string Descrizione { get; set; }

        /// <summary>
        /// Builds the path the same way as FiltroNazioniLiveModel: "Serie A" gives a lower-cased
        /// path ending in "/manifestazioni/serie-a.svg", and a blank description gives
        /// string.Empty. Having only a getter, the property is written when serializing but skipped
        /// when deserializing.
        /// </summary>
        public string ImageGruppoManifestazione
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(DescrizioneGruppoManifestazione))
                {
                    var s = "/manifestazioni/" + DescrizioneGruppoManifestazione + ".svg";
                    return ("https://content.example" + s).ToLower()?.Replace(" ", "-");
                }
                else return string.Empty;
            }
        }


    }
}
