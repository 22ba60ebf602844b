/*
 * Models one horse's entry and betting outcome, mapping snake_case JSON names onto Italian
 * property names, with extra unmapped fields set in code. The Quota setter raises QuotaChanged
 * before storing a new value, passing the Id still built from the old quota. Id and IdPartial give
 * composite string keys. The Formatted properties turn integer odds held in hundredths into
 * two-decimal strings with a dot separator, or "-" when zero. Computed and flag properties marked
 * JsonIgnore stay out of the serialized output.
 */
using Newtonsoft.Json;
using System;

namespace SharedLayer.Models
{
    /// <summary>
    /// Null references and unset nullable members are skipped on write, but plain int members are
    /// always written, even when 0.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class EventoIppicaModel
    {
        /// <summary>
        /// JsonProperty maps each snake_case JSON key to its property, and both reading and writing
        /// use these names; properties without the attribute use their own C# names.
        /// </summary>
        [JsonProperty(PropertyName = "cod_programma")]
        public int CodiceProgramma { get; set; }

        [JsonProperty(PropertyName = "num_avvenimento")]
        public int NumeroAvvenimento { get; set; }

        [JsonProperty(PropertyName = "tipo_gara")]
        public string TipoGara { get; set; }

        [JsonProperty(PropertyName = "sigla_riunione")]
        public string SiglaRiunione { get; set; }

        [JsonProperty(PropertyName = "cod_stato_avv")]
        public int CodiceStatoAvvenimento { get; set; }

        [JsonProperty(PropertyName = "cod_riunione")]
        public int CodiceRiunione { get; set; }

        [JsonProperty(PropertyName = "num_cavallo")]
        public int NumeroCavallo { get; set; }

        [JsonProperty(PropertyName = "stato_cavallo")]
        public string StatoCavallo { get; set; }

        [JsonProperty(PropertyName = "nome_cavallo")]
        public string NomeCavallo { get; set; }

        [JsonProperty(PropertyName = "fantino_driver")]
        public string FantinoDriver { get; set; }

        [JsonProperty(PropertyName = "peso_distanza")]
        public string PesoDistanza { get; set; }

        [JsonProperty(PropertyName = "n_steccato")]
        public string NumeroSteccato { get; set; }

        [JsonProperty(PropertyName = "rapp_scuderia")]
        public string RapportoScuderia { get; set; }

        [JsonProperty(PropertyName = "paraocchi")]
        public string Paraocchi { get; set; }

        /// <summary>
        /// These odds, like Quota, are integers in hundredths, as the matching Formatted getters
        /// below divide them by 100.
        /// </summary>
        [JsonProperty(PropertyName = "quota_vincente_tot")]
        public int QuotaVincenteTotalizzatore { get; set; }

        [JsonProperty(PropertyName = "quota_piazzato1_tot")]
        public int QuotaPiazzato1Totalizzatore { get; set; }

        [JsonProperty(PropertyName = "quota_piazzato2_tot")]
        public int QuotaPiazzato2Totalizzatore { get; set; }

        [JsonProperty(PropertyName = "quota_vincente_tris")]
        public int QuotaVincenteTris { get; set; }

        [JsonProperty(PropertyName = "quota_vincente_qf")]
        public int QuotaVincenteQuotaFissa { get; set; }

        [JsonProperty(PropertyName = "quota_piazzato_qf")]
        public int QuotaPiazzatoQuotaFissa { get; set; }

        [JsonProperty(PropertyName = "tipo_ippica")]
        public int TipoIppica { get; set; }

        [JsonProperty(PropertyName = "giubba")]
        public string Giubba { get; set; }

        [JsonProperty(PropertyName = "peso")]
        public string Peso { get; set; }

        [JsonProperty(PropertyName = "distanza")]
        public string Distanza { get; set; }

        [JsonProperty(PropertyName = "scuderia")]
        public string Scuderia { get; set; }

        [JsonProperty(PropertyName = "gruppo")]
        public string Gruppo { get; set; }

        [JsonProperty(PropertyName = "no_betting")]
        public string NoBetting { get; set; }

        [JsonProperty(PropertyName = "eta")]
        public string Eta { get; set; }

        [JsonProperty(PropertyName = "nazionalita")]
        public string Nazionalita { get; set; }

        [JsonProperty(PropertyName = "mantello")]
        public string Mantello { get; set; }

        [JsonProperty(PropertyName = "gabbia")]
        public string Gabbia { get; set; }

        [JsonProperty(PropertyName = "giubba_desc")]
        public string DescrizioneGiubba { get; set; }

        [JsonProperty(PropertyName = "peso_perizia")]
        public string PesoPerizia { get; set; }

        [JsonProperty(PropertyName = "proprietario")]
        public string Proprietario { get; set; }

        [JsonProperty(PropertyName = "sesso")]
        public string Sesso { get; set; }

        [JsonProperty(PropertyName = "stato")]
        public string Stato { get; set; }

        [JsonProperty(PropertyName = "finimenti")]
        public string Finimenti { get; set; }

        [JsonProperty(PropertyName = "allenatore")]
        public string Allenatore { get; set; }

        [JsonProperty(PropertyName = "allenatore_provenienza")]
        public string ProvenienzaAllenatore { get; set; }

        [JsonProperty(PropertyName = "peso_penalita")]
        public string PesoPenalita { get; set; }

        [JsonProperty(PropertyName = "arrivo")]
        public string Arrivo { get; set; }

        /// <summary>
        /// Subscribers receive the Id, the new quota and the previous quota, in that order.
        /// </summary>
        public event QuotaChangedHandler QuotaChanged;
        public delegate void QuotaChangedHandler(string id, int quota, int oldQuota);

        /// <summary>
        /// Backing field for Quota that starts at 0, so the first non-zero assignment, including
        /// one made during deserialization, counts as a change.
        /// </summary>
        int quota;
        [JsonProperty(PropertyName = "quota")]
        public int Quota
        {
            get => quota;
            set
            {
                // Raised before the field is updated, so Id still contains the old quota. Going
                // from 150 to 175 with riunione 1, programma 2, avvenimento 3, tipo 4, null info,
                // cavallo 5 and mappa 0 passes "1-2-3-4--5-150-0", 175, 150. Assigning the same
                // value raises nothing.
                if (quota != value) QuotaChanged?.Invoke(Id, value, quota);

                quota = value;
            }
        }

        /// <summary>
        /// Not attributed, so it reads and writes under the name QuotaSelected. QuotaMin, QuotaMax
        /// and the other fields below without JsonProperty behave the same way.
        /// </summary>
        public int QuotaSelected { get; set; }

        [JsonProperty(PropertyName = "cod_tipo_sco")]
        public int CodiceTipoScommessa { get; set; }

        [JsonProperty(PropertyName = "info_agg")]
        public string InfoAggiuntiva { get; set; }

        [JsonProperty(PropertyName = "tipo_info_agg")]
        public string TipoInfoAggiuntiva { get; set; }

        [JsonProperty(PropertyName = "des_tipo_sco")]
        public string DescrizioneTipoScommessa { get; set; }
        public string DesTipoScommessaFull { get; set; }

        [JsonProperty(PropertyName = "desc_fsc")]
        public string DescrizioneFiscale { get; set; }

        [JsonProperty(PropertyName = "cod_stato_sco")]
        public int CodiceStatoScommessa { get; set; }

        [JsonProperty(PropertyName = "min_avv")]
        public int MinimoAvvenimenti { get; set; }

        [JsonProperty(PropertyName = "max_avv")]
        public int MassimoAvvenimenti { get; set; }

        [JsonProperty(PropertyName = "num_esiti")]
        public int NumeroEsiti { get; set; }

        [JsonProperty(PropertyName = "multipla")]
        public int Multipla { get; set; }

        [JsonProperty(PropertyName = "num_evento")]
        public int NumeroEvento { get; set; }

        [JsonProperty(PropertyName = "cod_stato_evento")]
        public int CodiceStatoEvento { get; set; }

        [JsonProperty(PropertyName = "des_evento")]
        public string Descrizione { get; set; }

        [JsonProperty(PropertyName = "ratingCavallo")]
        public string RatingCavallo { get; set; }

        [JsonProperty(PropertyName = "ferri")]
        public string Ferri { get; set; }

        /// <summary>
        /// A non-zero QuotaMin switches QuotaFormatted from the single quota to a min-max range.
        /// </summary>
        public int QuotaMin { get; set; }

        public int QuotaMax { get; set; }

        public bool? QuotaEnabling { get; set; }

        public string DescrizioneRiunione { get; set; }

        public string DescrizioneAvvenimento { get; set; }

        /// <summary>
        /// DateTime is a value type, so an unset value is written as DateTime.MinValue rather than
        /// omitted.
        /// </summary>
        public DateTime DataOraAvvenimento { get; set; }

        public int ProgressivoCorsa { get; set; }

        public int TrisProgramma { get; set; }

        public int TrisEvento { get; set; }

        public int FlagTris { get; set; }

        public int Mappa { get; set; }

        public int? CodiceSistema { get; set; }

        public int? CodiceGruppoTipoScommessa { get; set; }

        /// <summary>
        /// Nullable decimals are dropped from the JSON when unset.
        /// </summary>
        public decimal? ImportoStep { get; set; }

        public decimal? ImportoMinimo { get; set; }

        public int? NumeroMinimoCavalli { get; set; }

        public int? QuotaVincenteComplementare { get; set; }

        public bool MainVincenteComplementare { get; set; }

        public TipoScommessaIppicaModel TipoScommessa { get; set; }

        [JsonIgnore]
        public string SiglaSistema
        {
            // Returns null when TipoScommessa is null instead of throwing.
            get { return TipoScommessa?.Sigla; }
        }

        [JsonIgnore]
        public string Id
        {
            // Eight hyphen-joined parts that include Quota, so the key changes whenever the quota
            // does; it matches the layout of EventoIppicaSignalR.Id.
            get { return $"{CodiceRiunione}-{CodiceProgramma}-{NumeroAvvenimento}-{CodiceTipoScommessa}-{InfoAggiuntiva}-{NumeroCavallo}-{Quota}-{Mappa}"; }
        }

        [JsonIgnore]
        public string IdPartial
        {
            // Leaves out CodiceRiunione, InfoAggiuntiva and Quota, so it stays the same across
            // quota changes; the values traced above give "2-3-4-5-0".
            get { return $"{CodiceProgramma}-{NumeroAvvenimento}-{CodiceTipoScommessa}-{NumeroCavallo}-{Mappa}"; }
        }

        /// <summary>
        /// JsonIgnore keeps this flag and Esclusa out of both reading and writing, so their values
        /// exist only in memory.
        /// </summary>
        [JsonIgnore]
        public bool Partial { get; set; }

        /// <summary>
        /// Unlike Partial and Esclusa, this flag is serialized.
        /// </summary>
        public bool Suggested { get; set; }

        [JsonIgnore]
        public bool Esclusa { get; set; }

        [JsonIgnore]
        public string QuotaFormatted
        {
            get
            {
                // Quota is in hundredths, so 185 becomes 1.85m and formats as "1.85". ToString
                // uses the current culture, and the Replace turns a comma decimal separator into a
                // dot. Zero becomes "-".
                var quotaFixed = Quota == 0 ? "-" : (new decimal(Quota) / 100).ToString("0.00")?.Replace(",", ".");
                // A zero min or max becomes an empty string rather than "-", and the check below
                // relies on that.
                var quotaMin = QuotaMin == 0 ? "" : (new decimal(QuotaMin) / 100).ToString("0.00")?.Replace(",", ".");
                var quotaMax = QuotaMax == 0 ? "" : (new decimal(QuotaMax) / 100).ToString("0.00")?.Replace(",", ".");

                // A range is shown only when QuotaMin is non-zero; for example, 150 and 220 give
                // "1.50 - 2.20", while a QuotaMax of 0 leaves "1.50 - ".
                return quotaMin != "" ? $"{quotaMin} - {quotaMax}" : quotaFixed;
            }
        }

        [JsonIgnore]
        public string QuotaVincenteComplementareFormatted
        {
            // Null or 0 gives "Vincente -", and 250 gives "Vincente 2.50".
            get { return $"Vincente {(QuotaVincenteComplementare == 0 || QuotaVincenteComplementare == null ? "-" : $"{(new decimal(QuotaVincenteComplementare.Value) / 100).ToString("0.00")?.Replace(",", ".")}")}"; }
        }

        [JsonIgnore]
        public string QuotaVincenteTotalizzatoreFormatted
        {
            // Uses the same hundredths conversion as QuotaFormatted, with "-" for 0; for example,
            // 1234 becomes "12.34".
            get { return QuotaVincenteTotalizzatore != 0 ? (new decimal(QuotaVincenteTotalizzatore) / 100).ToString("0.00")?.Replace(",", ".") : "-"; }
        }

        [JsonIgnore]
        public string QuotaPiazzato2TotalizzatoreFormatted
        {
            get { return QuotaPiazzato2Totalizzatore != 0 ? (new decimal(QuotaPiazzato2Totalizzatore) / 100).ToString("0.00")?.Replace(",", ".") : "-"; }
        }

        [JsonIgnore]
        public string QuotaPiazzato1TotalizzatoreFormatted
        {
            get { return QuotaPiazzato1Totalizzatore != 0 ? (new decimal(QuotaPiazzato1Totalizzatore) / 100).ToString("0.00")?.Replace(",", ".") : "-"; }
        }

        [JsonIgnore]
        public string QuotaVincenteQuotaFissaFormatted
        {
            // The fixed-odds values follow the same rule: 0 gives "-" and 320 gives "3.20".
            get { return QuotaVincenteQuotaFissa != 0 ? (new decimal(QuotaVincenteQuotaFissa) / 100).ToString("0.00")?.Replace(",", ".") : "-"; }
        }

        [JsonIgnore]
        public string QuotaPiazzatoQuotaFissaFormatted
        {
            get { return QuotaPiazzatoQuotaFissa != 0 ? (new decimal(QuotaPiazzatoQuotaFissa) / 100).ToString("0.00")?.Replace(",", ".") : "-"; }
        }
    }
}
