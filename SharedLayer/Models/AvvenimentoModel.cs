using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// A sports event (avvenimento), identified by programme and event number. AndataSquadra1/2
    /// hold the first-leg score of a two-legged tie (see AndataRitornoExtensions).
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class AvvenimentoModel
    {
        [JsonProperty(PropertyName = "cod_programma")]
        public int CodiceProgramma { get; set; }

        [JsonProperty(PropertyName = "num_avvenimento")]
        public int NumeroAvvenimento { get; set; }

        [JsonProperty(PropertyName = "cod_disciplina")]
        public int CodiceDisciplina { get; set; }

        [JsonProperty(PropertyName = "group_id")]
        public int CodiceGruppoManifestazione { get; set; }

        [JsonProperty(PropertyName = "cod_manif")]
        public int CodiceManifestazione { get; set; }

        [JsonProperty(PropertyName = "cod_tipo_sco")]
        public int CodiceTipoScommessa { get; set; }

        [JsonProperty(PropertyName = "des_avvenimento")]
        public string Descrizione { get; set; }

        [JsonProperty(PropertyName = "des_sport")]
        public string DescrizioneDisciplina { get; set; }

        [JsonProperty(PropertyName = "group_desc")]
        public string DescrizioneGruppoManifestazione { get; set; }

        [JsonProperty(PropertyName = "des_manif")]
        public string DescrizioneManifestazione { get; set; }

        [JsonProperty(PropertyName = "sigla_sport")]
        public string SiglaSport { get; set; }

        [JsonProperty(PropertyName = "data_ora_avv")]
        public DateTime Data { get; set; }

        [JsonProperty(PropertyName = "br_match_id")]
        public string MatchBRId { get; set; }

        [JsonProperty(PropertyName = "provider")]
        public string Provider { get; set; }

        [JsonProperty(PropertyName = "andata_squadra1")]
        public int? AndataSquadra1 { get; set; }

        [JsonProperty(PropertyName = "andata_squadra2")]
        public int? AndataSquadra2 { get; set; }

        [JsonIgnore]
        public string Id { get { return $"{CodiceProgramma}-{NumeroAvvenimento}"; } }

        /// <summary>
        /// Start time of the event, e.g. "20:45".
        /// </summary>
        [JsonIgnore]
        public string Orario { get { return Data.ToString("HH:mm"); } }

        /// <summary>
        /// The home team: the part of Descrizione before " - ", e.g. "Roma - Lazio" gives "Roma";
        /// a description without the separator gives the whole description.
        /// </summary>
        [JsonIgnore]
        public string Squadra1 { get { return Descrizione?.Split(new[] { " - " }, StringSplitOptions.None)[0]; } }

        /// <summary>
        /// The away team: the part of Descrizione after " - ", or null when there is none.
        /// </summary>
        [JsonIgnore]
        public string Squadra2
        {
            get
            {
                var squadre = Descrizione?.Split(new[] { " - " }, StringSplitOptions.None);
                return squadre?.Length >= 2 ? squadre[1] : null;
            }
        }

        public SquadraModel Squadra1ExtraInfo { get; set; }

        public SquadraModel Squadra2ExtraInfo { get; set; }

        public List<EventoModel> Eventos { get; set; }

        public List<GruppoTipoScommessaModel> GruppoTipoScommessas { get; set; }
    }
}
