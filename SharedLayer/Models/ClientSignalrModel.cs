/*
 * Pairs a connection id and last-update time with a duplicate-free HashSet of event id strings.
 */
using System;
using System.Collections.Generic;

namespace SharedLayer.Models
{
    public class ClientSignalRModel
    {
        public string ConnectionId { get; set; }

        public DateTime LastUpdate { get; set; }

        public HashSet<string> EventoIds { get; set; }
    }
}
