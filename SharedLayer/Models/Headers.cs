/*
 * Binds per-discipline column headers to explicit JSON names, with up to three headers each
 * carrying title, bold, visibility and total flags, plus a logout response.
 */
using Newtonsoft.Json;
using System;

namespace SharedLayer.Models
{
    public class HeaderItem
    {
        string _title;

        [JsonProperty("Title")]
        public string Title
        {
            get => _title;
            // Stores the title upper-cased with the invariant culture, so "goal" serializes as
            // "GOAL", while null stays null instead of throwing.
            set => _title = value?.ToUpperInvariant();
        }

        [JsonProperty("Bold")]
        public bool Bold { get; set; }

        [JsonProperty("Visibility")]
        public bool Visible { get; set; }
        [JsonProperty("IsTotal")]
        public bool IsTotal { get; set; }
    }
    public class Headers
    {
        [JsonProperty("disciplina")]
        public int CodiceDisciplina{ get; set; }

        [JsonProperty("h1")]
        public HeaderItem Header1 { get; set; }

        [JsonProperty("h2")]
        public HeaderItem Header2 { get; set; }

        [JsonProperty("h3")]
        public HeaderItem Header3 { get; set; }
    }




    public class LogoutModel
    {
        public int Esito { get; set; }
        public string DataOraRisposta { get; set; }
    }
}
