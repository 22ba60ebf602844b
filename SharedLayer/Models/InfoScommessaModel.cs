using System;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// The explanation (Testo) of a bet type, shown from its info button. A sports bet type is
    /// found by discipline and bet code; a horse-racing one (GetInfoScommesseIppica) by bet-type
    /// group, system code and extra info, as TipoScommessaIppicaModel carries them.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class InfoScommessaModel
    {
        [JsonProperty(PropertyName = "cod_disciplina")]
        public int CodiceDisciplina { get; set; }

        [JsonProperty(PropertyName = "cod_tipo_sco")]
        public int CodiceTipoScommessa { get; set; }

        [JsonProperty(PropertyName = "cod_gruppo")]
        public int? CodiceGruppoTipoScommessa { get; set; }

        [JsonProperty(PropertyName = "cod_sistema")]
        public int? CodiceSistema { get; set; }

        [JsonProperty(PropertyName = "info_agg")]
        public string InfoAggiuntiva { get; set; }

        [JsonProperty(PropertyName = "des_tipo_sco")]
        public string Descrizione { get; set; }

        [JsonProperty(PropertyName = "testo")]
        public string Testo { get; set; }
    }
}
