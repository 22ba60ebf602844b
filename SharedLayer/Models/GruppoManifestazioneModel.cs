/*
 * Holds one group of events as exchanged in JSON, together with its nested events and client-side
 * fields for favourites and ordering. Mapped properties use snake_case keys, while unmapped ones
 * travel under their C# names. Priority is never serialized, and null members are left out on
 * output. The image URL is either a value set explicitly or one built from the description.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class GruppoManifestazioneModel
    {
        [JsonProperty(PropertyName = "group_id")]
        public int Codice { get; set; }
        
        [JsonProperty(PropertyName = "cod_disciplina")]
        public int CodiceDisciplina { get; set; }
        
        [JsonProperty(PropertyName = "group_desc")]
        public string Descrizione { get; set; }
        
        [JsonProperty(PropertyName = "counter")]
        public int Counter { get; set; }

        public string Tipo { get; set; }
        
        public bool Preferita { get; set; }
        public List<ManifestazioneModel> Manifestaziones { get; set; }

        [JsonIgnore] 
        public int Priority { get; set; }
		
		string _customImageGruppoManifestazione;

        public string ImageGruppoManifestazione
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(_customImageGruppoManifestazione))
                {
                    return _customImageGruppoManifestazione;
                }

                // With no override, the description becomes a lower-cased path on a fixed content
                // host, with spaces turned into hyphens: "Top League" gives
                // .../manifestazioni/top-league.svg. A whitespace-only override counts as absent,
                // and a blank description yields an empty string.
                if (!string.IsNullOrWhiteSpace(Descrizione))
                {
                    var customImageGruppoManifestazione = $"/manifestazioni/{Descrizione}.svg";
                    
                    return ($"https://content.betting.example{customImageGruppoManifestazione}").ToLower()?.Replace(" ", "-");
                }
                
                return string.Empty;
            }
            set => _customImageGruppoManifestazione = value;
        }
    }
}
