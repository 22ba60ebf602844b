/*
 * Flat ticket-status notification. Integers are non-nullable, so a missing field reads as 0, and
 * date fields are kept as unparsed strings.
 */
namespace SharedLayer.LiveTickets.EventHub
{
    public class TicketStatusMessage
    {
        public string num_carta { get; set; }
        public string data_modifica { get; set; }
        public int cod_tipo_gioco { get; set; }
        public string id_biglietto { get; set; }
        public int impo_vincita { get; set; }
        public int referto { get; set; }
        public int impo_vinc { get; set; }
        public int referto_azure { get; set; }
        public int cod_stato_bigl { get; set; }
        public string data_competenza { get; set; }
        public int impo_pag { get; set; }
        public string data_ora_vend { get; set; }
        public string notify_type { get; set; }
    }
}
