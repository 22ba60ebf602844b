/*
 * Caches the marcatori configuration list under a key built from a fixed name; the parameterless
 * constructor keeps it four hours, and the other lets the caller choose.
 */
using System;
using System.Collections.Generic;
using SharedLayer.Factory;
using SharedLayer.Marcatori;

namespace SharedLayer.Cache.Models.Marcatori.Configurations
{
	public class GetMarcatoriConfigurationCache : CacheBase<List<MarcatoriConfigurationModel>>
	{
		public GetMarcatoriConfigurationCache() : base(TimeSpan.FromHours(4)) { }

		public GetMarcatoriConfigurationCache(TimeSpan cacheDuration) : base(cacheDuration) { }

		protected override string BuildKey()
			=> KeyFactory.Marcatori.GetMarcatoriConfigurationsKey("na_marc_get_conf");
	}
}
