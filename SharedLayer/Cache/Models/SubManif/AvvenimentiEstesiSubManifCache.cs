/*
 * Caches the AvvenimentoEstesoModel list under a key built from a fixed name; there is no default
 * lifetime, so each caller passes one.
 */
using System;
using System.Collections.Generic;
using SharedLayer.Factory;
using SharedLayer.Models;

namespace SharedLayer.Cache.Models.SubManif
{
	public class AvvenimentiEstesiSubManifCache : CacheBase<List<AvvenimentoEstesoModel>>
	{
		public AvvenimentiEstesiSubManifCache(TimeSpan cacheDuration) : base(cacheDuration) { }

		protected override string BuildKey()
			=> KeyFactory.SubManif.GetSubManifAvvenimentoModelAsync("ns_manifestazioni_estese_avvenimenti");
	}
}
