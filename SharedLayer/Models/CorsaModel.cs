/*
 * Describes one race read from JSON, with each snake_case key mapped to a property through
 * Newtonsoft attributes, plus five read-only computed properties that build display text and an
 * identifier from those values. The computed ones carry JsonIgnore, so they are left out of
 * serialized JSON and need no setter. The class-level null handling drops null strings and a null
 * Fissa from the output; value-type fields are not affected by it, and a key missing on input
 * leaves them at zero or DateTime.MinValue.
 */
using static SharedLayer.BusinessLogic.Enumeration.Stato;
using System;

namespace SharedLayer.Models
{
    [Serializable]
    [Newtonsoft.Json.JsonObject(ItemNullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public class CorsaModel
    {
        [Newtonsoft.Json.JsonIgnore]
        public string Stato
        {
            get
            {
                // Only a CodiceStatoAvvenimento of exactly 4 gives Corsa.Attiva; every other
                // value, including 0 when the key is absent, gives Corsa.Chiusa, returned as the
                // enum member's name.
                return CodiceStatoAvvenimento != 4 ? Corsa.Chiusa.ToString() : Corsa.Attiva.ToString();
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string DescrizioneCorsa
        {
            get
            {
                // With ProgressivoCorsa 3 this yields "CORSA 3"; with 0 or a negative value the
                // number and its space are dropped, yielding just "CORSA".
                return $"CORSA{(ProgressivoCorsa > 0 ? " " + ProgressivoCorsa : "")}";
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string DescrizioneCorsaCompatta
        {
            get
            {
                // Same rule without the prefix: 3 gives " 3" with a leading space, and 0 or less
                // gives an empty string.
                return $"{(ProgressivoCorsa > 0 ? " " + ProgressivoCorsa : "")}";
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string DescrizioneImportoPremio
        {
            get
            {
                // The "#,##0" pattern inserts the current culture's group separator and then every
                // comma becomes a dot: with ValutaPremio "EUR" and ImportoPremio 1234567 under a
                // comma-grouping culture the result is "EUR 1.234.567". A culture that groups with
                // another character keeps that character, and a null ValutaPremio leaves a leading
                // space.
                return $"{ValutaPremio} {ImportoPremio.ToString("#,##0")?.Replace(",", ".")}";
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string Id
        {
            get
            {
                // Joins CodiceProgramma and NumeroAvvenimento with a hyphen, so 12345 and 7 give
                // "12345-7"; two races sharing both numbers produce the same Id.
                return $"{CodiceProgramma}-{NumeroAvvenimento}";
            }
        }

        [Newtonsoft.Json.JsonProperty(PropertyName = "cod_programma")]
        public int CodiceProgramma { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "num_avvenimento")]
        public int NumeroAvvenimento { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "cod_specialita")]
        public int CodiceSpecialita { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "cod_riunione")]
        public int CodiceRiunione { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "sigla_riunione")]
        public string SiglaRiunione { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "des_riunione")]
        public string DescrizioneRiunione { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "des_avvenimento")]
        public string DescrizioneAvvenimento { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "cod_stato_avv")]
        public int CodiceStatoAvvenimento { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "tipo_avv")]
        public int TipoAvvenimento { get; set; }
        /// <summary>
        /// A non-nullable DateTime: an absent key leaves DateTime.MinValue, while an explicit null
        /// in the JSON makes Newtonsoft fail the deserialization.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "data_ora_avv")]
        public DateTime DataOraAvvenimento { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "orario")]
        public string Orario { get; set; }
        /// <summary>
        /// Feeds DescrizioneCorsa and DescrizioneCorsaCompatta, which show it only when it is above
        /// zero.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "prog_corsa")]
        public int ProgressivoCorsa { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "pista")]
        public string Pista { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "distanza")]
        public string Distanza { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "arrivo")]
        public string Arrivo { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "tipo_gara")]
        public string TipoGara { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "handicap")]
        public int Handicap { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "tempo")]
        public string Tempo { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "previsioni_tempo")]
        public string PrevisioniTempo { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "nazione")]
        public string Nazione { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "flag_estera")]
        public int FlagEstera { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "nome_premio")]
        public string NomePremio { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "importo_premio")]
        public int ImportoPremio { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "valuta_premio")]
        public string ValutaPremio { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "data_riunione")]
        public DateTime DataRiunione { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "quota_fissa")]
        public int QuotaFissa { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "flag_tris")]
        public int FlagTris { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "tris_programma")]
        public int TrisProgramma { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "tris_evento")]
        public int TrisEvento { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "num_gare")]
        public int NumeroGare { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "n_cavalli_partenti")]
        public int NumeroCavalliPartenti { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "cavalli_ammessi")]
        public string CavalliAmmessi { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "race_type")]
        public string RaceType { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "tipo_ippica")]
        public int TipoIppica { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "info_view")]
        public string InfoView { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "tipoCorsa")]
        public string TipoCorsa { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "commentoCorsa")]
        public string CommentoCorsa { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "pronosticoCorsa")]
        public string PronosticoCorsa { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "flag_totalizzatore")]
        public int FlagTotalizzatore { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "tot_programma")]
        public int TotalizzatoreProgramma { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "tot_evento")]
        public int TotalizzatoreEvento { get; set; }
        /// <summary>
        /// The only data property without a JsonProperty name, so it is read and written under
        /// "Fissa"; being nullable, a null value is omitted by the class-level setting.
        /// </summary>
        public bool? Fissa { get; set; }
    }
}
