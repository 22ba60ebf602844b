using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// Body of the SignalR control calls (Start, Stop, AddEventiSpoke, RemoveEventiSpoke,
    /// KeepAliveSignalR): the client's connection and the events it follows.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class RequestModel
    {
        [JsonProperty(PropertyName = "connection_id")]
        public string ConnectionId { get; set; }

        [JsonProperty(PropertyName = "evento_ids")]
        public List<string> EventoIds { get; set; }
    }
}
