/*
 * JSON models for a hamburger menu in two shapes: HamburgerMenuModel is the feed as read, with
 * metadata and a tree of MenuItemModel entries that each carry an ActionModel, an optional
 * PageModel and an optional SubMenu. HamburgerMenuItemDataModel is the display shape built from
 * it, and its static template properties give a fresh starting object whose TemplateName picks the
 * view. LabelModel, PageModel and ActionModel are used by both shapes. Default builds a complete
 * built-in menu tree on each access. Null properties are omitted when serializing, while bool
 * properties are always written.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedLayer.Models.HamburgerMenu
{
    #region HamburgerMenuItemDataModel

    /// <summary>
    /// Display item produced by the conversion extensions; reference members stay null unless the
    /// builder for that item type sets them.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class HamburgerMenuItemDataModel
    {
        /// <summary>
        /// Holds one of the template names below, plus the "Highlighted" suffix when the source
        /// item had InEvidenza set.
        /// </summary>
        [JsonProperty("templateName")]
        public string TemplateName { get; set; }

        /// <summary>
        /// Copied from the source Categoria, which defaults to an empty string rather than null.
        /// </summary>
        [JsonProperty("category")]
        public string Category { get; set; }

        [JsonProperty("label")]
        public LabelModel Label { get; set; }

        /// <summary>
        /// Copied from VisibileSeFirstLogin; as a bool it is always serialized, false included.
        /// </summary>
        [JsonProperty("isFirstLogin")]
        public bool IsFirstLogin { get; set; }

        /// <summary>
        /// Copied from VisibileLoggato.
        /// </summary>
        [JsonProperty("isLoggedIn")]
        public bool IsLoggedIn { get; set; }

        /// <summary>
        /// Copied from VisibileSloggato.
        /// </summary>
        [JsonProperty("isNotLoggedIn")]
        public bool IsNotLoggedIn { get; set; }

        /// <summary>
        /// Copied from InEvidenza, the same flag that adds the template name suffix.
        /// </summary>
        [JsonProperty("isHighlighted")]
        public bool IsHighlighted { get; set; }

        [JsonProperty("hasSeparator")]
        public bool HasSeparator { get; set; }

        /// <summary>
        /// For expanders this is a new ActionModel holding only the type; for function, casino,
        /// page and web items it is the source instance itself.
        /// </summary>
        [JsonProperty("action")]
        public ActionModel Action { get; set; }

        /// <summary>
        /// Set only for page-type items.
        /// </summary>
        [JsonProperty("page")]
        public PageModel Page { get; set; }

        /// <summary>
        /// A list only on expanders, where it holds the converted active children; null, and so
        /// omitted, on every other type.
        /// </summary>
        [JsonProperty("subMenuItems")]
        public List<HamburgerMenuItemDataModel> SubMenuItems { get; set; }

        /// <summary>
        /// Each template getter returns a new object, so builders can mutate it; a shared cached
        /// instance would carry one item's labels and flags into the next.
        /// </summary>
        [JsonIgnore]
        public static HamburgerMenuItemDataModel TemplateEmpty { get { return new HamburgerMenuItemDataModel() { TemplateName = "TemplateMenuItemEmpty" }; } }
        [JsonIgnore]
        public static HamburgerMenuItemDataModel TemplateSeparator { get { return new HamburgerMenuItemDataModel() { TemplateName = "TemplateMenuItemSeparator" }; } }
        [JsonIgnore]
        public static HamburgerMenuItemDataModel TemplateLabel { get { return new HamburgerMenuItemDataModel() { TemplateName = "TemplateMenuItemLabel" }; } }
        [JsonIgnore]
        public static HamburgerMenuItemDataModel TemplateExpander { get { return new HamburgerMenuItemDataModel() { TemplateName = "TemplateMenuItemExpander" }; } }
        /// <summary>
        /// The web, page, function and casino templates share the name "TemplateMenuItem", so the
        /// views tell them apart by Action and Page, not by TemplateName.
        /// </summary>
        [JsonIgnore]
        public static HamburgerMenuItemDataModel TemplateWeb { get { return new HamburgerMenuItemDataModel() { TemplateName = "TemplateMenuItem" }; } }
        [JsonIgnore]
        public static HamburgerMenuItemDataModel TemplatePage { get { return new HamburgerMenuItemDataModel() { TemplateName = "TemplateMenuItem" }; } }
        [JsonIgnore]
        public static HamburgerMenuItemDataModel TemplateFunction { get { return new HamburgerMenuItemDataModel() { TemplateName = "TemplateMenuItem" }; } }
        [JsonIgnore]
        public static HamburgerMenuItemDataModel TemplateCasino { get { return new HamburgerMenuItemDataModel() { TemplateName = "TemplateMenuItem" }; } }
    }

    #endregion

    #region HamburgerMenuModel

    /// <summary>
    /// Root of the menu feed; the lower-case property names mirror the JSON keys.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public sealed class HamburgerMenuModel
    {
        #region json properties

        [JsonProperty("description")]
        public string description { get; set; }

        [JsonProperty("version")]
        public string version { get;set; }

        /// <summary>
        /// Free-form string; Default fills it with local time in "yyyyMMddTHHmmss" form, so
        /// 14:05:09 ends in "T140509".
        /// </summary>
        [JsonProperty("lastUpdate")]
        public string lastUpdate { get; set; }

        /// <summary>
        /// Top-level entries in display order; nesting comes through each entry's SubMenu.
        /// </summary>
        [JsonProperty("menu_items")]
        public List<MenuItemModel> menu_items { get; set;}

        #endregion

        #region Default

        /// <summary>
        /// Builds a new tree on every access, so callers can change the result without affecting
        /// later reads.
        /// </summary>
        [JsonIgnore]
        public static HamburgerMenuModel Default 
        {
            get {
                // Image shared by the highlighted top-level web entry.
                string atm = "https://cdn.example/css/icon_eventi_appsport.png";
                
                // Entries that set only Menu, Attivo and Action, such as the label and expander
                // headers, keep the initializer defaults, so their VisibileLoggato and
                // VisibileSloggato are true and VisibileSeFirstLogin is false. The page entries
                // attach a PageModel whose own Action is a "function" with Argument "close".
                return new HamburgerMenuModel()
                {
                    description = "-- humburger menu default --",
                    version = "13.7.0",
                    lastUpdate = DateTime.Now.ToString("yyyyMMddTHHmmss") ?? "",
                    menu_items = new List<MenuItemModel>() {

                        new MenuItemModel { Menu = "NORLEREX", Attivo = true, Action = new ActionModel { Type = "label" } },

                        new MenuItemModel { Menu = "Speciale Mondiali", MenuImage = atm, Attivo = true, VisibileLoggato = true, VisibileSloggato = true, InEvidenza = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                        new MenuItemModel { Menu = "Registrati", Attivo = true, VisibileLoggato = false, VisibileSloggato = true, ColoreInRisalto = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },

                        new MenuItemModel { Menu = "In agenzia", Attivo = true, Action = new ActionModel { Type = "expander" },
                            SubMenu = new List<MenuItemModel> {
                                new MenuItemModel { Menu = "Attiva conto", Attivo = true, VisibileLoggato = false, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", ForceLogin = false } },
                                new MenuItemModel { Menu = "Prenotazioni", Attivo = true, VisibileLoggato = false, VisibileSloggato = true, Action = new ActionModel { Type = "function", Argument = "prenotazioni", ForceLogin = false } },
                                new MenuItemModel { Menu = "Verifica biglietto", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "function", Argument = "verifica_ticket", ForceLogin = true } },
                                new MenuItemModel { Menu = "Trova punto vendita", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                            }
                        },

                        new MenuItemModel { Menu = "Promozioni e Novit\u00E0", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Browser = "browser", Link = "https://www.google.it" } },
                        new MenuItemModel { Menu = "Programma SNAIpi\u00F9", Attivo = true, Action = new ActionModel { Type = "expander" },
                            SubMenu = new List<MenuItemModel> {
                                new MenuItemModel { Menu = "Come funziona", Attivo = true, VisibileLoggato = false, VisibileSloggato = true, Action = new ActionModel { Type = "page", Argument = "TemplateImageTitleTextActionPage" }, Page = new PageModel { titolo = "Titolo", Html = true, Text = "<b>prova</b>", Action = new ActionModel { Type = "function", Text = "Chiudi", Argument = "close" } } },
                                new MenuItemModel { Menu = "My SNAIpi\u00F9", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                            }
                        },

                        new MenuItemModel { Menu = "Altri Giochi e App NORLEREX", Attivo = true, Action = new ActionModel { Type = "expander" },
                            SubMenu = new List<MenuItemModel> {
                                new MenuItemModel { Menu = "Pocker", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                                new MenuItemModel { Menu = "Altri giochi di carte", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                                new MenuItemModel { Menu = "Casino e Slot", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "function", Argument = "casino" } },
                                new MenuItemModel { Menu = "Bingo", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                                new MenuItemModel { Menu = "Lotterie", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                            }
                        },

                        new MenuItemModel { Menu = "Totocalcio", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview", ForceLogin = true } },
                        new MenuItemModel { Menu = "Playmaker", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "page", Argument = "TemplateImageTitleTextActionPage" }, Page = new PageModel { titolo = "Playmaker", Text = "prova", Html = true, UrlImage = "", Action = new ActionModel { Type = "function", Text = "Chiudi", Argument = "close" } } },
                        new MenuItemModel { Menu = "Fantafan", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "page", Argument = "TemplateImageTitleTextActionPage" }, Page = new PageModel { titolo = "Fantafan", Text = "prova", Html = true, UrlImage = "", Action = new ActionModel { Type = "function", Text = "Chiudi", Argument = "close" } } },

                        new MenuItemModel { Menu = "NORLEREXFan", Attivo = true, Action = new ActionModel { Type = "expander" }, 
                            SubMenu = new List<MenuItemModel> {
                                new MenuItemModel { Menu = "Come funziona", Attivo = true, VisibileLoggato = false, VisibileSloggato = true, Action = new ActionModel { Type = "page", Argument = "TemplateImageTitleTextActionPage" }, Page = new PageModel { titolo = "Come funziona", Text = "prova", Html = true, UrlImage = "", Action = new ActionModel { Type = "function", Text = "Chiudi", Argument = "close" } } },
                                new MenuItemModel { Menu = "Scarica l'app", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                            }
                        },

                        new MenuItemModel { Menu = "TipZone", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "function", Argument = "tipzone", ForceLogin = true } },

                        new MenuItemModel { Menu = "Aiuto online", Attivo = true, Action = new ActionModel { Type = "expander" },
                            SubMenu = new List<MenuItemModel> {
                                new MenuItemModel { Menu = "Chat", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview", ForceLogin = true } },
                                new MenuItemModel { Menu = "Contatti", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                                new MenuItemModel { Menu = "FAQ", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                                new MenuItemModel { Menu = "Verifica giocata ADM", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                            }
                        },

                        new MenuItemModel { Menu = "Risultati", Attivo = true, Action = new ActionModel { Type = "expander" },
                            SubMenu = new List<MenuItemModel> {
                                new MenuItemModel { Menu = "Live", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                                new MenuItemModel { Menu = "Prematch", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                            }
                        },

                        new MenuItemModel { Menu = "ASSISTENZA", Attivo = true, Action = new ActionModel { Type = "label" } },

                        new MenuItemModel { Menu = "Regolamento", Attivo = true, Action = new ActionModel { Type = "expander" },
                            SubMenu = new List<MenuItemModel> {
                                new MenuItemModel { Menu = "Regole del gioco", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                                new MenuItemModel { Menu = "Normative", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                                new MenuItemModel { Menu = "Termini e condizioni", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                                new MenuItemModel { Menu = "Antiriciclaggio", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                                new MenuItemModel { Menu = "Gioco responsabile", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                                new MenuItemModel { Menu = "Vincite per mese", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                                new MenuItemModel { Menu = "Probabilit\u00E0 di vincita", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                            }
                        },

                        new MenuItemModel { Menu = "Informativa privacy", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, InEvidenza = false, Action = new ActionModel { Type = "web", Link = "https://www.google.it", Browser = "webview" } },
                        new MenuItemModel { Menu = "Version App", Attivo = true, VisibileLoggato = true, VisibileSloggato = true, Action = new ActionModel { Type = "function", Argument = "versione_app", } },
                    }
                };
            }
        }

        #endregion

        #region MenuItemModel class

        /// <summary>
        /// Feed entry. Property initializers supply the defaults whenever a key is absent from the
        /// JSON, e.g. an entry with only "menu" and "action" reads back Attivo true, both logged
        /// visibility flags true and InEvidenza false.
        /// </summary>
        [Serializable]
        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        public class MenuItemModel
        {
            #region position

            /// <summary>
            /// Copied to the display item's Category.
            /// </summary>
            [JsonProperty("categoria")]
            public string Categoria { get; set; } = string.Empty;

            /// <summary>
            /// Becomes the label description.
            /// </summary>
            [JsonProperty("menu")]
            public string Menu { get; set; } = string.Empty;

            /// <summary>
            /// Becomes the label image.
            /// </summary>
            [JsonProperty("menuImage")]
            public string MenuImage { get; set; } = string.Empty;

            #endregion

            #region visibilità

            /// <summary>
            /// Checked only when an expander filters its children; an inactive child is dropped
            /// together with its own SubMenu.
            /// </summary>
            [JsonProperty("attivo")]
            public bool Attivo { get; set; } = true;

            [JsonProperty("platform")]
            public string Platform { get; set; } = string.Empty;

            /// <summary>
            /// Copied to IsFirstLogin; defaults to false, unlike the two flags below.
            /// </summary>
            [JsonProperty("visibileSeFirstLogin")]
            public bool VisibileSeFirstLogin { get; set; } = false;

            /// <summary>
            /// Copied to IsNotLoggedIn.
            /// </summary>
            [JsonProperty("visibileSloggato")]
            public bool VisibileSloggato { get; set; } = true;

            /// <summary>
            /// Copied to IsLoggedIn.
            /// </summary>
            [JsonProperty("visibileLoggato")]
            public bool VisibileLoggato { get; set; } = true;

            #endregion

            #region characteristics

            /// <summary>
            /// Drives both IsHighlighted and the "Highlighted" template name suffix.
            /// </summary>
            [JsonProperty("inEvidenza")]
            public bool InEvidenza { get; set; } = false;

            /// <summary>
            /// Goes to LabelModel.HighlightColor only, independently of InEvidenza.
            /// </summary>
            [JsonProperty("coloreInRisalto")]
            public bool ColoreInRisalto { get; set; } = false;

            #endregion

            #region relations

            /// <summary>
            /// Its Type chooses the builder; when it is null the entry converts to the empty
            /// template.
            /// </summary>
            [JsonProperty("action")]
            public ActionModel Action { get; set; }

            /// <summary>
            /// Read only when the action type is "page"; on other types it is ignored even if
            /// present.
            /// </summary>
            [JsonProperty("page")]
            public PageModel Page { get; set; }

            /// <summary>
            /// Read only for expanders and may be null; each child goes through the same
            /// conversion.
            /// </summary>
            [JsonProperty("subMenu")]
            public List<MenuItemModel> SubMenu { get; set;}

            #endregion
        }

        #endregion
    }

    #endregion

    #region LabelModel

    /// <summary>
    /// Built by CreateMenuItem from Menu, MenuImage and ColoreInRisalto.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class LabelModel
    {
        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("image")]
        public string Image { get; set; }

        [JsonProperty("highlightColor")]
        public bool HighlightColor { get; set; }
    }

    #endregion
    
    #region PageModel

    /// <summary>
    /// Content attached to page-type entries and passed to the display item by reference.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public sealed class PageModel
    {
        #region proprietà

        [JsonProperty("titolo")]
        public string titolo { get; set; } = string.Empty;

        [JsonProperty("text")]
        public string Text { get; set; }

        /// <summary>
        /// In Default it is true alongside Text values that contain inline tags as well as plain
        /// words.
        /// </summary>
        [JsonProperty("html")]
        public bool Html { get; set; }

        [JsonProperty("urlImage")]
        public string UrlImage { get; set; } = string.Empty;

        /// <summary>
        /// Nested action, in the same shape as an entry's action; in Default it is a "function"
        /// with Argument "close" and a Text label.
        /// </summary>
        [JsonProperty("action")]
        public ActionModel Action { get; set; }
        
        /// <summary>
        /// Not set in Default, so it stays null and is left out of the serialized page.
        /// </summary>
        [JsonProperty("buttons")]
        public List<ActionModel> Buttons { get; set; }

        #endregion
    }

    #endregion

    #region ActionModel

    /// <summary>
    /// Shared by entries, display items and pages; Type is matched case-sensitively against the
    /// names in the conversion switch.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public sealed class ActionModel
    {
        #region proprietà

        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// In Default, function actions use this to name the operation, and page actions use it to
        /// name a page template.
        /// </summary>
        [JsonProperty("argument")]
        public string Argument { get; set; }

        [JsonProperty("link")]
        public string Link { get; set; }

        /// <summary>
        /// In Default it is "webview" or "browser" on web actions and unset elsewhere.
        /// </summary>
        [JsonProperty("browser")]
        public string Browser { get; set; }

        /// <summary>
        /// Defaults to false and, as a bool, is always serialized.
        /// </summary>
        [JsonProperty("forceLogin")]
        public bool ForceLogin { get; set; } = false;

        #endregion
    }

    #endregion
}
