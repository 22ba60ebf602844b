/*
 * Caches MarcatoriAvvenimentoLightModel lists with the same key builder as
 * MarcatoriAvvenimentoCache, kept apart by a different name argument; it lives 15 minutes by
 * default.
 */
using System;
using System.Collections.Generic;
using SharedLayer.Factory;
using SharedLayer.Marcatori;

namespace SharedLayer.Cache.Models.Marcatori
{
	public class MarcatoriAvvenimentoLightCache : CacheBase<List<MarcatoriAvvenimentoLightModel>>
	{
		public MarcatoriAvvenimentoLightCache() : base(TimeSpan.FromMinutes(15)) { }

		public MarcatoriAvvenimentoLightCache(TimeSpan cacheDuration) : base(cacheDuration) { }

		protected override string BuildKey()
			=> KeyFactory.Marcatori.GetMarcatoriAvvenimentoKey("na_marc_get_avv_light");
	}
}
