/*
 * Request body for a cash-out information call, carrying five string fields. The JsonProperty
 * attributes fix the serialized names to exactly these spellings, whatever naming settings the
 * serializer uses.
 */
using Newtonsoft.Json;

namespace SharedLayer.Json.InfoCashOut
{
    public class InfoCashOutServiceRequest
    {
        [JsonProperty(PropertyName = "callerId")]
        public string callerId { get; set; }

        [JsonProperty(PropertyName = "requestId")]
        public string requestId { get; set; }

        [JsonProperty(PropertyName = "firma")]
        public string firma { get; set; }

        [JsonProperty(PropertyName = "ticketId")]
        public string ticketId { get; set; }

        [JsonProperty(PropertyName = "userId")]
        public string userId { get; set; }
    }
}
