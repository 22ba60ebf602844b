/*
 * Defines the view-model for one home page block to be rendered, the small label and banner
 * payloads it can carry, and a factory that builds each kind of block. A caller takes a section's
 * configuration (HomePageItemModel) and its loaded data, then picks the matching factory method.
 * Each method stamps a fixed TemplateName, fills only the fields that template uses and tags the
 * result with the section name it was given. The top-competitions, highlighted, most-played and
 * featured-sport builders also copy the section's AsyncLoad and RefreshTime. Nothing is cached,
 * and each call returns a new object.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using SharedLayer.Models.HomePage.Json;

namespace SharedLayer.Models.HomePage
{
    /// <summary>
    /// Null-valued members are left out when this label is serialized, so a label built with only a
    /// description produces JSON without an image key.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    [System.Serializable]
    public class LabelModel
    {
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "image")]
        public string Image { get; set; }
    }

    /// <summary>
    /// Link and Url are separate keys, and TemplateBanner fills both with the same value.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    [System.Serializable]
    public class BannerModel
    {
        [JsonProperty(PropertyName = "link")]
        public string Link { get; set; }
        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }
        [JsonProperty(PropertyName = "isFirstLogin")]
        public bool IsFirstLogin { get; set; }

    }

    /// <summary>
    /// One renderable block. Which members are set depends on TemplateName, and the rest stay null
    /// or default. Null members are dropped from serialized JSON, but value types such as
    /// RefreshTime and AsyncLoad are still written with their defaults (0 and false).
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    [System.Serializable]
    public class HomePageItemDataModel
    {
        [JsonProperty(PropertyName = "templateName")]
        public string TemplateName { get; set; }
        [JsonProperty(PropertyName = "refreshTime")]
        public int RefreshTime { get; set; }
        [JsonProperty(PropertyName = "asyncLoad")]
        public bool AsyncLoad { get; set; }
        [JsonProperty(PropertyName = "isFirstLoginVisible")]
        public bool IsFirstLoginVisible { get; set; }

        [JsonProperty(PropertyName = "label")]
        public LabelModel Label { get; set; }
        [JsonProperty(PropertyName = "banner")]
        public BannerModel Banner { get; set; }
        [JsonProperty(PropertyName = "action")]
        public HomeActionModel Action { get; set; }
        [JsonProperty(PropertyName = "sports")]
        public List<HomeSportModel> Sports { get; set; }
        [JsonProperty(PropertyName = "manifestazioni")]
        public List<HomeTopManifestazioneModel> Manifestazioni { get; set; }
        [JsonProperty(PropertyName = "shortcuts")]
        public List<HomeShortcutModel> Shortcuts { get; set; }
        [JsonProperty(PropertyName = "avvenimentiDataModels")]
        public List<DataModel> AvvenimentiDataModels { get; set; }
        [JsonProperty(PropertyName = "section")]
        public string Section { get; set; }
        /// <summary>
        /// Default and Empty each build a new empty list on every access, so a caller can add to
        /// the returned list without affecting other callers.
        /// </summary>
        public static List<HomePageItemDataModel> Default => new List<HomePageItemDataModel>();
        public static List<HomePageItemDataModel> Empty => new List<HomePageItemDataModel>();
    }

    public static class HomePageItemDataFactory
    {
        /// <summary>
        /// Placeholder block with only a TemplateName; Section is left null.
        /// </summary>
        public static HomePageItemDataModel CreateTemplateEmpty()
        {
            return new HomePageItemDataModel
            {
                TemplateName = "TemplateItemHomeEmpty"
            };
        }

        /// <summary>
        /// The shortcut list is stored by reference, so later changes to the caller's list show up
        /// in the block.
        /// </summary>
        public static HomePageItemDataModel TemplateShortcuts(HomePageItemModel item, List<HomeShortcutModel> shortcuts, string section)
        {
            return new HomePageItemDataModel
            {
                TemplateName = "TemplateItemHomeShortcuts",
                Shortcuts = shortcuts,
                Section = section
            };
        }

        /// <summary>
        /// The same url goes into both Link and Url of the banner. isFirstLogin is copied to the
        /// banner's IsFirstLogin, not to the block's IsFirstLoginVisible.
        /// </summary>
        public static HomePageItemDataModel TemplateBanner(string url, bool isFirstLogin,string section)
        {
            return new HomePageItemDataModel
            {
                TemplateName = "TemplateItemHomeBanner",
                Banner = new BannerModel { Link = url, Url = url, IsFirstLogin = isFirstLogin },
                Section = section

            };
        }

        /// <summary>
        /// Only the label text is set; the label Image stays null and is omitted from JSON.
        /// </summary>
        public static HomePageItemDataModel TemplateLabel(string title, string section)
        {
            return new HomePageItemDataModel
            {
                TemplateName = "TemplateItemHomeLabel",
                Label = new LabelModel { Description = title },
                Section = section
            };
        }

        /// <summary>
        /// item must not be null, because its AsyncLoad and RefreshTime are read. The same
        /// precondition holds for the InEvidenza, MatchPiuGiocati and SportPrimoPiano builders.
        /// </summary>
        public static HomePageItemDataModel TemplateTopManifestazioni(HomePageItemModel item, List<HomeTopManifestazioneModel> manifestazioni, string section)
        {
            return new HomePageItemDataModel
            {
                TemplateName = "TemplateItemHomeTopManifestazioni",
                AsyncLoad = item.AsyncLoad,
                RefreshTime = item.RefreshTime,
                Manifestazioni = manifestazioni,
                Section = section
            };
        }

        /// <summary>
        /// avvenimentiDataModels is assigned to AvvenimentiDataModels on the result.
        /// </summary>
        public static HomePageItemDataModel TemplateItemInEvidenza(HomePageItemModel item, List<DataModel> avvenimentiDataModels, string section)
        {
            return new HomePageItemDataModel
            {
                TemplateName = "TemplateItemHomeInEvidenza",
                AvvenimentiDataModels = avvenimentiDataModels,
                AsyncLoad = item.AsyncLoad,
                RefreshTime = item.RefreshTime,
                Section = section
            };
        }

        /// <summary>
        /// Builds the same shape as TemplateItemSportPrimoPiano, and the two differ only in the
        /// template string the consumer receives. Like the other list builders, it stores the
        /// sports list by reference.
        /// </summary>
        public static HomePageItemDataModel TemplateItemMatchPiuGiocati(HomePageItemModel item, List<HomeSportModel> sports, string section)
        {
            return new HomePageItemDataModel
            {
                TemplateName = "TemplateItemHomeMatchPiuGiocati",
                AsyncLoad = item.AsyncLoad,
                RefreshTime = item.RefreshTime,
                Sports = sports,
                Section = section
            };
        }

        public static HomePageItemDataModel TemplateItemSportPrimoPiano(HomePageItemModel item , List<HomeSportModel> sports, string section)
        {
            return new HomePageItemDataModel
            {
                TemplateName = "TemplateItemHomeSportPrimoPiano",
                AsyncLoad = item.AsyncLoad,
                RefreshTime = item.RefreshTime,
                Sports = sports,
                Section = section
            };
        }

        /// <summary>
        /// Produces only the template name and section, with no data list attached to this block.
        /// </summary>
        public static HomePageItemDataModel TemplateItemIppicaInPartenza(HomePageItemModel item, string section)
        {
            return new HomePageItemDataModel
            {
                TemplateName = "TemplateItemHomeIppicaInPartenza",
                Section = section
            };
        }

		/// <summary>
		/// Wraps a single HomeActionModel. Passing null gives a block whose action key is omitted
		/// when serialized.
		/// </summary>
		public static HomePageItemDataModel TemplateNavigationLink(HomeActionModel action, string section)
		{
			return new HomePageItemDataModel
			{
				TemplateName = "TemplateItemHomeNavigationLink",
				Action = action,
                Section = section
            };
		}
    }
}
