/*
 * Caches the MarcatoriAvvenimentoModel list under a key from GetMarcatoriAvvenimentoKey with a
 * fixed name; it lives 15 minutes by default, or whatever lifetime the other constructor receives.
 */
using System;
using System.Collections.Generic;
using SharedLayer.Factory;
using SharedLayer.Marcatori;

namespace SharedLayer.Cache.Models.Marcatori
{
    public class MarcatoriAvvenimentoCache : CacheBase<List<MarcatoriAvvenimentoModel>>
    {
        public MarcatoriAvvenimentoCache() : base(TimeSpan.FromMinutes(15)) { }

        public MarcatoriAvvenimentoCache(TimeSpan cacheDuration) : base(cacheDuration) { }

        protected override string BuildKey()
            => KeyFactory.Marcatori.GetMarcatoriAvvenimentoKey("na_marc_get_avv");
    }
}
