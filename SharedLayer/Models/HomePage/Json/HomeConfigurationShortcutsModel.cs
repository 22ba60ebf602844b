/*
 * Maps a shortcuts configuration document: a typed root holding an array of items, each with its
 * own array of buttons. The nested classes are plain serializable holders whose property names
 * match the JSON keys exactly, and their null members are omitted when they are written back.
 */
using Newtonsoft.Json;

namespace SharedLayer.Models.HomePage.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    [System.Serializable]
    public class HomeConfigurationShortcutsModel
    {
        [JsonProperty(PropertyName = "_type")]
        public string _type { get; set; }

        /// <summary>
        /// Stays null when the key is absent, so code that iterates it needs a null check.
        /// </summary>
        [JsonProperty(PropertyName = "items")]
        public Item[] items { get; set; }

        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        [System.Serializable]
        public class Item
        {
            [JsonProperty(PropertyName = "idd")]
            public int idd { get; set; }

            [JsonProperty(PropertyName = "idfn")]
            public string idfn { get; set; }

            [JsonProperty(PropertyName = "lfn")]
            public string lfn { get; set; }

            [JsonProperty(PropertyName = "idg")]
            public int idg { get; set; }

            [JsonProperty(PropertyName = "lfg")]
            public string lfg { get; set; }

            [JsonProperty(PropertyName = "order")]
            public int order { get; set; }

            /// <summary>
            /// Each Item owns its own button array, which is null when the key is absent.
            /// </summary>
            [JsonProperty(PropertyName = "buttons")]
            public Button[] buttons { get; set; }
        }

        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        [System.Serializable]
        public class Button
        {
            [JsonProperty(PropertyName = "id")]
            public string id { get; set; }

            [JsonProperty(PropertyName = "lfm")]
            public string lfm { get; set; }

            [JsonProperty(PropertyName = "image")]
            public string image { get; set; }

            [JsonProperty(PropertyName = "dataType")]
            public string dataType { get; set; }

            [JsonProperty(PropertyName = "subtype")]
            public string subtype { get; set; }

            [JsonProperty(PropertyName = "type")]
            public string type { get; set; }

            [JsonProperty(PropertyName = "value")]
            public string value { get; set; }

            [JsonProperty(PropertyName = "idsc")]
            public string idsc { get; set; }

            /// <summary>
            /// Uses the same JSON key idg as Item.idg, but it is a string here and an int on Item,
            /// so the two values need a conversion before they can be compared.
            /// </summary>
            [JsonProperty(PropertyName = "idg")]
            public string idg { get; set; }

        }
    }
}
