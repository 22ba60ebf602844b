/*
 * Only Codice is renamed from "cod_squadra"; Jersey and CodListaAnag bind to keys that match their
 * own names.
 */
using System;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
	[Serializable]
	public class SquadraModel
	{
		[JsonProperty(PropertyName = "cod_squadra")]
		public int Codice { get; set; }
		public string Jersey { get; set; }
		public int CodListaAnag { get; set; }
	}
}
