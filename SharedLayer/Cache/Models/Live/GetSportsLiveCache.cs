/*
 * Caches the live sports menu list under a key built from a fixed name alone, with no per-instance
 * data.
 */
using System;
using System.Collections.Generic;
using SharedLayer.Factory;
using SharedLayer.Models;

namespace SharedLayer.Cache.Models.Live
{
    public class GetSportsLiveCache : CacheBase<List<SportModel>>
    {
        public GetSportsLiveCache(TimeSpan cacheDuration) : base(cacheDuration) { }

        protected override string BuildKey()
            => KeyFactory.Live.GetSportsLiveKey("na_get_menu_sport_live");
    }
}
