/*
 * Caches the live switch groups of one sport; the key carries sport.Codice, which is read on each
 * access, so sport may not be null.
 */
using System;
using System.Collections.Generic;
using SharedLayer.Factory;
using SharedLayer.Models;

namespace SharedLayer.Cache.Models.Live
{
    public class GetGruppiSwitchLiveCache : CacheBase<List<GruppoSwitchLiveModel>>
    {
        private readonly SportModel sport;

        public GetGruppiSwitchLiveCache(
            TimeSpan cacheDuration,
            SportModel sport) : base(cacheDuration)
        {
            this.sport = sport;
        }

        protected override string BuildKey()
            => KeyFactory.Live.GetGruppiSwitchLiveKey("na_get_switch_live", sport.Codice);
    }
}
