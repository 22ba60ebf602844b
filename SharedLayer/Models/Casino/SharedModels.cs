/*
 * Describes the request and response bodies of three game catalogue calls, each as a nested
 * Request and Response pair inside an outer class. The three calls are a reel listing with page
 * and limit, a game catalogue with page and limit, and a single-game detail asked for by
 * codice_aams. All three responses end in Gioco, the game record with its attributi, pubblicazione
 * and info_lanci sub-objects, and DettaglioGioco.Response is itself a Gioco. Property names repeat
 * the JSON keys exactly. In the classes marked with JsonObject, null members are left out when
 * serialized, while plain int members are always written.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SharedLayer.Models.Casino
{
    /// <summary>
    /// Holds no data of its own; it only scopes the Request and Response types of the reel call.
    /// CatalogoGiochi and DettaglioGioco follow the same pattern.
    /// </summary>
    public class GetReelApp
    {
        [Serializable]
        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        public class Request
        {
            /// <summary>
            /// ambiente and frontend are strings, omitted when null. page and limit are ints and
            /// are always sent, so an unset limit goes out as 0.
            /// </summary>
            [JsonProperty(PropertyName = "ambiente")]
            public string ambiente { get; set; }

            [JsonProperty(PropertyName = "frontend")]
            public string frontend { get; set; }

            [JsonProperty(PropertyName = "page")]
            public int page { get; set; }

            [JsonProperty(PropertyName = "limit")]
            public int limit { get; set; }
        }

        [Serializable]
        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        public class Response
        {
            /// <summary>
            /// Sent as its own field; nothing here derives it from reel, so it need not equal
            /// reel.Length.
            /// </summary>
            [JsonProperty(PropertyName = "count_reel")]
            public int count_reel { get; set; }

            [JsonProperty(PropertyName = "reel")]
            public Reel[] reel { get; set; }

            /// <summary>
            /// Reel carries no attributes of its own, unlike the other payload classes here, so its
            /// members get no null-ignoring setting from this file.
            /// </summary>
            public class Reel
            {
                [JsonProperty(PropertyName = "titolo")]
                public string titolo { get; set; }

                [JsonProperty(PropertyName = "descrizione")]
                public string descrizione { get; set; }

                /// <summary>
                /// An int, so a reel sent without posizione reads as 0.
                /// </summary>
                [JsonProperty(PropertyName = "posizione")]
                public int posizione { get; set; }

                [JsonProperty(PropertyName = "count_giochi")]
                public int count_giochi { get; set; }

                /// <summary>
                /// Games in a reel use the same Gioco record as the catalogue and detail calls.
                /// </summary>
                [JsonProperty(PropertyName = "giochi")]
                public Gioco[] giochi { get; set; }
            }
        }
    }

    public class CatalogoGiochi
    {
        [Serializable]
        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        public class Request
        {
            /// <summary>
            /// Same four fields and JSON keys as GetReelApp.Request, declared as a separate type.
            /// </summary>
            [JsonProperty(PropertyName = "ambiente")]
            public string ambiente { get; set; }

            [JsonProperty(PropertyName = "frontend")]
            public string frontend { get; set; }

            [JsonProperty(PropertyName = "page")]
            public int page { get; set; }

            [JsonProperty(PropertyName = "limit")]
            public int limit { get; set; }
        }

        [Serializable]
        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        public class Response
        {
            /// <summary>
            /// The response repeats page and limit next to count and giochi; count is a separate
            /// field that nothing here derives from the length of giochi.
            /// </summary>
            [JsonProperty(PropertyName = "page")]
            public int page { get; set; }

            [JsonProperty(PropertyName = "limit")]
            public int limit { get; set; }

            [JsonProperty(PropertyName = "count")]
            public int count { get; set; }

            [JsonProperty(PropertyName = "giochi")]
            public Gioco[] giochi { get; set; }
        }
    }

    public class DettaglioGioco
    {
        [Serializable]
        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        public class Request
        {
            /// <summary>
            /// The only request field: the game's codice_aams, sent as an int and always written.
            /// </summary>
            [JsonProperty(PropertyName = "codice_aams")]
            public int codice_aams { get; set; }
        }

        /// <summary>
        /// Adds no members, so a detail response has exactly the shape of one Gioco from a
        /// catalogue or reel list.
        /// </summary>
        [Serializable]
        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        public class Response : Gioco
        {
        }
    }
    /// <summary>
    /// Game record shared by all three responses. codice_aams, game_partner_id and
    /// codice_piattaforma_norlerex are ints, so a missing key reads as 0. The other flat fields are
    /// strings and stay null when absent.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class Gioco
    {
        [JsonProperty(PropertyName = "codice_aams")]
        public int codice_aams { get; set; }

        [JsonProperty(PropertyName = "game_partner_id")]
        public int game_partner_id { get; set; }

        [JsonProperty(PropertyName = "codice_gioco")]
        public string codice_gioco { get; set; }

        [JsonProperty(PropertyName = "titolo")]
        public string titolo { get; set; }
        [JsonProperty(PropertyName = "verticale")]
        public string verticale { get; set; }
        [JsonProperty(PropertyName = "categoria_verticale")]
        public string categoria_verticale { get; set; }
        [JsonProperty(PropertyName = "piattaforma")]
        public string piattaforma { get; set; }
        [JsonProperty(PropertyName = "codice_piattaforma_norlerex")]
        public int codice_piattaforma_norlerex { get; set; }
        [JsonProperty(PropertyName = "produttore")]
        public string produttore { get; set; }
        [JsonProperty(PropertyName = "colore")]
        public string colore { get; set; }
        [JsonProperty(PropertyName = "categoria")]
        public string categoria { get; set; }
        [JsonProperty(PropertyName = "macro_categoria")]
        public string macro_categoria { get; set; }
        [JsonProperty(PropertyName = "tipo")]
        public string tipo { get; set; }
        /// <summary>
        /// live_dealer is a string rather than a bool, so its value is kept in whatever text form
        /// it arrives in.
        /// </summary>
        [JsonProperty(PropertyName = "live_dealer")]
        public string live_dealer { get; set; }
        [JsonProperty(PropertyName = "modalita")]
        public string modalita { get; set; }

        /// <summary>
        /// attributi, pubblicazione and info_lanci start as null and stay null when their keys are
        /// absent. Code reading rtp, a data_ field or a launch code must check them first.
        /// </summary>
        [JsonProperty(PropertyName = "attributi")]
        public Attributi attributi { get; set; } = null;

        [JsonProperty(PropertyName = "pubblicazione")]
        public Pubblicazione pubblicazione { get; set; } = null;

        /// <summary>
        /// An array, so one game can carry several launch entries, each with its own codes.
        /// </summary>
        [JsonProperty(PropertyName = "info_lanci")]
        public Info_Lanci[] info_lanci { get; set; } = null;

        /// <summary>
        /// Most values, rtp and rulli included, are strings, and saga, funzionalita, tema_slot and
        /// both categoria_bu fields are string arrays. Only jackpot is an int, which is 0 when the
        /// key is absent.
        /// </summary>
        [Serializable]
        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        public class Attributi
        {
            [JsonProperty(PropertyName = "rtp")]
            public string rtp { get; set; }
            [JsonProperty(PropertyName = "rtp_max")]
            public string rtp_max { get; set; }
            [JsonProperty(PropertyName = "note_rtp")]
            public string note_rtp { get; set; }
            [JsonProperty(PropertyName = "branded")]
            public string branded { get; set; }
            [JsonProperty(PropertyName = "saga")]
            public string[] saga { get; set; }
            [JsonProperty(PropertyName = "funzionalita")]
            public string[] funzionalita { get; set; }
            [JsonProperty(PropertyName = "tema_slot")]
            public string[] tema_slot { get; set; }
            [JsonProperty(PropertyName = "categoria_bu1")]
            public string[] categoria_bu1 { get; set; }
            [JsonProperty(PropertyName = "categoria_bu2")]
            public string[] categoria_bu2 { get; set; }
            [JsonProperty(PropertyName = "linee")]
            public string linee { get; set; }
            [JsonProperty(PropertyName = "volatilita")]
            public string volatilita { get; set; }
            [JsonProperty(PropertyName = "rulli")]
            public string rulli { get; set; }
            [JsonProperty(PropertyName = "jackpot")]
            public int jackpot { get; set; } = 0;
            [JsonProperty(PropertyName = "tipo_jackpot")]
            public string tipo_jackpot { get; set; }
        }

        /// <summary>
        /// Fields come in flag_ and data_ pairs sharing a suffix. Each flag is a string and each
        /// date a DateTime?, so a missing date stays null and, under the null-ignoring setting, is
        /// not written back.
        /// </summary>
        [Serializable]
        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        public class Pubblicazione
        {
            [JsonProperty(PropertyName = "ambiente")]
            public string ambiente { get; set; }
            [JsonProperty(PropertyName = "flag_norlerex_it")]
            public string flag_norlerex_it { get; set; }
            [JsonProperty(PropertyName = "data_norlerex_it")]
            public Nullable<DateTime> data_norlerex_it { get; set; }
            [JsonProperty(PropertyName = "flag_m_norlerex_it")]
            public string flag_m_norlerex_it { get; set; }
            [JsonProperty(PropertyName = "data_m_norlerex_it")]
            public Nullable<DateTime> data_m_norlerex_it { get; set; }
            [JsonProperty(PropertyName = "flag_norlerex_slot")]
            public string flag_norlerex_slot { get; set; }
            [JsonProperty(PropertyName = "data_norlerex_slot")]
            public Nullable<DateTime> data_norlerex_slot { get; set; }
            [JsonProperty(PropertyName = "flag_big")]
            public string flag_big { get; set; }
            [JsonProperty(PropertyName = "data_big")]
            public Nullable<DateTime> data_big { get; set; }
            [JsonProperty(PropertyName = "flag_m_big")]
            public string flag_m_big { get; set; }
            [JsonProperty(PropertyName = "data_m_big")]
            public Nullable<DateTime> data_m_big { get; set; }
            [JsonProperty(PropertyName = "flag_side_norlerex_sport")]
            public string flag_side_norlerex_sport { get; set; }
            [JsonProperty(PropertyName = "data_side_norlerex_sport")]
            public Nullable<DateTime> data_side_norlerex_sport { get; set; }
            [JsonProperty(PropertyName = "flag_poker_side_page")]
            public string flag_poker_side_page { get; set; }
            [JsonProperty(PropertyName = "data_poker_side_page")]
            public Nullable<DateTime> data_poker_side_page { get; set; }
            [JsonProperty(PropertyName = "flag_poker_lobby")]
            public string flag_poker_lobby { get; set; }
            [JsonProperty(PropertyName = "data_poker_lobby")]
            public Nullable<DateTime> data_poker_lobby { get; set; }
            [JsonProperty(PropertyName = "flag_poker_table")]
            public string flag_poker_table { get; set; }
            [JsonProperty(PropertyName = "data_poker_table")]
            public Nullable<DateTime> data_poker_table { get; set; }
        }

        /// <summary>
        /// Optional numbers here are int? rather than int, so an absent exclusivity, demo or
        /// free_spin stays null instead of turning into 0 as the ints of Gioco do.
        /// </summary>
        [Serializable]
        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        public class Info_Lanci
        {
            [JsonProperty(PropertyName = "alias")]
            public string alias { get; set; }
            [JsonProperty(PropertyName = "exclusivity")]
            public Nullable<int> exclusivity { get; set; }
            [JsonProperty(PropertyName = "data_lancio")]
            public Nullable<DateTime> data_lancio { get; set; }
            [JsonProperty(PropertyName = "codice_lancio_norlerex_it")]
            public string codice_lancio_norlerex_it { get; set; }
            [JsonProperty(PropertyName = "codice_lancio_m_norlerex")]
            public string codice_lancio_m_norlerex { get; set; }
            [JsonProperty(PropertyName = "codice_lancio_norlerex_slot")]
            public string codice_lancio_norlerex_slot { get; set; }
            [JsonProperty(PropertyName = "codice_lancio_big")]
            public string codice_lancio_big { get; set; }
            [JsonProperty(PropertyName = "codice_lancio_m_big")]
            public string codice_lancio_m_big { get; set; }
            [JsonProperty(PropertyName = "parametri_aggiuntivi")]
            public Nullable<int> parametri_aggiuntivi { get; set; }
            [JsonProperty(PropertyName = "tavolo_live_playtech")]
            public string tavolo_live_playtech { get; set; }
            [JsonProperty(PropertyName = "demo")]
            public Nullable<int> demo { get; set; }
            [JsonProperty(PropertyName = "free_spin")]
            public Nullable<int> free_spin { get; set; }
            [JsonProperty(PropertyName = "thumb")]
            public string thumb { get; set; }
            [JsonProperty(PropertyName = "head_img")]
            public string head_img { get; set; }
            [JsonProperty(PropertyName = "regolamento")]
            public string regolamento { get; set; }
            [JsonProperty(PropertyName = "url_pdf")]
            public string url_pdf { get; set; }
            [JsonProperty(PropertyName = "for_fun")]
            public Nullable<int> for_fun { get; set; }
            [JsonProperty(PropertyName = "fun_bonus")]
            public Nullable<int> fun_bonus { get; set; }
            [JsonProperty(PropertyName = "exclusivity_start_date")]
            public Nullable<DateTime> exclusivity_start_date { get; set; }
            [JsonProperty(PropertyName = "exclusivity_end_date")]
            public Nullable<DateTime> exclusivity_end_date { get; set; }
            [JsonProperty(PropertyName = "testo_seo")]
            public string testo_seo { get; set; }
            /// <summary>
            /// data_inizio_promo and data_fine_promo are typed object, unlike the DateTime? fields
            /// above. No date type is imposed, so readers must handle whatever value the serializer
            /// produced.
            /// </summary>
            [JsonProperty(PropertyName = "data_inizio_promo")]
            public object data_inizio_promo { get; set; }
            [JsonProperty(PropertyName = "data_fine_promo")]
            public object data_fine_promo { get; set; }
            [JsonProperty(PropertyName = "url_promo")]
            public string url_promo { get; set; }
            /// <summary>
            /// altezza and larghezza are strings, so any numeric use needs a parse first.
            /// </summary>
            [JsonProperty(PropertyName = "altezza")]
            public string altezza { get; set; }
            [JsonProperty(PropertyName = "larghezza")]
            public string larghezza { get; set; }
        }
    }
}
