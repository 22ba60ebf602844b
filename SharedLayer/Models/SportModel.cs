/*
 * Describes a sport or discipline whose code range decides its kind: 1000–1999 is virtual and
 * 2000–2999 is a scorer aggregation. The icon name depends on IconDefault, the kind and Sigla. The
 * image file name adds an orange or grey suffix from Selected and is recomputed from these on
 * every read.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class SportModel
    {
        [JsonProperty(PropertyName = "cod_disciplina")]
        public int Codice { get; set; }
        [JsonProperty(PropertyName = "des_sport")]
        public string DescrizioneDisciplina { get; set; }
        [JsonProperty(PropertyName = "des_programma")]
        public string DescrizioneProgramma { get; set; }
        [JsonProperty(PropertyName = "sigla_sport")]
        public string Sigla { get; set; }
        [JsonProperty(PropertyName = "counter")]
        public int Counter { get; set; }
        [JsonProperty(PropertyName = "max_num_esiti")]
        public int MaxNumeroEsiti { get; set; }
        [JsonProperty(PropertyName = "flag_matchday")]
        public int? FlagMatchDay { get; set; }
        [JsonProperty(PropertyName = "flag_lista")]
        public int? FlagLista { get; set; }
        [JsonProperty(PropertyName = "flag_league")]
        public int? FlagLeague { get; set; }
        [JsonProperty(PropertyName = "channel")]
        public int? Channel { get; set; }
        [JsonProperty(PropertyName = "orario_inizio")]
        public DateTime? Data { get; set; }

        public bool IconDefault { get; set; }

        /// <summary>
        /// IconDefault forces "icon_generica". A virtual code with Sigla "CAL" gives "v_cal_icon",
        /// and a virtual code with no Sigla stays generic. Any other code, such as 1, gives
        /// "sports_1".
        /// </summary>
        [JsonIgnore]
        public string Icon
        {
            get
            {
                var icon = "icon_generica";
                if (!this.IconDefault)
                {
                    if (this.Virtual)
                    {
                        if (this.Sigla != null)
                            icon = $"v_{this.Sigla.ToLower()}_icon";
                    }
                    else
                        icon = $"sports_{this.Codice}";
                }
                return icon;
            }
        }

        private string image;
        [JsonIgnore]
        public string Image
        {
            // Rebuilds the name from Icon and Selected on every read, so a value given to the
            // setter is replaced. For example, Codice 1 when selected gives "sports_1_orange.png".
            get
            {
                this.image = GetImage();
                return this.image;
            }
            set
            {
                this.image = value;
            }
        }

        [JsonIgnore]
        public string Id { get { return this.Codice.ToString(); } }

        [JsonIgnore]
        public bool Aggregatore { get { return IsMarcatori; } }

        [JsonIgnore]
        public bool IsMarcatori { get { return (this.Codice >= 2000 && this.Codice < 3000); } }

        /// <summary>
        /// For example, 2015 gives 15, and codes outside 2000–2999 give 0.
        /// </summary>
        [JsonIgnore]
        public int CodiceDisciplinaRiferimento { get { return this.Aggregatore ? this.Codice - 2000 : 0; } }     //Bisogna togliere le prefisso che posiziona l'evento nelle liste aggragate, dove le aggregazioni partono con il pattern (2)xxx

        /// <summary>
        /// Falls back to DescrizioneProgramma when DescrizioneDisciplina is null.
        /// </summary>
        [JsonIgnore]
        public string Descrizione { get { return this.DescrizioneDisciplina ?? this.DescrizioneProgramma; } }

        private bool selected;
        [JsonIgnore]
        public bool Selected
        {
            get
            {
                return this.selected;
            }
            // Setting the flag also refreshes the stored image name through SetImage.
            set
            {
                this.selected = value;
                SetImage();
            }
        }

        [JsonIgnore]
        public bool Virtual { get { return this.Codice >= 1000 && this.Codice < 2000; } }

        public int VirtualTipoScommessa { get; set; }

        public bool FromVirtual { get; set; }

        public List<GruppoManifestazioneModel> GruppoManifestaziones { get; set; }

        public List<GruppoSwitchLiveModel> GruppiSwitchLive { get; set; }

        private void SetImage()
        {
            try
            {
                string image = GetImage();
                this.Image = image;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns null only if building the name throws.
        /// </summary>
        private string GetImage()
        {
            try
            {
                return $"{this.Icon}_{(this.Selected ? "orange" : "grey")}.png";
            }
            catch (Exception) { }

            return null;
        }
    }
}
