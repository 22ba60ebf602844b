/*
 * Pairs a SEO lookup request with its response. SEORequest carries nine strings with no JSON
 * names, so they serialize under their property names, while SEOResponse maps snake_case keys onto
 * identifiers, descriptions, a date and race fields. No null handling is set, so null strings are
 * written as null.
 */
namespace SharedLayer.Models
{
    public class SEOModel
    {
        public class SEORequest
        {
            public string Country { get; set; }

            /// <summary>
            /// A string here, while SEOResponse.Tipo is an int read from "tipo"; this class does no
            /// conversion between the two.
            /// </summary>
            public string Tipo { get; set; }

            public string DescrizioneDisciplina { get; set; }

            public string Sezione { get; set; }

            public string DescrizioneIppodromo { get; set; }

            public string DescrizioneGruppoManifestazione { get; set; }

            public string DescrizioneManifestazione { get; set; }

            public string DescrizioneAvvenimento { get; set; }

            public string DescrizioneCorsa { get; set; }
        }

        public class SEOResponse
        {
            [Newtonsoft.Json.JsonProperty(PropertyName = "idgruppo")]
            public int CodiceGruppoManifestazione { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "cod_disciplina")]
            public int CodiceDisciplina { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "cod_programma")]
            public int CodiceProgramma { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "cod_manif")]
            public int CodiceManifestazione { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "tipo")]
            public int Tipo { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "num_avvenimento")]
            public int NumeroAvvenimento { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "des_sport")]
            public string DescrizioneDisciplina { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "des_gruppo")]
            public string DescrizioneGruppoManifestazione { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "des_manif")]
            public string DescrizioneManifestazione { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "des_avvenimento")]
            public string DescrizioneAvvenimento { get; set; }
            /// <summary>
            /// Non-nullable: an absent "data_ora_avv" leaves DateTime.MinValue, and an explicit
            /// null fails deserialization.
            /// </summary>
            [Newtonsoft.Json.JsonProperty(PropertyName = "data_ora_avv")]
            public System.DateTime Data { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "br_match_id")]
            public string MatchBRId { get; set; }

            /// <summary>
            /// The race fields fall back to 0 or null when the response lacks their keys, so a zero
            /// CodiceRiunione cannot be told apart from an absent one.
            /// </summary>
            [Newtonsoft.Json.JsonProperty(PropertyName = "cod_riunione")]
            public int CodiceRiunione { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "sigla_riunione")]
            public string SiglaRiunione { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "num_corsa")]
            public int NumeroCorsa { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "tipo_ippica")]
            public int TipoIppica { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "sigla_sport")]
            public string SiglaSport { get; set; }
        }

        /// <summary>
        /// Request and Response are separate properties with no link between them; either may be
        /// null.
        /// </summary>
        public SEORequest Request { get; set; }
        public SEOResponse Response { get; set; }
    }
}
