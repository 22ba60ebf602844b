/*
 * Describes the JSON exchanged to launch a game. The request's jsondata holds the player, game and
 * platform details plus front-end and IP info. The response carries a status, a description and a
 * nested block that says how to open the provider's game. All classes drop null properties when
 * serialized, but int fields such as cod_piattaforma and stato are always written, defaulting to
 * 0. The extension methods in GameLancioGiochiV1Extensions read only the nested response block.
 */
using System;
using Newtonsoft.Json;

namespace SharedLayer.ApiGAD
{
    public class Game
    {
        public class LancioGiochi
        {
            public class V1
            {
                [Serializable]
                [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
                public class Request
                {
                    /// <summary>
                    /// The whole payload sits under jsondata; leaving it null serializes the
                    /// request as an empty object.
                    /// </summary>
                    [JsonProperty(PropertyName = "jsondata")]
                    public Jsondata jsondata { get; set; }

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
                    }

                    [Serializable]
                    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
                    public class Data
                    {
                        [JsonProperty(PropertyName = "username")]
                        public string username { get; set; }

                        [JsonProperty(PropertyName = "carta")]
                        public string carta { get; set; }

                        [JsonProperty(PropertyName = "game_code_name")]
                        public string game_code_name { get; set; }

                        /// <summary>
                        /// (cod_app_piattaforma_utente) Web='3'; Desktop='4'; Mobile Touch='5'
                        /// </summary>
                        [JsonProperty(PropertyName = "cod_piattaforma")]
                        public int cod_piattaforma { get; set; }

                        /// <summary>
                        /// Both return addresses are plain strings passed through unchanged and
                        /// omitted when null.
                        /// </summary>
                        [JsonProperty(PropertyName = "depositUrl")]
                        public string depositUrl { get; set; }

                        [JsonProperty(PropertyName = "lobbyUrl")]
                        public string lobbyUrl { get; set; }

                        [JsonProperty(PropertyName = "playMode")]
                        public string playMode { get; set; }

                        [JsonProperty(PropertyName = "language")]
                        public string language { get; set; }

                        /// <summary>
                        /// 1 = Real
                        /// 2 = Virtual
                        /// </summary>
                        [JsonProperty(PropertyName = "modalita")]
                        public string modalita { get; set; }

                        /// <summary>
                        /// pwa_norlerex variabile da prelevare su configWL
                        /// </summary>
                        [JsonProperty(PropertyName = "game_partner_id")]
                        public string game_partner_id { get; set; }
                    }
                }
                /// <summary>
                /// Outer envelope with status and description; the launch details themselves are
                /// nested in the response property.
                /// </summary>
                [Serializable]
                [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
                public class Response
                {
                    /// <summary>
                    /// 1024 = OK
                    /// </summary>
                    [JsonProperty(PropertyName = "stato")]
                    public int stato { get; set; }

                    [JsonProperty(PropertyName = "descrizione")]
                    public string descrizione { get; set; }

                    /// <summary>
                    /// Every extension method goes through this block and returns false or null
                    /// when it is missing.
                    /// </summary>
                    [JsonProperty(PropertyName = "response")]
                    public ResponseData response { get; set; }

                    [Serializable]
                    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
                    public class ResponseData
                    {
                        /// <summary>
                        /// String outcome code; IsPerformed treats "1024" as success, the same
                        /// value the stato summary gives for the outer status.
                        /// </summary>
                        [JsonProperty(PropertyName = "esito")]
                        public string esito { get; set; }

                        [JsonProperty(PropertyName = "descrizione")]
                        public string descrizione { get; set; }

                        [JsonProperty(PropertyName = "url_fornitore")]
                        public string url_fornitore { get; set; }

                        [JsonProperty(PropertyName = "url_parametrizzato")]
                        public string url_parametrizzato { get; set; }

                        /// <summary>
                        /// Array of Parametri entries; it stays null when the reply has none, so
                        /// code iterating it must check first.
                        /// </summary>
                        [JsonProperty(PropertyName = "parametri")]
                        public Parametri[] parametri { get; set; }

                        /// <summary>
                        /// Compared case-insensitively against get and post by IsGetMethod and
                        /// IsPostMethod; any other value makes both return false.
                        /// </summary>
                        [JsonProperty(PropertyName = "metodo")]
                        public string metodo { get; set; }

                        /// <summary>
                        /// Kept as raw text; no date parsing happens here.
                        /// </summary>
                        [JsonProperty(PropertyName = "dataorarisposta")]
                        public string dataorarisposta { get; set; }
                    }

                    [Serializable]
                    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
                    public class Parametri
                    {
                        /// <summary>
                        /// Each entry is a name, value and type, all kept as strings.
                        /// </summary>
                        [JsonProperty(PropertyName = "chiave")]
                        public string chiave { get; set; }

                        [JsonProperty(PropertyName = "valore")]
                        public string valore { get; set; }

                        [JsonProperty(PropertyName = "tipo")]
                        public string tipo { get; set; }
                    }
                }
            }
        }
    }
}
