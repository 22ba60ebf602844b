/*
 * Maps one diary entry from snake_case JSON keys onto typed properties and derives display values
 * from them. The JsonIgnore properties build on each other: Icon picks a base name from the
 * discipline code and IconDefault, and Image appends a suffix to it. The flags split entries by
 * CodiceRiunione. When it is zero, an entry is classed pre-match or live from Tipo and the
 * counters. When it is non-zero, the entry is classed as a meeting or a race from NumeroCorsa.
 */
using Newtonsoft.Json;
using System;

namespace SharedLayer.Models
{
    /// <summary>
    /// The object-level null handling makes Newtonsoft leave properties that are null out of the
    /// output, which here affects only the string properties.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    [Serializable]
    public class DiarioModel
    {
        [JsonProperty(PropertyName = "id_elem")]
        public int Codice { get; set; }

        [JsonProperty(PropertyName = "idgruppo")]
        public int CodiceGruppoManifestazione { get; set; }

        [JsonProperty(PropertyName = "cod_disciplina")]
        public int CodiceDisciplina { get; set; }

        [JsonProperty(PropertyName = "cod_programma")]
        public int CodiceProgramma { get; set; }

        [JsonProperty(PropertyName = "cod_manif")]
        public int CodiceManifestazione { get; set; }

        [JsonProperty(PropertyName = "tipo")]
        public int Tipo { get; set; }

        [JsonProperty(PropertyName = "num_avvenimento")]
        public int NumeroAvvenimento { get; set; }

        [JsonProperty(PropertyName = "des_sport")]
        public string DescrizioneDisciplina { get; set; }
        
        [JsonProperty(PropertyName = "des_gruppo")]
        public string DescrizioneGruppoManifestazione { get; set; }

        [JsonProperty(PropertyName = "des_manif")]
        public string DescrizioneManifestazione { get; set; }

        [JsonProperty(PropertyName = "des_avvenimento")]
        public string DescrizioneAvvenimento { get; set; }

        [JsonProperty(PropertyName = "data_ora_avv")]
        public DateTime Data { get; set; }

        [JsonProperty(PropertyName = "testo")]
        public string Testo { get; set; }

        [JsonProperty(PropertyName = "num_avv_pm")]
        public int NumeroAvvenimentiPreMatch { get; set; }

        [JsonProperty(PropertyName = "num_avv_live")]
        public int NumeroAvvenimentiLive { get; set; }
        
        [JsonProperty(PropertyName = "play_phase")]
        public int PlayPhase { get; set; }

        [JsonProperty(PropertyName = "ispromo")]
        public int IsPromo { get; set; }

        [JsonProperty(PropertyName = "promolink")]
        public string PromoLink { get; set; }

        [JsonProperty(PropertyName = "br_match_id")]
        public string MatchBRId { get; set; }

        [JsonProperty(PropertyName = "cod_riunione")]
        public int CodiceRiunione { get; set; }
        
        [JsonProperty(PropertyName = "sigla_riunione")]
        public string SiglaRiunione { get; set; }
        
        [JsonProperty(PropertyName = "num_corsa")]
        public int NumeroCorsa { get; set; }

        [JsonProperty(PropertyName = "tipo_ippica")]
        public int TipoIppica { get; set; }

        // locale
        public string SiglaSport { get; set; }
        /// <summary>
        /// SiglaSport and IconDefault carry no JsonProperty, so they use their own names in JSON.
        /// </summary>
        public bool IconDefault { get; set; }

        /// <summary>
        /// Discipline codes -1 and -2 win over IconDefault. For example, -1 yields icon_ippica.
        /// Code 7 with IconDefault false yields sports_7, and with IconDefault true it falls back
        /// to icon_generica.
        /// </summary>
        [JsonIgnore]
        public string Icon
        {
            get
            {
                string iconName = "icon_generica";

                if (CodiceDisciplina == -1 || CodiceDisciplina == -2)
                    iconName = "icon_ippica";
                else
                    if (!IconDefault)
                        iconName = string.Format("sports_{0}", CodiceDisciplina);

                return iconName;
            }
        }

        /// <summary>
        /// Appends the colour suffix to the Icon base name, so sports_7 becomes
        /// sports_7_darkblue.png.
        /// </summary>
        [JsonIgnore]
        public string Image { get { return string.Format("{0}_darkblue.png", Icon); } }
        /// <summary>
        /// Tipo 1 joins group and event with " - ". Every other Tipo value, not only 2, joins the
        /// event with the match using " &gt; ".
        /// </summary>
        [JsonIgnore]
        public string Titolo { get { return Tipo == 1 ? string.Format("{0} - {1}", DescrizioneGruppoManifestazione, DescrizioneManifestazione) : string.Format("{0} > {1}", DescrizioneManifestazione, DescrizioneAvvenimento); } }
        [JsonIgnore]
        public string Orario { get { return Data.ToString("HH:mm"); } }
        [JsonIgnore]
        public bool Promo { get { return IsPromo == 1; } }
        /// <summary>
        /// Only Tipo 1 and Tipo 2 can be true here; any other Tipo gives false. For Tipo 1,
        /// PreMatch and Live can both be true when both counters are at least 1. For Tipo 2,
        /// PlayPhase 0 and 1 keep the two flags exclusive.
        /// </summary>
        [JsonIgnore]
        public bool PreMatch { get { return CodiceRiunione == 0 && ((Tipo == 1 && NumeroAvvenimentiPreMatch >= 1) || (Tipo == 2 && PlayPhase == 0)); } }
        [JsonIgnore]
        public bool Live { get { return CodiceRiunione == 0 && ((Tipo == 1 && NumeroAvvenimentiLive >= 1) || (Tipo == 2 && PlayPhase == 1)); } }
        /// <summary>
        /// Riunione and Corsa need a non-zero CodiceRiunione, so they never overlap PreMatch or
        /// Live. A NumeroCorsa of zero marks the whole meeting, and a non-zero value marks a single
        /// race.
        /// </summary>
        [JsonIgnore]
        public bool Riunione { get { return CodiceRiunione != 0 && TipoIppica != 0 && NumeroCorsa == 0; } }
        [JsonIgnore]
        public bool Corsa { get { return CodiceRiunione != 0 && TipoIppica != 0 && NumeroCorsa != 0; } }
    }
}
