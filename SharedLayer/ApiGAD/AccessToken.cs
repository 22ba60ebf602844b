/*
 * Models the JSON bodies for getting an access token, either by password grant or by exchanging a
 * refresh token, and the token reply each returns. Both request types derive from RequestBase, and
 * each constructor fixes grant_type there. Callers fill in only the client credentials and the
 * fields specific to that grant. Null properties are left out when serialized, so unset optional
 * parts such as jsondata disappear from the body.
 */
using System;
using Newtonsoft.Json;

namespace SharedLayer.ApiGAD
{
    public class AccessToken
    {
        #region BASE
        /// <summary>
        /// Fields shared by both grant requests. grant_type has a protected setter, so only a
        /// derived constructor chooses it and outside code cannot assign it directly.
        /// </summary>
        public abstract class RequestBase
        {
            [JsonProperty(PropertyName = "grant_type")]
            public string grant_type { get; protected set; }

            [JsonProperty(PropertyName = "client_id")]
            public string client_id { get; set; }

            [JsonProperty(PropertyName = "client_secret")]
            public string client_secret { get; set; }
        }
        #endregion

        public class Password
        {
            /// <summary>
            /// Chiamata WSAppStrip "Account.Login"
            /// 
            /// Parametri personalizzabili
            /// 
            /// tipo_frontend
            /// ip_address_user
            /// clienttype
            /// modalita_accesso
            /// 
            /// </summary>
            [Serializable]
            [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
            public class Request : RequestBase
            {
                [JsonProperty(PropertyName = "username")]
                public string username { get; set; }

                [JsonProperty(PropertyName = "password")]
                public string password { get; set; }

                [JsonProperty(PropertyName = "scope")]
                public string scope { get; set; }

                /// <summary>
                /// Optional nested block carrying front-end details; when left null it is omitted
                /// from the serialized body entirely.
                /// </summary>
                [JsonProperty(PropertyName = "jsondata")]
                public Jsondata jsondata { get; set; }

                public Request()
                {
                    // Fixed at construction, so every new instance serializes as a password grant
                    // even if the caller sets nothing else.
                    grant_type = "password";
                }

                [Serializable]
                [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
                public class Jsondata
                {
                    [JsonProperty(PropertyName = "data")]
                    public Data data { get; set; }

                    [JsonProperty(PropertyName = "tipo_frontend")]
                    public string tipo_frontend { get; set; }

                    [JsonProperty(PropertyName = "ip_address_user")]
                    public string ip_address_user { get; set; }

                    [JsonProperty(PropertyName = "language")]
                    public string language { get; set; }
                }

                [Serializable]
                [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
                public class Data
                {
                    [JsonProperty(PropertyName = "modalita_accesso")]
                    public string modalita_accesso { get; set; }

                    [JsonProperty(PropertyName = "clienttype")]
                    public string clienttype { get; set; }
                }
            }

            [Serializable]
            [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
            public class Response
            {
                [JsonProperty(PropertyName = "token_type")]
                public string token_type { get; set; }

                /// <summary>
                /// Parsed as an int; if the reply omits it, the value stays 0.
                /// </summary>
                [JsonProperty(PropertyName = "expires_in")]
                public int expires_in { get; set; }

                [JsonProperty(PropertyName = "access_token")]
                public string access_token { get; set; }

                /// <summary>
                /// Has the same JSON name as the field RefreshToken.Request sends, so this value
                /// can be passed straight into a later refresh request.
                /// </summary>
                [JsonProperty(PropertyName = "refresh_token")]
                public string refresh_token { get; set; }
            }
        }

        /// <summary>
        /// Second grant: sends a previously issued refresh token. Its Response has the same four
        /// fields as Password.Response but is a separate type.
        /// </summary>
        public class RefreshToken
        {
            [Serializable]
            [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
            public class Request : RequestBase
            {
                [JsonProperty(PropertyName = "scope")]
                public string scope { get; set; }

                [JsonProperty(PropertyName = "refresh_token")]
                public string refresh_token { get; set; }

                public Request()
                {
                    // Set in the constructor like the password grant, so every new instance
                    // carries this grant type without the caller setting it.
                    grant_type = "refresh_token";
                }
            }

            [Serializable]
            [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
            public class Response
            {
                [JsonProperty(PropertyName = "token_type")]
                public string token_type { get; set; }

                [JsonProperty(PropertyName = "expires_in")]
                public int expires_in { get; set; }

                [JsonProperty(PropertyName = "access_token")]
                public string access_token { get; set; }

                [JsonProperty(PropertyName = "refresh_token")]
                public string refresh_token { get; set; }
            }
        }
    }
}
