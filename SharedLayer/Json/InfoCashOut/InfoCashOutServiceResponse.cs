/*
 * This is the JSON contract for a cash-out info reply: caller and request ids, a result code and
 * description, and a TicketCashOutInfo array. Newtonsoft maps each property to the JSON name it
 * carries.
 */
using Newtonsoft.Json;

namespace SharedLayer.Json.InfoCashOut
{
    public class InfoCashOutServiceResponse
    {
        [JsonProperty(PropertyName = "callerId")]
        public string callerId { get; set; }
        [JsonProperty(PropertyName = "requestId")]
        public string requestId { get; set; }
        [JsonProperty(PropertyName = "resultCode")]
        public int resultCode { get; set; }
        [JsonProperty(PropertyName = "resultDesc")]
        public string resultDesc { get; set; }
        [JsonProperty(PropertyName = "ticketCashOutInfo")]
        public TicketCashOutInfo[] ticketCashOutInfo { get; set; }
    }

    /// <summary>
    /// Each entry holds one ticket: a sell-block flag, cash-out and rebet cash-out values read as
    /// whole ints, and the ticket id.
    /// </summary>
    public class TicketCashOutInfo
    {
        [JsonProperty(PropertyName = "blockedForSell")]
        public bool blockedForSell { get; set; }
        [JsonProperty(PropertyName = "cashoutValue")]
        public int cashoutValue { get; set; }
        [JsonProperty(PropertyName = "rebetCashoutValue")]
        public int rebetCashoutValue { get; set; }
        [JsonProperty(PropertyName = "ticketId")]
        public string ticketId { get; set; }
    }
}
