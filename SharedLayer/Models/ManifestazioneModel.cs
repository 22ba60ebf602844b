using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// A competition (manifestazione) of a sport and group. Tipo holds the list kind it comes from
    /// (Tipo.Manifestazione as text: "Reale", "PrimoPiano"); a sub-competition (IsSubManif) is
    /// further identified by BrSportId and TournamentId. Expanded is UI state.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class ManifestazioneModel
    {
        [JsonProperty(PropertyName = "cod_manif")]
        public int Codice { get; set; }

        [JsonProperty(PropertyName = "cod_disciplina")]
        public int CodiceDisciplina { get; set; }

        [JsonProperty(PropertyName = "group_id")]
        public int CodiceGruppoManifestazione { get; set; }

        [JsonProperty(PropertyName = "des_manif")]
        public string Descrizione { get; set; }

        [JsonProperty(PropertyName = "des_sport")]
        public string DescrizioneDisciplina { get; set; }

        [JsonProperty(PropertyName = "group_desc")]
        public string DescrizioneGruppoManifestazione { get; set; }

        [JsonProperty(PropertyName = "data_ora_avv")]
        public DateTime? Data { get; set; }

        [JsonProperty(PropertyName = "br_sportid")]
        public string BrSportId { get; set; }

        [JsonProperty(PropertyName = "br_tournamentid")]
        public string TournamentId { get; set; }

        [JsonProperty(PropertyName = "is_sub_manif")]
        public bool IsSubManif { get; set; }

        public string Tipo { get; set; }

        public FiltroPrimoPianoModel FiltroPrimoPiano { get; set; }

        public bool Expanded { get; set; }

        public List<AvvenimentoModel> Avvenimentos { get; set; }

        public List<GruppoTipoScommessaModel> GruppoTipoScommessas { get; set; }
    }
}
