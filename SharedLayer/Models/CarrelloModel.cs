using System;
using System.Collections.Generic;

namespace SharedLayer.Models
{
    /// <summary>
    /// The slip as it is sent to the server for a booking (prenotazione) or for its minimum and
    /// maximum winnings: the stake, the entries, the chosen systems (Sistema only), how it is
    /// computed (Calcolo, a Tipo.Calcolo name) and which slip it is (Tipo, a Tipo.Carrello name).
    /// SogliaQuotaSistemi is the lowest odds that count for the system bonus; BonusMultipla and
    /// BonusSistema the bonus values shown on the slip.
    /// </summary>
    [Serializable]
    public class CarrelloModel
    {
        public decimal Importo { get; set; }
        public IList<ScommessaModel> Scommessas { get; set; }
        public IList<SistemaModel> Sistemi { get; set; }
        public string Calcolo { get; set; }
        public string Tipo { get; set; }
        public int SogliaQuotaSistemi { get; set; }
        public string BonusMultipla { get; set; }
        public string BonusSistema { get; set; }
    }
}
