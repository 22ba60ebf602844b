using System;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// The short form of a bet type carried by a list row (DataModel.TipoScommessaLite).
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class TipoScommessaLiteModel
    {
        [JsonProperty(PropertyName = "cod_tipo_sco")]
        public int Codice { get; set; }

        [JsonProperty(PropertyName = "cod_disciplina")]
        public int CodiceDisciplina { get; set; }

        [JsonProperty(PropertyName = "des_tipo_sco")]
        public string Descrizione { get; set; }
    }
}
