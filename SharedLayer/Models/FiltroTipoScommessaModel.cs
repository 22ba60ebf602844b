using System;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// A bet-type filter of a group of bet types: the bet type (Codice) it shows and its label.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class FiltroTipoScommessaModel
    {
        [JsonProperty(PropertyName = "cod_tipo_sco")]
        public int Codice { get; set; }

        [JsonProperty(PropertyName = "des_tipo_sco")]
        public string Descrizione { get; set; }
    }
}
