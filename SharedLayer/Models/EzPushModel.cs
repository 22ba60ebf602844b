/*
 * Groups the JSON shapes for a push service exchange. A Request carries three Identifier objects,
 * a token, a language, a numeric time zone and platform, two key strings and a tag list. A
 * Response carries a code and a message.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SharedLayer.Models
{
    /// <summary>
    /// These attributes apply only to EzPushModel itself. The nested classes carry no JsonObject
    /// setting, so their null members are written as null.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class EzPushModel
    {
        public class Request
        {
            /// <summary>
            /// "_id" and "id" map to two separate Identifier properties, so either key can be read
            /// or written independently.
            /// </summary>
            [JsonProperty(PropertyName = "_id")]
            public Identifier _Id { get; set; }

            [JsonProperty(PropertyName = "id")]
            public Identifier Id { get; set; }

            [JsonProperty(PropertyName = "deviceRegistrationId")]
            public Identifier DeviceRegistrationId { get; set; }

            [JsonProperty(PropertyName = "pushToken")]
            public string PushToken { get; set; }

            [JsonProperty(PropertyName = "language")]
            public string Language { get; set; }

            [JsonProperty(PropertyName = "timezone")]
            public int TimeZone { get; set; }

            [JsonProperty(PropertyName = "platform")]
            public int Platform { get; set; }

            [JsonProperty(PropertyName = "userIdentity")]
            public string UserIdentity { get; set; }

            [JsonProperty(PropertyName = "auth")]
            public string Authentication { get; set; }

            /// <summary>
            /// The JSON key is "p256dh" even though the property is named Password; serialization
            /// follows the attribute, not the C# name.
            /// </summary>
            [JsonProperty(PropertyName = "p256dh")]
            public string Password { get; set; }

            [JsonProperty(PropertyName = "tags")]
            public IList<Tag> Tags { get; set; }
        }

        public class Identifier
        {
            [JsonProperty(PropertyName = "hwid")]
            public string HardwareId { get; set; }

            [JsonProperty(PropertyName = "applicationId")]
            public string ApplicationId { get; set; }

            [JsonProperty(PropertyName = "notificationId")]
            public string NotificationId { get; set; }
        }

        public class Tag
        {
            [JsonProperty(PropertyName = "key")]
            public string Key { get; set; }

            [JsonProperty(PropertyName = "value")]
            public string Value { get; set; }

            [JsonProperty(PropertyName = "type")]
            public string Type { get; set; }
        }

        /// <summary>
        /// Holds the numeric code and message that come back for a request.
        /// </summary>
        public class Response
        {
            [JsonProperty(PropertyName = "code")]
            public int Code { get; set; }

            [JsonProperty(PropertyName = "message")]
            public string Message { get; set; }
        }
    }
}
