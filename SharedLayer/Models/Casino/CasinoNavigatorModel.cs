/*
 * Serializable JSON models for a casino navigator: a root with a count, an item array, a banner
 * flag and a banner whose link is split into per-platform URL strings. Each item keeps the raw
 * strings from the feed and derives badge, link and page decisions from them through read-only
 * properties. Null-valued properties are left out when serializing, and the public read-only
 * properties are written too, under their own names.
 */
using System;
using Newtonsoft.Json;

namespace SharedLayer.Models.Casino
{
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class CasinoNavigatorModel
    {
        /// <summary>
        /// The root count has no initializer, so it reads 0 when the key is absent, unlike the item
        /// count below.
        /// </summary>
        [JsonProperty(PropertyName = "count")]
        public int Count { get; set; }

        [JsonProperty(PropertyName = "items")]
        public CasinoNavigatorItemModel[] Items { get; set; }

        [JsonProperty(PropertyName = "bannerVisible")]
        public bool CasinoBannerVisible { get; set; }
        
        [JsonProperty(PropertyName = "banner")]
        public CasinoBannerModel CasinoBanner { get; set; }

    }

    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class CasinoBannerModel
    {
        [JsonProperty(PropertyName = "text")]
        public string Text { get; set; }

        [JsonProperty(PropertyName = "imageUrl")]
        public string ImageUrl { get; set; }

        [JsonProperty(PropertyName = "url")]
        public CasinoBannerUrlModel Url { get; set; }

        [JsonProperty(PropertyName = "line1")]
        public string Line1 { get; set; }

        [JsonProperty(PropertyName = "line2")]
        public string Line2 { get; set; }
    }

    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class CasinoBannerUrlModel
    {
        [JsonProperty(PropertyName = "iOS")]
        public string iOS { get; set; }

        [JsonProperty(PropertyName = "android")]
        public string Android { get; set; }

        [JsonProperty(PropertyName = "huawei")]
        public string Huawei { get; set; }
    }

    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class CasinoNavigatorItemModel
    {
        [JsonProperty(PropertyName = "category")]
        public string Category { get; set; }

        [JsonProperty(PropertyName = "attivo")]
        public string Attivo { get; set; }

        [JsonProperty(PropertyName = "link")]
        public string Link { get; set; }

        [JsonProperty(PropertyName = "visible")]
        public bool Visibile { get; set; }

        /// <summary>
        /// Starts at -1, so an item whose JSON has no "count" key can be told apart from one that
        /// sent a real 0.
        /// </summary>
        [JsonProperty(PropertyName = "count")]
        public int Count { get; set; } = -1;

        [JsonProperty(PropertyName = "page")]
        public string Page { get; set; }

        [JsonProperty(PropertyName = "token")]
        public string Token { get; set; }

        /// <summary>
        /// Exact, case-sensitive match: "active" gives true, while "Active", null or any other
        /// value gives false.
        /// </summary>
        public bool IsBadgeVisibile
        {
            get { return Attivo == "active"; }
        }

        public bool IsExternalLink
        {
            get
            {
                // Blank links and the literal "0" count as not external before any URI parsing
                // happens.
                if (string.IsNullOrWhiteSpace(Link)) return false;
                if (Link == "0") return false;
                return Uri.TryCreate(Link, UriKind.Absolute, out Uri uri) && !uri.IsFile;
            }
        }

        public string GetPage
        {
            get
            {
                // Falls back to the category in lower case (current culture) when Page is blank,
                // so Page null with Category "Slot" gives "slot", and a null Category gives null.
                if (string.IsNullOrWhiteSpace(Page)) return Category?.ToLower();
                else return Page;
            }
        }

        public bool IsPage
        {
            // True exactly when GetPage returns Page itself rather than the category fallback.
            get { return !string.IsNullOrWhiteSpace(Page); }
        }

        public bool IsHomePage
        {
            // Compares only Page, so Page null with Category "Home" makes GetPage "home" while
            // this stays false.
            get { return Page == "home"; }
        }
    }
}
