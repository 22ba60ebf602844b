/*
 * Declares data shapes read and written with Newtonsoft.Json for the Marcatori feature: most
 * classes bind snake_case JSON keys such as cod_disciplina or num_avvenimento to properties, and
 * MarcatoreModel ties a name and team to an AvvenimentoModel. The attributed classes form nested
 * depths, each repeating the keys of the shallower ones (cod_disciplina, then group_id, then
 * cod_manif, then cod_programma and num_avvenimento). By default Newtonsoft skips JSON keys with
 * no matching property, so a wide record can be read into any narrower shape. Only two read-only
 * computed properties hold logic, and none of the classes calls another.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using SharedLayer.Extensions;
using SharedLayer.Marcatori.Extensions;
using SharedLayer.Models;

namespace SharedLayer.Marcatori
{
    /// <summary>
    /// No property here has a JsonProperty attribute, so Newtonsoft matches them by name,
    /// case-insensitively when reading. The regions are only visual, and the Model-Properties are
    /// read and written as well, since none is marked JsonIgnore.
    /// </summary>
    public class MarcatoreModel
    {
        #region Json-Properties
        public string Codice { get; set; }
        public string Name { get; set; }
        public string Squadra { get; set; }
        public SquadraModel SquadraExtraInfo { get; set; }
        public string ExtraInfo { get; set; }
        #endregion
        #region Model-Properties
        /// <summary>
        /// Holds a whole AvvenimentoModel, so serializing a MarcatoreModel writes that object as a
        /// nested JSON object too; it stays null unless it is set or present in the input.
        /// </summary>
        public AvvenimentoModel Avvenimento { get; set; }
        public int IdElemento { get; set; }
        public bool TopTeam { get; set; }
        #endregion

    }

    /// <summary>
    /// Property names equal the JSON keys, so the attributes only make the mapping explicit. Int
    /// keys left out of the JSON stay 0, while an explicit JSON null for any int or for the
    /// DateTime throws during deserialization, because those types are not nullable.
    /// </summary>
    public class MarcatoriAvvenimentoKeyModel
    {
        #region Json-Properties
        [JsonProperty("cod_disciplina")]
        public int cod_disciplina { get; set; }
        [JsonProperty("cod_manif")]
        public int cod_manif { get; set; }
        [JsonProperty("cod_programma")]
        public int cod_programma { get; set; }
        [JsonProperty("num_avvenimento")]
        public int num_avvenimento { get; set; }
        [JsonProperty("data_ora_avv")]
        public DateTime data_ora_avv { get; set; }
        [JsonProperty("cod_stato_avv")]
        public string cod_stato_avv { get; set; }
        [JsonProperty("play_phase")]
        public string play_phase { get; set; }
        [JsonProperty("cod_tipo_avv")]
        public string cod_tipo_avv { get; set; }
        [JsonProperty("cod_tipo_sco")]
        public int cod_tipo_sco { get; set; }
        [JsonProperty("tipo_info_agg")]
        public string tipo_info_agg { get; set; }
        #endregion
        #region Model-Properties
        /// <summary>
        /// These two carry no key attribute and so map to JSON keys spelled IsSubManif and
        /// DescrizioneSubManif; this IsSubManif is a settable flag, unlike the computed one on
        /// MarcatoriAvvenimentoLightModel.
        /// </summary>
        public bool IsSubManif { get; set; }
        public string DescrizioneSubManif { get; set; }
        #endregion
    }
    /// <summary>
    /// Widest shape: the event columns plus one outcome row (id_elemento, des_elemento, num_evento,
    /// quota) and its grouping fields. Keys absent from the JSON leave either the defaults below or
    /// the type defaults.
    /// </summary>
    public class MarcatoriAvvenimentoScommessaQuotaModel
    {
        #region Json-Properties
        [JsonProperty("cod_disciplina")]
        public int CodDisciplina { get; set; }
        [JsonProperty("des_sport")]
        public string DesSport { get; set; }
        [JsonProperty("group_id")]
        public int GroupId { get; set; }
        [JsonProperty("group_desc")]
        public string GroupDesc { get; set; }
        [JsonProperty("cod_manif")]
        public int CodManif { get; set; }
        [JsonProperty("des_manif")]
        public string DesManif { get; set; }
        [JsonProperty("cod_programma")]
        public int CodProgramma { get; set; }
        [JsonProperty("num_avvenimento")]
        public int NumAvvenimento { get; set; }
        [JsonProperty("des_avvenimento")]
        public string DesAvvenimento { get; set; }
        [JsonProperty("data_ora_avv")]
        public DateTime DataOraAvv { get; set; }
        [JsonProperty("cod_stato_avv")]
        public string CodStatoAvv { get; set; }
        [JsonProperty("play_phase")]
        public string PlayPhase { get; set; }
        [JsonProperty("cod_tipo_avv")]
        public string CodTipoAvv { get; set; }
        [JsonProperty("cod_tipo_sco")]
        public int CodTipoSco { get; set; }
        [JsonProperty("des_tipo_sco")]
        public string DesTipoSco { get; set; }
        [JsonProperty("des_tipo_sco_fsc")]
        public string DesTipoScoFsc { get; set; }
        [JsonProperty("info_agg")]
        public string InfoAgg { get; set; }
        [JsonProperty("flag_bilanciata")]
        public bool FlagBilanciata { get; set; }
        [JsonProperty("tipo_info_agg")]
        public string TipoInfoAgg { get; set; }
        [JsonProperty("multipla")]
        public bool Multipla { get; set; }
        [JsonProperty("min_avv")]
        public int MinAvv { get; set; }
        [JsonProperty("max_avv")]
        public int MaxAvv { get; set; }
        [JsonProperty("cod_lista_anag")]
        public string CodListaAnag { get; set; }
        [JsonProperty("id_elemento")]
        public int IdElemento { get; set; }
        [JsonProperty("des_elemento")]
        public string DesElemento { get; set; }
        [JsonProperty("num_evento")]
        public int NumEvento { get; set; }
        [JsonProperty("des_evento")]
        public string DesEvento { get; set; }
        [JsonProperty("quota")]
        public int Quota { get; set; }
        [JsonProperty("p_sport")]
        public int PSport { get; set; }
        [JsonProperty("p_group")]
        public int PGroup { get; set; }
        [JsonProperty("p_manif")]
        public int PManif { get; set; }
        [JsonProperty("p_sco")]
        public int PSco { get; set; }
        [JsonProperty(PropertyName = "br_match_id")]
        public string MatchBRId { get; set; }
        /// <summary>
        /// Starts as "0" and keeps it when br_sport_id is missing, but an explicit JSON null
        /// replaces it with null; the same holds for BRTournamentId.
        /// </summary>
        [JsonProperty("br_sport_id")]
        public string BRSportId { get; set; } = "0";
        [JsonProperty("br_tournament_id")]
        public string BRTournamentId { get; set; } = "0";
        #endregion

        /// <summary>
        /// Provider, MatchBGId and MatchSSLNId have no JsonProperty, so they are matched under
        /// their own names and keep these defaults when absent.
        /// </summary>
        public string Provider { get; set; } = "1";
        public string MatchBGId { get; set; } = "0";
        public string MatchSSLNId { get; set; } = "0";
        [JsonProperty("gruppi_legabilita")]
        public List<int> GruppiLegabilita { get; set; }
        [JsonProperty("is_infoagg_legabilita")]
        public bool IsInfoAggLegabilita { get; set; }
        #region Model-Properties
        /// <summary>
        /// Computed on every read from TipoInfoAgg and InfoAgg through the AsInt and
        /// GetExtraInfoDataValue extensions, so it follows later changes to either. Having no
        /// setter, it is written by Newtonsoft on serialization but never read back, and any
        /// exception those extensions raise surfaces while serializing.
        /// </summary>
        public int InfoAggiuntivaValue => TipoInfoAgg.AsInt().GetExtraInfoDataValue(InfoAgg).AsInt(0);
        #endregion
    }

    /// <summary>
    /// Event-level shape with the same event keys as the quota model but without the outcome
    /// columns.
    /// </summary>
    public class MarcatoriAvvenimentoModel
    {
        #region Json-Properties
        [JsonProperty("cod_disciplina")]
        public int CodDisciplina { get; set; }
        [JsonProperty("des_sport")]
        public string DesSport { get; set; }
        [JsonProperty("group_id")]
        public int GroupId { get; set; }
        [JsonProperty("group_desc")]
        public string GroupDesc { get; set; }
        [JsonProperty("cod_manif")]
        public int CodManif { get; set; }
        [JsonProperty("des_manif")]
        public string DesManif { get; set; }
        [JsonProperty("cod_programma")]
        public int CodProgramma { get; set; }
        [JsonProperty("num_avvenimento")]
        public int NumAvvenimento { get; set; }
        [JsonProperty("des_avvenimento")]
        public string DesAvvenimento { get; set; }
        [JsonProperty("data_ora_avv")]
        public DateTime DataOraAvv { get; set; }
        [JsonProperty("cod_stato_avv")]
        public string CodStatoAvv { get; set; }
        [JsonProperty("play_phase")]
        public string PlayPhase { get; set; }
        [JsonProperty("cod_tipo_avv")]
        public string CodTipoAvv { get; set; }
        [JsonProperty("p_sport")]
        public int PSport { get; set; }
        [JsonProperty("p_group")]
        public int PGroup { get; set; }
        [JsonProperty("p_manif")]
        public int PManif { get; set; }
        [JsonProperty(PropertyName = "br_match_id")]
        public string MatchBRId { get; set; }
        #endregion

        /// <summary>
        /// These are not mapped to br_sport_id or br_tournament_id as they are in the quota model,
        /// so those keys never fill them here. They stay "0" unless the JSON carries a key matching
        /// BRSportId or BRTournamentId by name.
        /// </summary>
        public string BRSportId { get; set; } = "0";
        public string BRTournamentId { get; set; } = "0";
    }

    /// <summary>
    /// Smallest event shape: only the location keys and br_match_id, which is bound to MatchBrId
    /// despite its different casing from MatchBRId elsewhere.
    /// </summary>
    public class MarcatoriAvvenimentoLightModel
    {
        #region Json-Properties
        [JsonProperty("cod_disciplina")]
        public int CodDisciplina { get; set; }
        [JsonProperty("group_id")]
        public int GroupId { get; set; }
        [JsonProperty("cod_manif")]
        public int CodManif { get; set; }
        [JsonProperty("cod_programma")]
        public int CodProgramma { get; set; }
        [JsonProperty("num_avvenimento")]
        public int NumAvvenimento { get; set; }
        [JsonProperty("br_match_id")]
        public string MatchBrId { get; set; }
        #endregion
        #region Model-Properties
        /// <summary>
        /// No default here, so both start as null, which IsSubManif relies on.
        /// </summary>
        public string BRSportId { get; set; }
        public string BRTournamentId { get; set; }
        /// <summary>
        /// True only when both ids are non-null, and any string counts: BRSportId "0" with
        /// BRTournamentId "0" gives true, while "0" with null gives false. Being read-only, it is
        /// written out but ignored when reading.
        /// </summary>
        public bool IsSubManif => BRSportId != null && BRTournamentId != null;
        #endregion
    }

    /// <summary>
    /// Sport-level shape; each deeper model below repeats these keys and adds its own.
    /// </summary>
    public class MarcatoriDisciplinaModel
    {
        #region Json-Properties
        [JsonProperty("cod_disciplina")]
        public int CodDisciplina { get; set; }
        [JsonProperty("des_sport")]
        public string DesSport { get; set; }
        #endregion
    }

    public class MarcatoriGruppoManifestazioneModel
    {
        #region Json-Properties
        [JsonProperty("cod_disciplina")]
        public int CodDisciplina { get; set; }
        [JsonProperty("des_sport")]
        public string DesSport { get; set; }
        [JsonProperty("group_id")]
        public int GroupId { get; set; }
        [JsonProperty("group_desc")]
        public string GroupDesc { get; set; }
        [JsonProperty("p_group")]
        public int PGroup { get; set; }
        #endregion
    }
    /// <summary>
    /// Adds cod_manif, des_manif, p_sport, p_manif and br_match_id to the group-level keys.
    /// </summary>
    public class MarcatoriManifestazioneModel
    {
        #region Json-Properties
        [JsonProperty("cod_disciplina")]
        public int CodDisciplina { get; set; }
        [JsonProperty("des_sport")]
        public string DesSport { get; set; }
        [JsonProperty("group_id")]
        public int GroupId { get; set; }
        [JsonProperty("group_desc")]
        public string GroupDesc { get; set; }
        [JsonProperty("cod_manif")]
        public int CodManif { get; set; }
        [JsonProperty("des_manif")]
        public string DesManif { get; set; }
        [JsonProperty("p_sport")]
        public int PSport { get; set; }
        [JsonProperty("p_group")]
        public int PGroup { get; set; }
        [JsonProperty("p_manif")]
        public int PManif { get; set; }
        [JsonProperty(PropertyName = "br_match_id")]
        public string MatchBRId { get; set; }
        #endregion
    }
}
