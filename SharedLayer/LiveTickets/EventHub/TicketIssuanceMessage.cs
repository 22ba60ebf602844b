/*
 * Shape of a ticket-issuance notification. A top-level record holds nested ticket data: events,
 * their bet types and outcomes, system breakdowns and a base-event group. Almost every value is
 * nullable, so a field missing from the payload stays distinct from zero. There are no mapping
 * attributes, so any serializer matches the payload on these member names as written.
 */
using System;

namespace SharedLayer.LiveTickets.EventHub
{
    public class TicketIssuanceMessage
    {
        public int? esito { get; set; }
        public string num_carta { get; set; }
        public int? cod_tipo_gioco { get; set; }
        public int? tipo_frontend { get; set; }
        public int? impo_emesso { get; set; }
        /// <summary>
        /// Top-level quota is a double, while the quota fields in Avvenimenti and Esito are int?,
        /// so the two can arrive in different formats.
        /// </summary>
        public double? quota { get; set; }
        public int? molteplicita { get; set; }
        public string id_biglietto { get; set; }
        public int? sistema { get; set; }
        public int? vincita_potenziale { get; set; }
        public int? accredito { get; set; }
        public int? stato { get; set; }
        public DateTime? data_min_avv { get; set; }
        public DateTime? data_emissione { get; set; }
        public DateTime? data_modifica { get; set; }
        public int? min_pag_sist { get; set; }
        public int? max_pag_sist { get; set; }
        public int? tipo_bonus { get; set; }
        public int? impo_bonus { get; set; }
        /// <summary>
        /// The data is nested twice: the ticket property holds a TicketModel whose own ticket
        /// property holds the Ticket, so the path is message.ticket.ticket.
        /// </summary>
        public TicketModel ticket { get; set; }
        public string notify_type { get; set; }

        public class TicketModel
        {
            public Ticket ticket { get; set; }
        }

        public class Ticket
        {
            public int? prz_bigl { get; set; }
            public int? impo_vinc { get; set; }
            public int? n_a { get; set; }
            public Avvenimenti[] avvenimenti { get; set; }
            public int? n_sistemi { get; set; }
            public Dettaglio[] dettaglio { get; set; }
            /// <summary>
            /// AvvenimentoBase reuses the Avvenimenti type, so base events share one layout with
            /// the main event list.
            /// </summary>
            public AvvenimentoBase avvenimento_base { get; set; }
        }

        public class Avvenimenti
        {
            public int? cod_disciplina { get; set; }
            public int? cod_programma { get; set; }
            public int? num_avvenimento { get; set; }
            public int? cod_tipo_sco { get; set; }
            public int? num_evento { get; set; }
            public int? quota { get; set; }
            public int? l_info_agg { get; set; }
            public string info_agg { get; set; }
            public int? flag_mv { get; set; }
            public DateTime? data_ora_avv { get; set; }
            public string des_sport { get; set; }
            public string des_manif { get; set; }
            public string des_avvenimento { get; set; }
            public string des_tipo_sco { get; set; }
            public string des_evento { get; set; }
            public int? br_match_id { get; set; }
            public int? play_phase { get; set; }
            public int? fissa { get; set; }
            public int? n_scom { get; set; }
            /// <summary>
            /// Each event carries its own bet-type list, and each bet type carries its own outcome
            /// list.
            /// </summary>
            public Scommessa[] scommessa { get; set; }
        }

        public class Dettaglio
        {
            public int? sistema { get; set; }
            public int? nMultiple { get; set; }
            public int? importo { get; set; }
        }

        public class AvvenimentoBase
        {
            public int? num_avv_base { get; set; }
            public Avvenimenti[] avvenimenti { get; set; }
        }

        public class Scommessa
        {
            public int? cod_tipo_sco { get; set; }
            public int? l_info_agg { get; set; }
            public string info_agg { get; set; }
            public int? n_esiti { get; set; }
            public Esito[] esiti { get; set; }
        }

        public class Esito
        {
            public int? esito { get; set; }
            public int? quota { get; set; }
            public int? flag_bonus { get; set; }
        }
    }
}
