/*
 * Caches a CatalogoGiochi.Response: the given duration goes to CacheBase, and BuildKey returns the
 * key from KeyFactory.Casino.GetCasinoGiochiKey.
 */
using System;
using static SharedLayer.Models.Casino.CatalogoGiochi;
using SharedLayer.Factory;

namespace SharedLayer.Cache.Models.Casino
{
    public class GetCatalogoGiochiCache : CacheBase<Response>
    {
        public GetCatalogoGiochiCache(TimeSpan cacheDuration) : base(cacheDuration)
        {
        }

        protected override string BuildKey()
        {
            return KeyFactory.Casino.GetCasinoGiochiKey();
        }
    }
}
