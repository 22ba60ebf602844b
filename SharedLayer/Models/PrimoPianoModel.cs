/*
 * Maps a featured-content feed whose items are discipline groups, each holding a list of buttons
 * read as events. Fields use short JSON keys. The two Codice getters are computed and read-only,
 * so deserialization never fills them, though both are written out under the name Codice.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using SharedLayer.Helpers;

namespace SharedLayer.Models
{
    [Serializable]
    public class PrimoPianoModel
    {
        [JsonProperty(PropertyName = "items")]
        public IList<GruppoManifestazione> GruppoManifestaziones { get; set; }   
    
        public class GruppoManifestazione
        {
            /// <summary>
            /// Always 0, whatever the JSON holds.
            /// </summary>
            public int Codice {
                get {
                    return 0;
                }
            }
            
            [JsonProperty(PropertyName = "idd")]
            public int CodiceDisciplina { get; set; }
        
            [JsonProperty(PropertyName = "lfn")]
            public string Descrizione { get; set; }
            
            [JsonProperty(PropertyName = "buttons")]
            public IList<Manifestazione> Manifestaziones { get; set; }      
        }
        
        
        public class Manifestazione
        {
            /// <summary>
            /// Removes every "m" from the string id and parses the rest, so "m123" gives 123; a
            /// null id gives 0 through the ?? fallback.
            /// </summary>
            public int Codice {
                get {
                    return CodiceManifestazione?.Replace("m", "").SafeParseInt() ?? 0;
                }
            }
            [JsonProperty(PropertyName = "id")]
            public string CodiceManifestazione { get; set; }
            
            [JsonProperty(PropertyName = "lfm")]
            public string Descrizione { get; set; }
            
            [JsonProperty(PropertyName = "type")]
            public string Tipo { get; set; }
            
            [JsonProperty(PropertyName = "value")]
            public string Valore { get; set; }
            
            [JsonProperty(PropertyName = "idsc")]
            public string CodiciTipiScommesse { get; set; }   
        }
    }
}
