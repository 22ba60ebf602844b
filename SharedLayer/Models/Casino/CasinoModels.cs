/*
 * Defines the JSON shapes of templated casino page items, and a factory that builds one item per
 * template. Each CasinoDataModel pairs a templateName with the payload properties that template
 * uses. The factory fills only those properties and leaves the others null. Every model class here
 * drops null members when serialized, so a title item is written with just templateName and title.
 * Int and bool members are still written when left at 0 or false, such as the count of a games
 * list or the defaultImage flag of a game.
 */
using Newtonsoft.Json;
using System;

namespace SharedLayer.Models.Casino
{
    /// <summary>
    /// Tipi banner (Ref: RefApp) da mostrare
    /// </summary>
    [System.SerializableAttribute()]
    [Newtonsoft.Json.JsonObjectAttribute(ItemNullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public class CasinoBannerItemModel
    {
        /// <summary>
        /// Tipo di banner, controller, template..
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "type")]
        public BannerType Type { get; set; }

        /// <summary>
        /// Stored as given by the banner factories; a null value leaves imageUrl out of the JSON.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "imageUrl")]
        public string ImageUrl { get; set; }

        /// <summary>
        /// The only-banner factory sets this to an empty string, not null, so action is still
        /// written with an empty value. ActionParameters is never set by any factory and so is left
        /// out.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "action")]
        public string Action { get; set; }

        /// <summary>
        /// Eventuali parametri aggiuntivi o nuovi inserimenti in futuro da fare
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "actionParameters")]
        public object ActionParameters { get; set; }

        /// <summary>
        /// Larghezza iniziale dell'immagine del banner
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "originalWidth")]
        public int OriginalWidth { get; set; } = 374;

        /// <summary>
        /// Altezza iniziale dell'immagine del banner
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "originalHeight")]
        public int OriginalHeight { get; set; } = 238;
    }

    /// <summary>
    /// Template title
    /// </summary>
    [System.SerializableAttribute()]
    [Newtonsoft.Json.JsonObjectAttribute(ItemNullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public class CasinoTitleItemModel
    {
        /// <summary>
        /// Title
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "title")]
        public string Title { get; set; }

        /// <summary>
        /// SubTitle
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "subTitle")]
        public string SubTitle { get; set; }
    }

    /// <summary>
    /// Elemento della lista dei giochi
    /// </summary>
    [System.SerializableAttribute()]
    [Newtonsoft.Json.JsonObjectAttribute(ItemNullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public class CasinoGiocoItemModel
    {
        /// <summary>
        /// Nome Gioco
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// path (relativo) alla cartella images (client side)
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "image")]
        public string Image { get; set; }

        /// <summary>
        /// se true non ho ancora l'immagine.. quindi utilizza quella di default
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "defaultImage")]
        public bool DefaultImage { get; set; }

        /// <summary>
        /// The launch codes, the two URLs and modalita are plain strings copied into the JSON as
        /// set; any left null is omitted from the game.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "codice_lancio_m_norlerex")]
        public string CodiceLancioMNorlerex { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "codice_lancio_norlerex_it")]
        public string CodiceLancioNorlerexIt { get; set; }

        /// <summary>
        /// An int, so it is always written, as 0 when the caller never set it; GamePartnerId
        /// behaves the same way.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "codice_piattaforma_norlerex")]
        public int CodicePiattaformaNorlerex { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "deposit_url")]
        public string DepositUrl { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "lobby_url")]
        public string LobbyUrl { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "modalita")]
        public string Modalita { get; set; }
        

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "game_partner_id")]
        public int GamePartnerId { get; set; }

    }

    /// <summary>
    /// Template carousel
    /// </summary>
    [System.SerializableAttribute()]
    [Newtonsoft.Json.JsonObjectAttribute(ItemNullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public class CasinoItemListModel
    {
        /// <summary>
        /// Carousel o flex
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "rendering")]
        public string Rendering { get; set; } = "carousel";

        /// <summary>
        /// Elementi rappresentati dai giochi
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "games")]
        public CasinoGiocoItemModel[] Games { get; set; } = new CasinoGiocoItemModel[] { };

        /// <summary>
        /// Set by the caller and never computed from Games, so it can differ from the array length:
        /// passing 10 items with count 50 writes a list of 10 alongside count 50.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "count")]
        public int Count { get; set; }
    }

    /// <summary>
    /// Template item casino
    /// </summary>
    [System.SerializableAttribute()]
    [Newtonsoft.Json.JsonObjectAttribute(ItemNullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public class CasinoDataModel
    {
        /// <summary>
        /// Each factory method writes a fixed literal here, one per template, for example
        /// TemplateItemGame for a single game, and fills only the payload properties that template
        /// uses.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "templateName")]
        public string TemplateName { get; set; }

        //templates
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "banner")]
        public CasinoBannerItemModel Banner { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "title")]
        public CasinoTitleItemModel Title { get; set; }

        /// <summary>
        /// Shares the JSON key games with CasinoItemListModel.Games, so in the written item the
        /// array sits at games.games.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "games")]
        public CasinoItemListModel GamesList { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "game")]
        public CasinoGiocoItemModel Game { get; set; }

        /// <summary>
        /// Set only by the two-column factory, together with GameRight; the single-game template
        /// uses Game instead.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "gameLeft")]
        public CasinoGiocoItemModel GameLeft { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "gameRight")]
        public CasinoGiocoItemModel GameRight { get; set; }
    }

    /// <summary>
    /// Factory per la creazione dei singoli CasinoDataModel in base al template
    /// </summary>
    public static class CasinoDataModelFactory
    {
        /// <summary>
        /// Builds a TemplateItemCasinoBanner item. The given width and height replace the 374 by
        /// 238 defaults, so those defaults only survive when a banner is created or deserialized
        /// without them.
        /// </summary>
        public static CasinoDataModel CreateCasinoDataModelTemplateItemCasinoBanner(BannerType type, string imageUrl, string action, int originalWidth, int originalHeight)
        {
            return new CasinoDataModel()
            {
                TemplateName = "TemplateItemCasinoBanner",
                Banner = new CasinoBannerItemModel()
                {
                    Type = type,
                    ImageUrl = imageUrl,
                    Action = action,
                    OriginalWidth = originalWidth,
                    OriginalHeight = originalHeight
                }
            };
        }

        /// <summary>
        /// Builds a banner of type OnlyBanner with an empty action, routed through the general
        /// banner factory.
        /// </summary>
        public static CasinoDataModel CreateCasinoDataModelOnlyBannerTemplateItemCasinoBanner(string imageUrl, int originalWidth, int originalHeight)
        {
            return CreateCasinoDataModelTemplateItemCasinoBanner(BannerType.OnlyBanner, imageUrl, String.Empty, originalWidth, originalHeight);
        }

        public static CasinoDataModel CreateCasinoDataModelTemplateItemCasinoTitle(string title, string subTitle)
        {
            return new CasinoDataModel()
            {
                TemplateName = "TemplateItemCasinoTitle",
                Title = new CasinoTitleItemModel
                {
                    Title = title,
                    SubTitle = subTitle
                }
            };
        }

        /// <summary>
        /// The carousel and flex factories differ only in templateName and the rendering string.
        /// Items is stored by reference, so later changes to that array show in the model, and a
        /// null array drops games from the list.
        /// </summary>
        public static CasinoDataModel CreateCasinoDataModelTemplateItemCarouselGames(CasinoGiocoItemModel[] items, int count)
        {
            return new CasinoDataModel()
            {
                TemplateName = "TemplateItemCarouselGames",
                GamesList = new CasinoItemListModel
                {
                    Rendering = "carousel",
                    Games = items,
                    Count = count
                }
            };
        }

        /// <summary>
        /// Same as the carousel factory except for the templateName TemplateItemFlexGames and
        /// rendering flex.
        /// </summary>
        public static CasinoDataModel CreateCasinoDataModelTemplateItemFlexGames(CasinoGiocoItemModel[] items, int count)
        {
            return new CasinoDataModel()
            {
                TemplateName = "TemplateItemFlexGames",
                GamesList = new CasinoItemListModel
                {
                    Rendering = "flex",
                    Games = items,
                    Count = count
                }
            };
        }

        /// <summary>
        /// Wraps the given game as is; a null game yields an item holding only templateName.
        /// </summary>
        public static CasinoDataModel CreateCasinoDataModelTemplateItemGame(CasinoGiocoItemModel game)
        {
            return new CasinoDataModel()
            {
                TemplateName = "TemplateItemGame",
                Game = game
            };
        }

        /// <summary>
        /// Either side may be null and is then omitted, leaving an item with one game or none.
        /// </summary>
        public static CasinoDataModel CreateCasinoDataModelTemplateItemGame2Columns(CasinoGiocoItemModel gameLeft, CasinoGiocoItemModel gameRight)
        {
            return new CasinoDataModel()
            {
                TemplateName = "TemplateItemGame2Columns",
                GameLeft = gameLeft,
                GameRight = gameRight
            };
        }
    }
}
