/*
 * Holds the home page layout configuration: a described, versioned list of section entries, each
 * naming a section and giving its title, type, loading behaviour and an optional action.
 * HomePageModel exposes one lookup property per known section name, each a linear search over
 * items. Its Default property builds a complete layout in code. The same file defines the action
 * payload used by sections, shortcuts and top competitions, and the shortcut and top-competition
 * entries shown inside those sections. The only behaviour here is the section lookups, the Default
 * layout and one computed image name.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedLayer.Models.HomePage
{

    /// <summary>
    /// Root of the layout document; null members are skipped when it is serialized.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    [System.Serializable]
    public sealed class HomePageModel
    {
        [JsonProperty(PropertyName = "description")]
        public string description { get; set; }
        [JsonProperty(PropertyName = "version")]
        public string version { get; set; }
        [JsonProperty(PropertyName = "lastUpdate")]
        public string lastUpdate { get; set; }
        /// <summary>
        /// Must be set before any lookup property below is read, because each one calls Find on it
        /// and a null list throws a NullReferenceException.
        /// </summary>
        [JsonProperty(PropertyName = "items")]
        public List<HomePageItemModel> items { get; set; }

		/// <summary>
		/// JsonIgnore keeps these computed lookups out of the serialized document. Each uses
		/// List.Find, which returns the first entry whose SectionName matches exactly
		/// (case-sensitive), or null when none does. A duplicate name later in the list can't be
		/// reached here, and callers must check for null.
		/// </summary>
		[JsonIgnore]
		public HomePageItemModel Shortcuts => items.Find(x => x.SectionName == "shortcuts");
		
		/// <summary>
		/// Matches only the SectionName "banner". The promo entry also has SectionType "banner" but
		/// a different name, so it is reached through NovitaEPromo instead.
		/// </summary>
		[JsonIgnore]
		public HomePageItemModel Banner => items.Find(x => x.SectionName == "banner");
		
		[JsonIgnore]
		public HomePageItemModel TopManifestazioni => items.Find(x => x.SectionName == "top_manifestazioni");
		
		[JsonIgnore]
		public HomePageItemModel InEvidenza => items.Find(x => x.SectionName == "in_evidenza");
		
		[JsonIgnore]
		public HomePageItemModel MatchPiuGiocati => items.Find(x => x.SectionName == "piu_giocati");
		
		[JsonIgnore]
		public HomePageItemModel SportInPrimoPiano => items.Find(x => x.SectionName == "sport_in_primo_piano");

        [JsonIgnore]
        public HomePageItemModel IppicaInPartenza => items.Find(x => x.SectionName == "ippica_in_partenza");

        [JsonIgnore]
        public HomePageItemModel NovitaEPromo => items.Find(x => x.SectionName == "banner_novita_promo");


        /// <summary>
        /// Builds a new layout on every read, so callers can change the result without affecting
        /// later defaults. It lists eight sections. top_manifestazioni, in_evidenza and piu_giocati
        /// load asynchronously with RefreshTime 300, while the others use AsyncLoad false and
        /// RefreshTime 0. sport_in_primo_piano and ippica_in_partenza are inactive and carry a
        /// function action whose Argument names its target. Both banner entries share one link, and
        /// only the promo one is flagged IsFirstLogin.
        /// </summary>
        public static HomePageModel Default
        {
            get
            {
                var hpm = new HomePageModel
                {
                    description = "-- home page default --",
                    version = "13.7.0",
                    lastUpdate = "",
                    items = new List<HomePageItemModel>
                    {
                        new HomePageItemModel{ SectionName = "shortcuts", SectionType = "shortcuts", AsyncLoad = false, RefreshTime = 0, Active = true},
                        new HomePageItemModel{ SectionName = "banner", SectionType = "banner", AsyncLoad = false, RefreshTime = 0, Active = true, Link = "https://services.norlerex.it/extpage/banner_app/?fonte=app-sport&mode=html5&cookieset=0"},
						new HomePageItemModel{ SectionName = "top_manifestazioni", SectionTitle = "TOP MANIFESTAZIONI", SectionType = "top_manifestazioni", AsyncLoad = true, RefreshTime = 300, Active = true},
                        new HomePageItemModel{ SectionName = "in_evidenza", SectionTitle = "IN EVIDENZA", SectionType = "in_evidenza", AsyncLoad = true, RefreshTime = 300, Active = true},
                        new HomePageItemModel{ SectionName = "piu_giocati", SectionTitle = "MATCH PIÙ GIOCATI", SectionType = "piu_giocati", AsyncLoad = true, RefreshTime = 300, Active = true},
                        new HomePageItemModel{ SectionName = "sport_in_primo_piano", SectionTitle = "SPORT IN PRIMO PIANO", SectionType = "sport_in_primo_piano", AsyncLoad = false, RefreshTime = 0, Active = false,
						                       Action = new HomeActionModel
                                               {
                                                   Text = "Scopri tutti gli sport", Type = "function", Argument = "sport"
                                               }
                        },
                        new HomePageItemModel
                        {
                            SectionName = "ippica_in_partenza",
                            SectionTitle = "IPPICA IN PARTRNZA",
                            SectionType = "ippica_in_partenza",
                            AsyncLoad = false,
                            RefreshTime = 0,
                            Active = false,
                            Action = new HomeActionModel {
                                Text = "Scopri tutte le corse", Type  ="function", Argument = "ippica"
                            }
                        },
                        new HomePageItemModel { SectionName = "banner_novita_promo", SectionTitle ="Novità e Promo", SectionType = "banner", AsyncLoad = false, RefreshTime = 0, Active = true, Link = "https://services.norlerex.it/extpage/banner_app/?fonte=app-sport&mode=html5&cookieset=0", IsFirstLogin = true}
                    }
                };

                return hpm;
            }
        }
        
        
    }

    /// <summary>
    /// Configuration of one home section. HomePageModel matches it by SectionName, and the
    /// HomePageItemDataFactory builders read AsyncLoad and RefreshTime from it.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    [System.Serializable]
    public sealed class HomePageItemModel
    {
        [JsonProperty(PropertyName = "sectionName")]
        public string SectionName { get; set; }

        [JsonProperty(PropertyName = "sectionTitle")]
        public string SectionTitle { get; set; }

        [JsonProperty(PropertyName = "sectionImage")]
        public string SectionImage { get; set; }

        [JsonProperty(PropertyName = "sectionType")]
        public string SectionType { get; set; }

        /// <summary>
        /// Paired with RefreshTime: the Default layout sets RefreshTime 300 only on entries with
        /// AsyncLoad true, and 0 everywhere else.
        /// </summary>
        [JsonProperty(PropertyName = "asyncLoad")]
        public bool AsyncLoad { get; set; }

        [JsonProperty(PropertyName = "refreshTime")]
        public int RefreshTime { get; set; }

        [JsonProperty(PropertyName = "platform")]
        public string Platform { get; set; }

        [JsonProperty(PropertyName = "link")]
        public string Link { get; set; }
        
        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }
        
        [JsonProperty(PropertyName = "isFirstLogin")]
        public bool IsFirstLogin { get; set; }

        [JsonProperty(PropertyName = "action")]
        public HomeActionModel Action { get; set; }

        /// <summary>
        /// The initializer runs before deserialization fills properties, so a JSON entry without an
        /// active key stays active, and only an explicit false disables it.
        /// </summary>
        [JsonProperty(PropertyName = "active")]
        public bool Active { get; set; } = true;
    }

    /// <summary>
    /// Describes what a tap does. Type and Argument are plain strings; the Default layout uses Type
    /// "function" with an Argument such as "sport" or "ippica".
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    [System.Serializable]
    public sealed class HomeActionModel
    {
        [JsonProperty(PropertyName = "text")]
        public string Text { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "argument")]
        public string Argument { get; set; }

        [JsonProperty(PropertyName = "link")] 
        public string Link { get; set; }
		
		[JsonProperty(PropertyName = "browser")] 
		public string Browser { get; set; }
		
		[JsonProperty(PropertyName = "forceLogin")]
		public bool ForceLogin { get; set; }
    }

    /// <summary>
    /// Has no JsonObject attribute, so unlike the other models here its null members are written to
    /// JSON as nulls.
    /// </summary>
    public class HomeShortcutModel
    {
        [JsonProperty(PropertyName = "cod_disciplina")]
        public int CodiceDisciplina { get; set; }

        [JsonProperty(PropertyName = "des_sport")]
        public string Sport { get; set; }

        [JsonProperty(PropertyName = "cod_manif")]
        public int Codice { get; set; }

        [JsonProperty(PropertyName = "des_manif")]
        public string Descrizione { get; set; }

        [JsonProperty(PropertyName = "group_id")]
        public int CodiceGruppoManifestazione { get; set; }

        [JsonProperty(PropertyName = "desc_group")]
        public string DescrizioneGruppoManifestazione { get; set; }

        [JsonProperty(PropertyName = "tipo")]
        public string Tipo { get; set; }

        [JsonProperty(PropertyName = "action")]
        public HomeActionModel Action { get; set; }

        [JsonProperty(PropertyName = "image")]
        public string Image { get; set; }

        [JsonProperty(PropertyName = "position")]
        public string Position { get; set; }

        [JsonProperty(PropertyName = "filtroPrimoPiano")]
        public FiltroPrimoPianoModel FiltroPrimoPiano { get; set; }

        [JsonProperty(PropertyName = "filtroReale")]
        public FiltroRealeModel FiltroReale { get; set; }

        /// <summary>
        /// Computed from CodiceDisciplina, so 1 gives "sports_1_white.png". It has no JsonIgnore,
        /// so it is also written out under its C# name when the object is serialized.
        /// </summary>
        public string ImageDisciplina => $"sports_{CodiceDisciplina}_white.png";

        /// <summary>
        /// Has no JsonProperty, so it binds to a key named Tab. It is a string here, whereas
        /// HomeTopManifestazioneModel.Tab is an int.
        /// </summary>
        public string Tab { get; set; }
    }

    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    [System.Serializable]
    public class HomeTopManifestazioneModel
    {
        [JsonProperty(PropertyName = "cod_disciplina")]
        public int CodiceDisciplina { get; set; }

        [JsonProperty(PropertyName = "des_sport")]
        public string Disciplina { get; set; }

        [JsonProperty(PropertyName = "cod_manif")]
        public int Codice { get; set; }

        [JsonProperty(PropertyName = "des_manif")]
        public string Descrizione { get; set; }

        [JsonProperty(PropertyName = "group_id")]
        public int CodiceGruppoManifestazione { get; set; }

        [JsonProperty(PropertyName = "des_group")]
        public string DescrizioneGruppoManifestazione { get; set; }

        [JsonProperty(PropertyName = "image_group")]
        public string ImageGruppoManifestazione { get; set; }

        [JsonProperty(PropertyName = "action")]
        public HomeActionModel Action { get; set; }

        /// <summary>
        /// Defaults to 1 when the JSON has no tab key, because the initializer runs before the
        /// serializer sets values.
        /// </summary>
        [JsonProperty(PropertyName = "tab")]
        public int Tab { get; set; } = 1;
    }
}
