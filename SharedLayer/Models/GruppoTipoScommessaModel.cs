using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// A group of bet types (e.g. the main, goal or handicap markets) of a competition or event.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class GruppoTipoScommessaModel
    {
        [JsonProperty(PropertyName = "cod_gruppo")]
        public int Codice { get; set; }

        [JsonProperty(PropertyName = "cod_disciplina")]
        public int CodiceDisciplina { get; set; }

        [JsonProperty(PropertyName = "des_gruppo_sco")]
        public string Descrizione { get; set; }

        [JsonProperty(PropertyName = "is_antepost")]
        public int Antepost { get; set; }

        public List<TipoScommessaModel> TipoScommessas { get; set; }

        public List<FiltroTipoScommessaModel> FiltroTipoScommessas { get; set; }
    }
}
