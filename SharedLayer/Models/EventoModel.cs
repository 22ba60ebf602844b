/*
 * Carries one bettable outcome as read from JSON, with snake_case keys bound to named properties,
 * plus client-side flags and linked avvenimento and bet-type models. Quota is the one property
 * with behavior: when its value actually changes, its setter raises QuotaChanged with the
 * composite Id, the new value and the previous one. Handlers therefore see only changes made after
 * they subscribe. The remaining computed properties parse or scale raw integers and strings for
 * display and are excluded from serialization.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// Null-valued properties are left out when this object is serialized.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class EventoModel
    {
        [JsonProperty(PropertyName = "cod_disciplina")]
        public int CodiceDisciplina { get; set; }
        [JsonProperty(PropertyName = "group_id")]
        public int CodiceGruppoManifestazione { get; set; }
        [JsonProperty(PropertyName = "cod_manif")]
        public int CodiceManifestazione { get; set; }
        [JsonProperty(PropertyName = "cod_programma")]
        public int CodiceProgramma { get; set; }
        [JsonProperty(PropertyName = "cod_gruppo")]
        public int CodiceGruppoTipoScommessa { get; set; }
        [JsonProperty(PropertyName = "cod_tipo_sco")]
        public int CodiceTipoScommessa { get; set; }
        [JsonProperty(PropertyName = "cod_tipo_avv")] 
        public int CodiceTipoAvvenimento { get; set; }
        [JsonProperty(PropertyName = "num_avvenimento")]
        public int NumeroAvvenimento { get; set; }
        [JsonProperty(PropertyName = "num_evento")]
        public int NumeroEvento { get; set; }
        [JsonProperty(PropertyName = "info_agg")]
        public string InfoAggiuntiva { get; set; }
        [JsonProperty(PropertyName = "data_ora_avv")]
        public DateTime DataAvvenimento { get; set; }
        [JsonProperty(PropertyName = "des_evento")]
        public string Descrizione { get; set; }
        [JsonProperty(PropertyName = "des_sport")] 
        public string DescrizioneDisciplina { get; set; }
        [JsonProperty(PropertyName = "sigla_sport")]
        public string SiglaSport { get; set; }
        [JsonProperty(PropertyName = "des_avvenimento")]
        public string DescrizioneAvvenimento { get; set; }
        [JsonProperty(PropertyName = "des_gruppo_sco")]
        public string DescrizioneGruppoTipoScommessa { get; set; }
        [JsonProperty(PropertyName = "group_desc")]
        public string DescrizioneGruppoManifestazione { get; set; }
        [JsonProperty(PropertyName = "des_tipo_sco")]
        public string DescrizioneTipoScommessa { get; set; }
        [JsonProperty(PropertyName = "des_tipo_sco_full")]
        public string DesTipoScommessaFull { get; set; }
        [JsonProperty(PropertyName = "des_manif")]
        public string DescrizioneManifestazione { get; set; }
        [JsonProperty(PropertyName = "des_programma")]
        public string DescrizioneProgramma { get; set; }
        [JsonProperty(PropertyName = "sigla_manif")]
        public string SiglaManifestazione { get; set; }
        [JsonProperty(PropertyName = "anagrafica")]
        public string Anagrafica { get; set; }
        [JsonProperty(PropertyName = "valore_handicap")]
        public string Handicap { get; set; }
        /// <summary>
        /// Two distinct keys, flg_lista and flag_lista, feed separate flags for real and virtual
        /// listings.
        /// </summary>
        [JsonProperty(PropertyName = "flg_lista")]
        public int FlagListaReale { get; set; }
        [JsonProperty(PropertyName = "flag_lista")]
        public int FlagListaVirtuale { get; set; }
        [JsonProperty(PropertyName = "flag_plurime")]
        public int FlagPlurime { get; set; }
        [JsonProperty(PropertyName = "extra_info")]
        public string ExtraInfoData { get; set; }
        [JsonProperty(PropertyName = "tipo_info_agg")]
        public int TipoInfoAggiuntiva { get; set; }
        [JsonProperty(PropertyName = "aggr")]
        public string Aggregazione { get; set; }
        [JsonProperty(PropertyName = "n_sco")]
        public int NumeroScommesse { get; set; }
        [JsonProperty(PropertyName = "minimo_avv")]
        public int MinimoAvvenimenti { get; set; }
        [JsonProperty(PropertyName = "massimo_avv")]
        public int MassimoAvvenimenti { get; set; }
        [JsonProperty(PropertyName = "risultati")]
        public string Risultati { get; set; }
        /// <summary>
        /// Nullable, so a missing key leaves it null rather than 0.
        /// </summary>
        [JsonProperty(PropertyName = "strea_mob_islive")]
        public int? Streaming { get; set; }
        [JsonProperty(PropertyName = "provider")]
        public string Provider { get; set; }
        [JsonProperty(PropertyName = "br_match_id")]
        public string MatchBRId { get; set; }
        [JsonProperty(PropertyName = "bg_match_id")]
        public string MatchBGId { get; set; }
        [JsonProperty(PropertyName = "ssln_match_id")]
        public string MatchSSLNId { get; set; }
        [JsonProperty(PropertyName = "priorita")]
        public int Priorita { get; set; }
        [JsonProperty(PropertyName = "cod_stato_sco")]
        public int CodiceStatoTipoScommessa { get; set; }
        [JsonProperty(PropertyName = "pal_sogei")]
        public string Palinsesto { get; set; }
        [JsonProperty(PropertyName = "multipla")]
        public int Multipla { get; set; }
        [JsonProperty(PropertyName = "channel")]
        public string Channel { get; set; }
        [JsonProperty(PropertyName = "pm_rate")]
        public int PMRate { get; set; }
        [JsonProperty(PropertyName = "pm_quote")]
        public string PMQuote { get; set; }
        [JsonProperty(PropertyName = "combinazione")]
        public string Combinazione { get; set; }
        [JsonProperty(PropertyName = "cod_stato_evento")]
        public int CodiceStatoEvento { get; set; }
        [JsonProperty(PropertyName = "chat_amity")]
        public string ChatLiveChannel { get; set; }
        [JsonProperty(PropertyName = "coods_id")]
        public string CoodsId { get; set; }
        [JsonProperty(PropertyName = "br_sportid")]
        public string BRSportId { get; set; }
        [JsonProperty(PropertyName = "br_tournamentid")]
        public string BRTournamentId { get; set; }
        [JsonProperty(PropertyName = "priorita_group")]
        public int PrioritaGruppoManif { get; set; }

        /// <summary>
        /// Starts at 0, so a first assignment of 0 raises no change notification.
        /// </summary>
        private int quota;
        [JsonProperty(PropertyName = "quota")]
        public int Quota 
        { 
            get 
            { 
                return quota; 
            }
            // The event fires before the field is updated, and only if a handler is attached. For
            // example, going from 150 to 175 calls handlers with (Id, 175, 150).
            set 
            {
                if (quota != value && QuotaChanged != null)
                    QuotaChanged(Id, value, quota);

                quota = value;
            }
        }

        /// <summary>
        /// Arguments are the event Id, the new quota and the old quota, in that order.
        /// </summary>
        public delegate void QuotaChangedHandler(string id, int quota, int oldQuota);
        public event QuotaChangedHandler QuotaChanged;

        /// <summary>
        /// Joins seven key fields with hyphens. For example, 1, 20, 3, 100, 5, 2 and a null
        /// InfoAggiuntiva give "1-20-3-100-5-2-", ending with an empty segment.
        /// </summary>
        [JsonIgnore]
        public string Id { get { return $"{CodiceDisciplina}-{CodiceManifestazione}-{CodiceTipoScommessa}-{CodiceProgramma}-{NumeroAvvenimento}-{NumeroEvento}-{InfoAggiuntiva}"; } }

        /// <summary>
        /// These four flags have no JsonProperty name, so they serialize under their own property
        /// names.
        /// </summary>
        public bool Searching { get; set; }

        public bool Virtual { get; set; }

        public bool Live { get; set; }

        public bool IconDefault { get; set; }

        /// <summary>
        /// Quota is stored in hundredths: 185 becomes "1.85", with any culture comma swapped for a
        /// dot, and 0 gives "-".
        /// </summary>
        [JsonIgnore]
        public string QuotaFormatted
        {
            get
            {
                decimal quota = this.Quota;
                if (quota != 0)
                    return (quota / 100M).ToString("0.00")?.Replace(",", ".");
                else
                    return "-";

            }
        }

        /// <summary>
        /// Same parse as HandicapInfo: a value that is not a whole number, such as "2.5", yields 0.
        /// </summary>
        public int QuotaHandicap => int.TryParse(this.Handicap, out var number) ? number : 0;

        public int QuotaSelected { get; set; }

        [JsonIgnore]
        public int ExtraInfo
        {
            get
            {
                var extraInfo = 0;
                // When parsing fails or the string is null, TryParse leaves 0 in the out variable,
                // and that 0 is returned.
                int.TryParse(this.ExtraInfoData, out extraInfo);
                return extraInfo;
            }
        }

        [JsonIgnore]
        public int HandicapInfo
        {
            get
            {
                var handicap = 0;
                int.TryParse(this.Handicap, out handicap);
                return handicap;
            }
        }

        /// <summary>
        /// ExtraInfo is in tenths: 25 gives "2.5", 20 gives "2.0", which the last Replace trims to
        /// "2", and 0 gives "-".
        /// </summary>
        [JsonIgnore]
        public string ExtraInfoFormatted
        {
            get
            {
                decimal extraInfo = this.ExtraInfo;
                if (extraInfo != 0)
                    return (extraInfo / 10M).ToString("0.0")?.Replace(",", ".")?.Replace(".0", "");
                else
                    return "-";

            }
        }

        /// <summary>
        /// Same tenths scaling and trimming as ExtraInfoFormatted, applied to the parsed Handicap.
        /// </summary>
        [JsonIgnore]
        public string HandicapInfoFormatted
        {
            get
            {
                decimal handicap = this.HandicapInfo;
                if (handicap != 0)
                    return (handicap / 10M).ToString("0.0")?.Replace(",", ".")?.Replace(".0", "");
                else
                    return "-";

            }
        }

        /// <summary>
        /// Builds "Anagrafica (Descrizione)". A null part becomes empty text, so a null Anagrafica
        /// gives " (X)".
        /// </summary>
        [JsonIgnore]
        public string DescrizioneAnagrafica
        {
            get
            {
                return this.Anagrafica + " (" + this.Descrizione + ")";
            }
        }

        /// <summary>
        /// Integer group codes read from gruppi_legabilita; null when the key is absent.
        /// </summary>
        [JsonProperty("gruppi_legabilita")]
        public List<int> GruppiLegabilita { get; set; }

        [JsonProperty("is_infoagg_legabilita")]
        public bool IsInfoAggLegabilita { get; set; }


        /// <summary>
        /// These two references carry no JSON mapping, so they serialize by property name and are
        /// skipped when null.
        /// </summary>
        public AvvenimentoModel Avvenimento { get; set; }
        public TipoScommessaModel TipoScommessa { get; set; }
    }
}
