/*
 * Caches the GruppoManifestazioneModel list of one sport, keyed by a sport id chosen in BuildKey.
 */
using System;
using System.Collections.Generic;
using SharedLayer.Factory;
using SharedLayer.Models;

namespace SharedLayer.Cache.Models.Marcatori
{
	public class GetGruppiManifestazioniCache : CacheBase<List<GruppoManifestazioneModel>>
	{
		private readonly SportModel sport;

		public GetGruppiManifestazioniCache(
			TimeSpan cacheDuration,
			SportModel sport) : base(cacheDuration)
		{
			this.sport = sport;
		}

		protected override string BuildKey()
		{
			// An aggregator sport that is also a marcatori sport uses CodiceDisciplinaRiferimento
			// instead of its own Codice, so it reads the entry of the sport whose Codice matches.
			var idSport = sport.Aggregatore && sport.IsMarcatori ? sport.CodiceDisciplinaRiferimento : sport.Codice;
			return KeyFactory.Marcatori.GetGruppiManifestazioniKey("na_marc_get_avv", idSport);
		}
	}
}
