/*
 * Shapes a response with the overall minimum and maximum winning amounts and the system count, all
 * kept as strings. It also holds one entry per system, with its code, minimum and maximum amounts
 * and number of multiples.
 */
using System.Collections;
using System.Collections.Generic;

namespace SharedLayer.Models
{
    public class ImportiVincitaMinMaxTotaliModel : ResponseModel
    {
        public string TicketQMin { get; set; }
        public string TicketQMax { get; set; }
        public string NumeroSistemi { get; set; }
        public IList<ImportiVincitaMinMaxTotaliSistemaModel> Sistema { get; set; }
    }

    public class ImportiVincitaMinMaxTotaliSistemaModel
    {
        public string Id { get; set; }
        public string CodiceSistema { get; set; }
        public string SistemaQMin { get; set; }
        public string SistemaQMax { get; set; }
        public string NumeroMultiple { get; set; }
    }
}
