/*
 * Describes a menu tree read from JSON: Menu holds one MainMenu, whose sottomenu list holds
 * SubMenu entries; each SubMenu holds Avvenimento items, each Avvenimento carries one
 * TipoScommessa, and that holds a list of Evento. Keys are mapped per property through Newtonsoft
 * attributes, and properties without one bind by their own name. The class-level null handling
 * applies only to RunnerModel itself, so a null Menu is left out while nulls inside the nested
 * classes are still written.
 */
using System;
using System.Collections.Generic;

namespace SharedLayer.Models
{
    [Serializable]
    [Newtonsoft.Json.JsonObject(ItemNullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public class RunnerModel
    {
        public class MainMenu
        {
            [Newtonsoft.Json.JsonProperty(PropertyName = "titolo")]
            public string Titolo { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "icona")]
            public string Icona { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "sottomenu")]
            public List<SubMenu> SubMenus { get; set; }
        }

        public class SubMenu
        {
            [Newtonsoft.Json.JsonProperty(PropertyName = "id")]
            public int Id { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "titolo")]
            public string Titolo { get; set; }
            /// <summary>
            /// A nullable flag kept apart from UrlLink; nothing here requires UrlLink to be set
            /// when Link is true.
            /// </summary>
            [Newtonsoft.Json.JsonProperty(PropertyName = "link")]
            public bool? Link { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "url_link")]
            public string UrlLink { get; set; }
            /// <summary>
            /// Has no JsonProperty, unlike MainMenu.Icona; Newtonsoft still binds an "icona" key
            /// here on input through case-insensitive name matching, but writes it back as "Icona".
            /// </summary>
            public string Icona { get; set; }

            /// <summary>
            /// Codice and Descrizione are read-only aliases of Id and Titolo; having no setter they
            /// are skipped on input, yet they are written out as "Codice" and "Descrizione" next to
            /// "id" and "titolo".
            /// </summary>
            public int Codice { get { return Id; } }

            public string Descrizione { get { return Titolo; } }

            /// <summary>
            /// Image, Counter and DataModels have no JSON names of their own, so they bind by
            /// property name; Counter stays 0 when absent.
            /// </summary>
            public string Image { get; set; }
            public int Counter { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "avvenimento")]
            public List<Avvenimento> Avvenimenti { get; set; }

            public List<DataModel> DataModels { get; set; }
        }

        public class Avvenimento
        {
            [Newtonsoft.Json.JsonProperty(PropertyName = "cod_disciplina")]
            public int CodiceDisciplina { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "cod_manif")]
            public int CodiceManifestazione { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "cod_programma")]
            public int CodiceProgramma { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "num_avvenimento")]
            public int NumeroAvvenimento { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "cod_tipo_avv")]
            public int CodiceTipoAvvenimento { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "group_id")]
            public int CodiceGruppoManifestazione { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "sigla_sport")]
            public string SiglaSport { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "sigla_manif")]
            public string SiglaManifestazione { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "des_manif")]
            public string DescrizioneManifestazione { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "group_desc")]
            public string DescrizioneGruppoManifestazione { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "des_avvenimento")]
            public string Descrizione { get; set; }
            /// <summary>
            /// Read from the camelCase key "dateTime" rather than a snake_case one; an absent key
            /// leaves DateTime.MinValue.
            /// </summary>
            [Newtonsoft.Json.JsonProperty(PropertyName = "dateTime")]
            public DateTime Data { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "channels")]
            public string Channels { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "br_match_id")]
            public string MatchBRId { get; set; }
            /// <summary>
            /// A single bet type per Avvenimento, not a list; the Evento entries hang below it.
            /// </summary>
            [Newtonsoft.Json.JsonProperty(PropertyName = "scommessa")]
            public TipoScommessa TipoScommessa { get; set; }
        }
        public class TipoScommessa
        {
            [Newtonsoft.Json.JsonProperty(PropertyName = "cod_tipo_sco")]
            public int Codice { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "cod_gruppo")]
            public int CodiceGruppoTipoScommessa { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "info_agg")]
            public string InfoAggiuntiva { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "des_tipo_sco")]
            public string Descrizione { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "tipo_info_agg")]
            public int TipoInfoAggiuntiva { get; set; }
            /// <summary>
            /// Two integer bounds read independently; nothing in the class checks that
            /// MinimoAvvenimenti does not exceed MassimoAvvenimenti.
            /// </summary>
            [Newtonsoft.Json.JsonProperty(PropertyName = "minimo_avv")]
            public int MinimoAvvenimenti { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "massimo_avv")]
            public int MassimoAvvenimenti { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "leg_multipla_qf")]
            public int MultiplaLegQF { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "multipla")]
            public int Multipla { get; set; }

            [Newtonsoft.Json.JsonProperty(PropertyName = "evento")]
            public List<Evento> Eventi { get; set; }
        }

        public class Evento
        {
            [Newtonsoft.Json.JsonProperty(PropertyName = "num_evento")]
            public int NumeroEvento { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "des_evento")]
            public string Descrizione { get; set; }
            /// <summary>
            /// An integer here, whereas SimulatoreSistemaModel reads its quota_evento as a string.
            /// </summary>
            [Newtonsoft.Json.JsonProperty(PropertyName = "quota")]
            public int Quota { get; set; }
        }

        public class Codifica
        {
            public string Nome { get; set; }
            public string Valore { get; set; }
        }

        /// <summary>
        /// The only property on the outer class; the nested types above are definitions, not
        /// members, so serializing RunnerModel writes just "menu".
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "menu")]
        public MainMenu Menu { get; set; }
    }
}
