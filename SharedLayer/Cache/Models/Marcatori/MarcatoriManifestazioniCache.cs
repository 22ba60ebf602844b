/*
 * Caches a ManifestazioneModel list under a key from GetMarcatoriAvvenimentoKey with its own name
 * argument; it lives 15 minutes unless another lifetime is passed.
 */
using System.Collections.Generic;
using SharedLayer.Models;
using System;
using SharedLayer.Factory;

namespace SharedLayer.Cache.Models.Marcatori
{
	public class MarcatoriManifestazioniCache : CacheBase<List<ManifestazioneModel>>
	{
		public MarcatoriManifestazioniCache() : base(TimeSpan.FromMinutes(15)) { }

		public MarcatoriManifestazioniCache(TimeSpan cacheDuration) : base(cacheDuration) { }

		protected override string BuildKey()
			=> KeyFactory.Marcatori.GetMarcatoriAvvenimentoKey("na_marc_get_avv_manifestazioni");
	}
}
