/*
 * Maps switch_id, cod_disciplina and switch_des onto Codice, CodiceDisciplina and Descrizione; a
 * null Descrizione is left out when serializing because of the class-level null handling.
 */
using System;

namespace SharedLayer.Models
{
    [Serializable]
    [Newtonsoft.Json.JsonObject(ItemNullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public class GruppoSwitchLiveModel
    {
        [Newtonsoft.Json.JsonProperty(PropertyName = "switch_id")]
        public int Codice { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "cod_disciplina")]
        public int CodiceDisciplina { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "switch_des")]
        public string Descrizione { get; set; }
    }
}
