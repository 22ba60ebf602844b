/*
 * A bet type read from and written to JSON with Newtonsoft.Json under snake_case keys, leaving out
 * null values when written; it carries its discipline, group and competition codes, its texts and
 * flags, and the outcomes offered on it.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// A bet type (tipo scommessa) with its outcomes (Eventos); InfoAggiuntiva tells apart the
    /// variants of one type (e.g. the handicap line).
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class TipoScommessaModel
    {
        /// <summary>
        /// Same "cod_tipo_sco" key as FiltroTipoScommessaModel.Codice and
        /// TipoScommessaLiteModel.Codice.
        /// </summary>
        [JsonProperty(PropertyName = "cod_tipo_sco")]
        public int Codice { get; set; }

        [JsonProperty(PropertyName = "cod_disciplina")]
        public int CodiceDisciplina { get; set; }

        /// <summary>
        /// Same "cod_gruppo" key as GruppoTipoScommessaModel.Codice, linking the type to its group.
        /// </summary>
        [JsonProperty(PropertyName = "cod_gruppo")]
        public int CodiceGruppoTipoScommessa { get; set; }

        [JsonProperty(PropertyName = "cod_manif")]
        public int CodiceManifestazione { get; set; }

        [JsonProperty(PropertyName = "des_tipo_sco")]
        public string Descrizione { get; set; }

        [JsonProperty(PropertyName = "info_agg")]
        public string InfoAggiuntiva { get; set; }

        [JsonProperty(PropertyName = "aggr")]
        public string Aggregazione { get; set; }

        [JsonProperty(PropertyName = "is_antepost")]
        public int Antepost { get; set; }

        [JsonProperty(PropertyName = "multipla")]
        public int Multipla { get; set; }

        /// <summary>
        /// No JsonProperty here, so the outcomes travel under the name "Eventos".
        /// </summary>
        public List<EventoModel> Eventos { get; set; }
    }
}
