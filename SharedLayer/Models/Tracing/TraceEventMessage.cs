/*
 * Serializes a tracing event with its name, page and timestamp string, plus optional system
 * information, extra parameters and nested aggregate events; the optional parts are omitted from
 * the JSON when null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SharedLayer.Models.Tracing
{
    public class TraceEventMessage
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("page")]
        public string Page { get; set; }

        [JsonProperty("timestamp")]
        public string Timestamp { get; set; }

        [JsonProperty("systemInformation", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, object> SystemInformation { get; set; }

        [JsonProperty("additionalParameters", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, object> AdditionalParameters { get; set; }

        /// <summary>
        /// Lets one message carry a batch of child events, each serialized by the same rules.
        /// </summary>
        [JsonProperty("aggregateEvents", NullValueHandling = NullValueHandling.Ignore)]
        public IList<TraceEventMessage> AggregateEvents { get; set; }
    }
}
