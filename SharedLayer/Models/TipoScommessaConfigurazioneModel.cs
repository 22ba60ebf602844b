/*
 * Reads a list of Configurazione entries from the JSON key "disc". CodiceDisciplina is a plain
 * int, so a missing "idd" reads as 0, while every other number in an entry is nullable.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SharedLayer.Models
{
    public class TipoScommessaConfigurazioneModel
    {

		[JsonProperty("disc")]
		public List<Configurazione> Configurazioni { get; set; }

		public class Configurazione
		{
			[JsonProperty("idd")]
			public int CodiceDisciplina { get; set; }
			[JsonProperty("idsc")]
			public int? CodiceTipoScommessa { get; set; }
			[JsonProperty("tia")]
			public int? TipoInfoAggiuntiva { get; set; }
			/// <summary>
			/// The JSON key is "flgEsterno" and the property is FlagEstero; renaming the property
			/// does not change the key it binds to.
			/// </summary>
			[JsonProperty("flgEsterno")]
			public int? FlagEstero { get; set; }
			[JsonProperty("flgCampo")]
			public int? FlagCampo { get; set; }
			[JsonProperty("descrizione")]
			public string Descrizione { get; set; }
		}
	}
}
