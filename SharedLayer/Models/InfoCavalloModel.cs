/*
 * Describes one horse record read from JSON through Newtonsoft key mappings. Its first six keys
 * repeat CorsaModel's race keys, including the cod_programma and num_avvenimento pair that
 * CorsaModel.Id joins. No null handling is set on the class, so null strings are written out as
 * null.
 */
using System;

namespace SharedLayer.Models
{
    [Serializable]
    public class InfoCavalloModel
    {
        [Newtonsoft.Json.JsonProperty(PropertyName = "cod_programma")]
        public int CodiceProgramma { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "num_avvenimento")]
        public int NumeroAvvenimento { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "prog_corsa")]
        public int ProgressivoCorsa { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "tipo_gara")]
        public string TipoGara { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "sigla_riunione")]
        public string SiglaRiunione { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "cod_riunione")]
        public int CodiceRiunione { get; set; }
        /// <summary>
        /// An integer, so an absent key leaves 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "num_cavallo")]
        public int NumeroCavallo { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "stato_cavallo")]
        public string StatoCavallo { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "nome_cavallo")]
        public string NomeCavallo { get; set; }
        /// <summary>
        /// The only nullable number here: a missing or null "eta" stays null instead of becoming 0,
        /// while the integer fields above fall back to 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "eta")]
        public int? Eta { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "sesso")]
        public string Sesso { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "mantello")]
        public string Mantello { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "padreCavallo")]
        public string PadreCavallo { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "madreCavallo")]
        public string MadreCavallo { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "proprietario")]
        public string Proprietario { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "allenatore")]
        public string Allenatore { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "allevatore")]
        public string Allevatore { get; set; }
        /// <summary>
        /// A single string, not a list; any structure inside it is not parsed by this class.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "ultimePrestazioni")]
        public string UltimePrestazioni { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "finimenti")]
        public string Finimenti { get; set; }
        /// <summary>
        /// Kept as a string, so any numeric use of it needs parsing first.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "peso")]
        public string Peso { get; set; }
    }
}
