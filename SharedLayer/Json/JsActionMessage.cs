/*
 * Message model read from JSON, plus a string extension that parses JSON into it without throwing.
 */
using Newtonsoft.Json;
using System;

namespace SharedLayer.Json
{
    public class JsActionMessage
    {
        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// Date is not nullable, so if "date" is missing from the JSON it stays at
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("date")]
        public DateTime Date { get; set; }

        [JsonProperty("action")]
        public string Action { get; set; }

        [JsonProperty("backUrl")]
        public string BackUrl { get; set; }
    }

    public static class StringExtensions
    {
        /// <summary>
        /// Any exception is swallowed, including from null input or malformed JSON, so callers see
        /// null instead of an error and cannot tell why parsing failed.
        /// </summary>
        public static JsActionMessage AsJsActionMessage(this string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<JsActionMessage>(json);
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
