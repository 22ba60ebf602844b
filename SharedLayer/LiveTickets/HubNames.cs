/*
 * Shared names for the ticket hub and its client methods, plus response types for negotiating a
 * connection and managing group membership. Only the negotiation response adds fields (an endpoint
 * URL and an access token); the group responses add nothing to ResponseModel.
 */
using SharedLayer.Models;

namespace SharedLayer.LiveTickets
{
    public static class HubNames
    {
        public static string TicketHubName = "ticket";
    }

    public static class TicketMethodNames
    {
        /// <summary>
        /// Sender and receiver must use the same method-name strings, or messages are not delivered
        /// to the client handler.
        /// </summary>
        public static string TicketIssuanceChanged = "TicketIssuanceChanged";
        public static string TicketStatusChanged = "TicketStatusChanged";
    }

    public class TicketNegotiation
    {
        public class Response : ResponseModel
        {
            public string Url { get; set; }
            public string AccessToken { get; set; }
        }
    }

    public class AddUserToGroup
    {
        public class Response : ResponseModel
        {
        }
    }

    public class RemoveFromGroup
    {
        public class Response : ResponseModel
        {
        }
    }

    public class RemoveFromAllGroups
    {
        public class Response : ResponseModel
        {
        }
    }
}
