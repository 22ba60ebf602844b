using System;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// Outcome fields shared by the server's replies: Esito and Descrizione tell how the call went,
    /// Performed whether a control call was carried out; the balance fields come back from the
    /// calls that move money. Amounts are in hundredths of a euro.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class ResponseModel
    {
        [JsonProperty(PropertyName = "esito")]
        public int Esito { get; set; }

        [JsonProperty(PropertyName = "descrizione")]
        public string Descrizione { get; set; }

        [JsonProperty(PropertyName = "error_message")]
        public string ErrorMessage { get; set; }

        [JsonProperty(PropertyName = "performed")]
        public bool Performed { get; set; }

        [JsonProperty(PropertyName = "saldo_carta")]
        public string SaldoCarta { get; set; }

        [JsonProperty(PropertyName = "saldo_wagering")]
        public string SaldoWagering { get; set; }

        [JsonProperty(PropertyName = "flag_wagering")]
        public int FlagWagering { get; set; }

        [JsonProperty(PropertyName = "saldo_real")]
        public decimal SaldoReal { get; set; }

        [JsonProperty(PropertyName = "bonus_sport")]
        public decimal BonusSport { get; set; }

        [JsonProperty(PropertyName = "bonus_virtual")]
        public decimal BonusVirtual { get; set; }

        [JsonProperty(PropertyName = "bonus_ippica")]
        public decimal BonusIppica { get; set; }

        [JsonProperty(PropertyName = "quota_smart")]
        public int? QuotaSmart { get; set; }

        [JsonProperty(PropertyName = "accetta_riduzione_importo")]
        public int? AccettaRiduzioneImporto { get; set; }

        /// <summary>
        /// The ticket a placed bet became, and the booking session a booking was made in.
        /// </summary>
        [JsonProperty(PropertyName = "idticket")]
        public string IdTicket { get; set; }
        [JsonProperty(PropertyName = "InizializzazionePrenotazione")]
        public PrenotazioneModel.Inizializzazione.Response InizializzazionePrenotazione { get; set; }
        public ResponseModel()
        {
        }
    }
}
