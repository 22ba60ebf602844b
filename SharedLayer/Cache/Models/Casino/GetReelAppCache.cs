/*
 * Caches a GetReelApp.Response: the duration goes to CacheBase, and BuildKey uses
 * KeyFactory.Casino.GetCasinoReelKey.
 */
using System;
using static SharedLayer.Models.Casino.GetReelApp;
using SharedLayer.Factory;

namespace SharedLayer.Cache.Models.Casino
{
    public class GetReelAppCache : CacheBase<Response>
    {
        public GetReelAppCache(TimeSpan cacheDuration) : base(cacheDuration)
        {
        }

        protected override string BuildKey()
        {
            return KeyFactory.Casino.GetCasinoReelKey();
        }
    }
}
