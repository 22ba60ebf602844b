/*
 * Response that carries a list of Movimento rows, one flat record per row, mixing ticket-level and
 * event-level values.
 */
using System;
using System.Collections.Generic;

namespace SharedLayer.LiveTickets.Xml
{
    public class TicketOpenResponse : SharedLayer.Models.ResponseModel
    {
        /// <summary>
        /// Starts as an empty list, so callers can add rows or iterate without checking for null.
        /// </summary>
        public List<Movimento> Movimenti = new List<Movimento>();

        public class Movimento
        {
            public int Esito { get; set; }
            public string NumeroCarta { get; set; }
            public int CodiceTipoGioco { get; set; }
            public int ImportoEmesso { get; set; }
            public int Quota { get; set; }
            public int Molteplicita { get; set; }
            /// <summary>
            /// Fields marked int? or DateTime? may be absent; plain int fields read as 0 when no
            /// value is set.
            /// </summary>
            public int? Sistema { get; set; }
            public int VincitaPotenziale { get; set; }
            public string IdBiglietto { get; set; }
            public int CodiceProgramma { get; set; }
            public int NumeuroAvvenimento { get; set; }
            public int CodiceTipoScommessa { get; set; }
            public string InfoAgg { get; set; }
            public int NumeroEvento { get; set; }
            public DateTime? DataOraAvvenimento { get; set; }
            public int Ordine { get; set; }
            public int PlayPhase { get; set; }
            public int? TipoBonus { get; set; }
            public int Fissa { get; set; }
            public int ToReview { get; set; }
            public int MinPagSist { get; set; }
            public int MaxPagSist { get; set; }
            public int? TipoFrontend { get; set; }
            public string DescrizioneManifestazione { get; set; }
            public string SiglaSport { get; set; }
            public string DescrizioneTipoScommessa { get; set; }
            public string DescrizioneEvento { get; set; }
            public int? QuotaEvento { get; set; }
            public int BrMatchId { get; set; }
            public string Stato { get; set; }
            public int FlgCashout { get; set; }
            public int Id { get; set; }
            public int? NSistemi { get; set; }
            /// <summary>
            /// These system-related values are held as strings, while the issuance message carries
            /// its system details as integers inside Dettaglio.
            /// </summary>
            public string CodSistemi { get; set; }
            public string NMultipleSistemi { get; set; }
            public string Imposistemi { get; set; }
            public DateTime? DataAvvenimento { get; set; }
        }
    }
}
