/*
 * Maps a search response onto a result string and a list of nested objects, where each Avvenimento
 * holds bet types and each bet type holds its Evento entries. Every numeric and boolean member is
 * nullable, so a key missing from the JSON stays null instead of becoming 0 or false.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    public class SearchModel
    {
		[JsonProperty(PropertyName = "esitoOperazione")]
		public string EsitoOperazione { get; set; }
		[JsonProperty(PropertyName = "data")]
		public List<Avvenimento> Avvenimenti { get; set; }

		public class Avvenimento
		{
			[JsonProperty(PropertyName = "pal")]
			public int? CodiceProgramma { get; set; }
			[JsonProperty(PropertyName = "codManif")]
			public int? CodiceManifestazione { get; set; }
			[JsonProperty(PropertyName = "avv")]
			public int? NumeroAvvenimento { get; set; }
			[JsonProperty(PropertyName = "codSport")]
			public int? CodiceDisciplina { get; set; }
			[JsonProperty(PropertyName = "desc")]
			public string Descrizione { get; set; }
			/// <summary>
			/// The date comes from "dateTimeString" and is kept as text; it is never parsed into a
			/// DateTime here.
			/// </summary>
			[JsonProperty(PropertyName = "dateTimeString")]
			public string DataAvvenimento { get; set; }
			[JsonProperty(PropertyName = "descSport")]
			public string DescrizioneDisciplina { get; set; }
			[JsonProperty(PropertyName = "descManif")]
			public string DescrizioneManifestazione { get; set; }
			[JsonProperty(PropertyName = "siglaManif")]
			public string SiglaManifestazione { get; set; }
			[JsonProperty(PropertyName = "stato")]
			public int? CodiceStato { get; set; }
			[JsonProperty(PropertyName = "antePost")]
			public bool? Antepost { get; set; }
			/// <summary>
			/// The match and scoreboard identifiers are strings, so values that look numeric keep
			/// any leading zeros.
			/// </summary>
			[JsonProperty(PropertyName = "brdMatchId")]
			public string MatchBRId { get; set; }
			[JsonProperty(PropertyName = "scoreBoardProviderId")]
			public string ScoreboardProviderId { get; set; }
			[JsonProperty(PropertyName = "scoreBoardMatchId")]
			public string ScoreboardMatchId { get; set; }
			[JsonProperty(PropertyName = "live")]
			public bool? Live { get; set; }
			/// <summary>
			/// InfoAvvenimento declares no members, so any object found under "infoAvv" is read
			/// into an empty instance and its contents are dropped.
			/// </summary>
			[JsonProperty(PropertyName = "infoAvv")]
			public InfoAvvenimento Info { get; set; }
			[JsonProperty(PropertyName = "scommmesse")]
			public List<TipoScommessa> TipiScommesse { get; set; }
		}

		/// <summary>
		/// Reuses the key names "descrizione" and "stato" that also appear at other levels; each
		/// one binds only to the class at its own nesting level.
		/// </summary>
		public class TipoScommessa {
			[JsonProperty(PropertyName = "scom")]
			public int? Codice { get; set; }
			[JsonProperty(PropertyName = "infoAgg")]
			public string InfoAggiuntiva { get; set; }
			[JsonProperty(PropertyName = "descrizione")]
			public string Descrizione { get; set; }
			[JsonProperty(PropertyName = "stato")]
			public int? CodiceStato { get; set; }
			[JsonProperty(PropertyName = "codTipoInfoAggiuntiva")]
			public int? CodiceTipoInfoAggiuntiva { get; set; }
			[JsonProperty(PropertyName = "codCategoriaScommessa")]
			public int? CodiceCategoriaScommessa { get; set; }
			[JsonProperty(PropertyName = "esiti")]
			public List<Evento> Eventi { get; set; }
		}

		public class Evento
		{
			[JsonProperty(PropertyName = "numEsito")]
			public int? Numero { get; set; }
			[JsonProperty(PropertyName = "descrizione")]
			public string Descrizione { get; set; }
			/// <summary>
			/// The quota value is held as a nullable int, and the model applies no scaling to it.
			/// </summary>
			[JsonProperty(PropertyName = "quota")]
			public int? Quota { get; set; }
		}

		public class InfoAvvenimento
		{
		}
	}
}
