/*
 * Holds a list of SimulatoreAvvenimento entries read from JSON together with a response carrying
 * HTML and a file name. Each entry maps snake_case keys through Newtonsoft attributes, while
 * Response and Avvenimenti have no JSON names and bind by property name. The outer class drops a
 * null Response or Avvenimenti when serialized, but nulls inside the nested classes are still
 * written.
 */
using System;
using System.Collections.Generic;

namespace SharedLayer.Models
{
    [Serializable]
    [Newtonsoft.Json.JsonObject(ItemNullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public class SimulatoreSistemaModel
    {
        public class SimulatoreAvvenimento
        {
            /// <summary>
            /// A string here, unlike the integer cod_programma in CorsaModel and RunnerModel.
            /// </summary>
            [Newtonsoft.Json.JsonProperty(PropertyName = "cod_programma")]
            public string CodiceProgramma { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "des_programma")]
            public string DescrizioneProgramma { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "num_avvenimento")]
            public int NumeroAvvenimento { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "des_avvenimento")]
            public string DescrizioneAvvenimento { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "data_ora_avv")]
            public System.DateTime Data { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "sigla_sport")]
            public string SiglaSport { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "cod_manif")]
            public int CodiceManifestazione { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "des_manif")]
            public string DescrizioneManifestazione { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "cod_tipo_sco")]
            public int CodiceTipoScommessa { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "des_tipo_sco")]
            public string DescrizioneTipoScommessa { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "num_evento")]
            public int NumeroEvento { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "des_evento")]
            public string DescrizioneEvento { get; set; }

            /// <summary>
            /// Also a string rather than a number, so any arithmetic on it needs a parse first.
            /// </summary>
            [Newtonsoft.Json.JsonProperty(PropertyName = "quota_evento")]
            public string QuotaEvento { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "handicap")]
            public int Handicap { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "importo_evento")]
            public int ImportoEvento { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "stato")]
            public string Stato { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "n_sistemi")]
            public int NumeroSistemi { get; set; }

            /// <summary>
            /// These three int arrays are read independently; nothing here ties their lengths to
            /// each other or to NumeroSistemi, so code indexing them together must check each
            /// length.
            /// </summary>
            [Newtonsoft.Json.JsonProperty(PropertyName = "cod_sistema")]
            public int[] CodiciSistema { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "impo_sistema")]
            public int[] ImportiSistema { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "n_multiple_sis")]
            public int[] NumeroMultipleSistema { get; set; }

            /// <summary>
            /// A non-nullable bool, so an absent "fissa" key reads as false, unlike the nullable
            /// Fissa on CorsaModel.
            /// </summary>
            [Newtonsoft.Json.JsonProperty(PropertyName = "fissa")]
            public bool Fissa { get; set; }

            /// <summary>
            /// A second date alongside Data, read from "data_avvenimento"; the two are filled
            /// separately and nothing makes them equal.
            /// </summary>
            [Newtonsoft.Json.JsonProperty(PropertyName = "data_avvenimento")]
            public System.DateTime DataAvvenimento { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "br_match_id")]
            public string MatchBRId { get; set; }

            /// <summary>
            /// Two strings read separately; nothing in this class splits or pairs them.
            /// </summary>
            [Newtonsoft.Json.JsonProperty(PropertyName = "info_agg_chiavi")]
            public string InfoAggiuntivaChiavi { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "info_agg_valori")]
            public string InfoAggiuntivaValori { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "cod_disciplina")]
            public int CodiceDisciplina { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "info_agg")]
            public string InfoAggiuntiva { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "tipo_info_agg")]
            public int TipoInfoAggiuntiva { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "risultati_live")]
            public string RisultatiLive { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "referto")]
            public string Referto { get; set; }
        }

        /// <summary>
        /// HTML and FileName carry no JSON names and are written as plain strings.
        /// </summary>
        public class SimulatoreResponse
        {
            public string HTML { get; set; }

            public string FileName { get; set; }
        }

        /// <summary>
        /// Computed from Avvenimenti on every read: 3 entries give 3, a null list gives 0. It is
        /// written as "numrighe", and having no setter it is skipped on input, so an incoming
        /// numrighe value is ignored.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "numrighe")]
        public int NumeroRighe { get {  return Avvenimenti?.Count ?? 0; } }

        public SimulatoreResponse Response { get; set; }

        public List<SimulatoreAvvenimento> Avvenimenti { get; set; }
    }
}
