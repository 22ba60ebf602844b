using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// A horse-racing bet type; Aggregazioni are the bet types it groups (e.g. the tris family),
    /// each with its own stake rules; Eventos are the runners chosen
    /// for it in the slip.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class TipoScommessaIppicaModel
    {
        [JsonProperty(PropertyName = "cod_tipo_sco")]
        public int Codice { get; set; }

        [JsonProperty(PropertyName = "des_tipo_sco")]
        public string Descrizione { get; set; }

        [JsonProperty(PropertyName = "sigla")]
        public string Sigla { get; set; }

        [JsonProperty(PropertyName = "info_agg")]
        public string InfoAggiuntiva { get; set; }

        [JsonProperty(PropertyName = "cod_gruppo")]
        public int? CodiceGruppoTipoScommessa { get; set; }

        [JsonProperty(PropertyName = "cod_sistema")]
        public int? CodiceSistema { get; set; }

        /// <summary>
        /// True when a horse may be chosen in more than one map (column) of the bet.
        /// </summary>
        [JsonProperty(PropertyName = "sovrapponibile")]
        public bool Sovrapponibile { get; set; }

        public List<EventoIppicaModel> Eventos { get; set; }

        public List<TipoScommessaIppicaAggregazioneModel> Aggregazioni { get; set; }
    }
}
