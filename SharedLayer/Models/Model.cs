/*
 * Defines data carriers for cashout, token, keep-alive, filter, tournament, Ippica odds and SEO
 * exchanges. Classes with JsonProperty attributes bind snake_case or custom JSON names, and the
 * rest bind by property name. CashingOutModel, CashoutModel and QuoteScommesseIppicaSC inherit
 * their shared fields from ResponseModel. Apart from the list created in InfoCashOutModel's
 * constructor, the only logic is the image path derived in FiltroNazioniLiveModel.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    public class BonusValoreModel
    {
        public int NumeroSistema { get; set; }
        public decimal Valore { get; set; }
    }

    public class CashingOutModel : ResponseModel
    {
        public string CashoutAmount { get; set; }
        /// <summary>
        /// The cashout offer in hundredths of a euro.
        /// </summary>
        public int? ImportoCashout { get; set; }
    }

    public class CashoutModel : ResponseModel
    {
        public bool ShowCustomMessage { get; set; }
        public string CustomMessage { get; set; }
    }

    public class CashOutModeModel
    {
        public string Mode { get; set; }
    }

    public class CheckTokenModel
    {
        /// <summary>
        /// Esito is a bool here, while LogoutModel and InfoCashOutModel carry an int Esito.
        /// </summary>
        public bool Esito { get; set; }

        public string DataOraRisposta { get; set; }

        public string Descrizione { get; set; }

        public string ResultCode { get; set; }
    }

    [Serializable]
    public class FiltroRealeModel
    {
        public string Tipo { get; set; }
        public string Manif { get; set; }
        public string Gruppo { get; set; }
    }

    public class FiltroNazioniLiveModel
    {
        public int CodiceDisciplina { get; set; }

        public int CodiceGruppoManifestazione { get; set; }

        public string DescrizioneGruppoManifestazione { get; set; }

        public int Priorita { get; set; }

        /// <summary>
        /// Builds a path from the group description, prefixes a fixed content host, lower-cases the
        /// whole string and turns spaces into hyphens. A null, empty or whitespace description
        /// gives string.Empty. Example: "Coppa Italia" ends in "/manifestazioni/coppa-italia.svg".
        /// Only spaces are replaced, so every other character of the description passes through
        /// unchanged.
        /// </summary>
        public string ImageGruppoManifestazione
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(DescrizioneGruppoManifestazione))
                {
                    var s = "/manifestazioni/" + DescrizioneGruppoManifestazione + ".svg";
                    return ("https://content.example" + s).ToLower()?.Replace(" ", "-");
                }
                else return string.Empty;
            }
        }
    }

    public class InfoCashOutModel
    {
        /// <summary>
        /// Starts TicketResponses as an empty list so callers can add to it at once; the public
        /// setter can still replace it.
        /// </summary>
        public InfoCashOutModel()
        {
            TicketResponses = new List<TicketResponse>();
        }

        public int Esito { get; set; }
        public string Descrizione { get; set; }
        public ICollection<TicketResponse> TicketResponses { get; set; }

        public class TicketResponse
        {
            public string RequestId { get; set; }
            public int Esito { get; set; }
            public string Descrizione { get; set; }
            public string TicketId { get; set; }
            public SharedLayer.Json.InfoCashOut.InfoCashOutServiceResponse Response { get; set; }
        }
    }

    public class KeepDynamicAliveModel
    {
        public string TokenData { get; set; }

        public string TokenData1 { get; set; }

        public string TokenData2 { get; set; }
    }

    /// <summary>
    /// Uses the same JSON names as ManifestazioneEstesaModel for the fields they share. This
    /// narrower shape lacks the group ids and descriptions, the sport, group and tournament
    /// priorities, and the counter.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class ManifestazioneEstesaStandardModel
    {
        [JsonProperty(PropertyName = "cod_disciplina")]
        public int CodiceDisciplina { get; set; }
        [JsonProperty(PropertyName = "cod_manif")]
        public int Codice { get; set; }
        [JsonProperty(PropertyName = "br_sportid")]
        public string SportId { get; set; }
        [JsonProperty(PropertyName = "br_tournamentid")]
        public string TournamentId { get; set; }
        [JsonProperty(PropertyName = "br_tournamentname")]
        public string DescrizioneTournamentId { get; set; }
        [JsonProperty(PropertyName = "flg_abilitazione")]
        public int FlagAbilitazione { get; set; }
        [JsonProperty(PropertyName = "p_manif")]
        public int PrioritaManifestazione { get; set; }

    }

    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class ManifestazioneEstesaModel
    {
        [JsonProperty(PropertyName = "cod_disciplina")]
        public int CodiceDisciplina { get; set; }
        [JsonProperty(PropertyName = "cod_manif")]
        public int Codice { get; set; }
        [JsonProperty(PropertyName = "br_sportid")]
        public string SportId { get; set; }
        [JsonProperty(PropertyName = "br_tournamentid")]
        public string TournamentId { get; set; }
        /// <summary>
        /// Two group descriptions are kept apart: br_group_desc maps here, while group_desc maps to
        /// DescrizioneGruppoManifestazione.
        /// </summary>
        [JsonProperty(PropertyName = "br_group_desc")]
        public string DescrizioneGruppoManifestazioneBR { get; set; }
        [JsonProperty(PropertyName = "br_tournamentname")]
        public string DescrizioneTournamentId { get; set; }
        [JsonProperty(PropertyName = "flg_abilitazione")]
        public int FlagAbilitazione { get; set; }
        [JsonProperty(PropertyName = "group_id")]
        public int CodiceGruppoManifestazione { get; set; }
        [JsonProperty(PropertyName = "group_desc")]
        public string DescrizioneGruppoManifestazione { get; set; }
        [JsonProperty(PropertyName = "p_sport")]
        public int PrioritaSport { get; set; }
        [JsonProperty(PropertyName = "p_group")]
        public int PrioritaGruppoManifestazione { get; set; }
        [JsonProperty(PropertyName = "p_manif")]
        public int PrioritaManifestazione { get; set; }
        [JsonProperty(PropertyName = "p_tournament")]
        public int PrioritaTournamentId { get; set; }

        [JsonProperty(PropertyName = "counter")]
        public int Counter { get; set; }
    }

    /// <summary>
    /// Adds a list of QuotaResponse items to the ResponseModel fields; Quote stays null unless
    /// assigned.
    /// </summary>
    public class QuoteScommesseIppicaSC : ResponseModel
    {
        public System.Collections.Generic.IList<QuotaResponse> Quote { get; set; }
    }

    public class EventoIppicaSCModel
    {
        public int CodiceProgramma { get; set; }
        public int Corsa { get; set; }
        public int CodiceTipoScommessa { get; set; }
        public string InfoAggiuntiva { get; set; }
    }

    /// <summary>
    /// Esito is a string here, unlike the int and bool Esito fields elsewhere. Each item pairs a
    /// RequestId and an EventoIppicaSCModel with Evento/Quota text pairs in Dettaglio.
    /// </summary>
    public class QuotaResponse
    {
        public string RequestId { get; set; }
        public string Esito { get; set; }
        public string Descrizione { get; set; }
        public EventoIppicaSCModel EventoIppicaSCModel { get; set; }
        public System.Collections.Generic.IList<QuotaResponseDetail> Dettaglio { get; set; }
    }

    public class QuotaResponseDetail
    {
        public string Evento { get; set; }
        public string Quota { get; set; }
    }

    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class SEODescriptionModel
    {
        [JsonProperty(PropertyName = "sport")]
        public string DescrizioneSport { get; set; }
        [JsonProperty(PropertyName = "desManif")]
        public string DescrizioneManifestazione { get; set; }
        [JsonProperty(PropertyName = "des_avvenimento")]
        public string DescrizioneAvvenimento { get; set; }
        /// <summary>
        /// Content has no JsonProperty, so it binds under the name "Content". The other three
        /// fields use mapped names that mix camelCase and snake_case.
        /// </summary>
        public string Content { get; set; }
    }
}
