/*
 * Caches the live EventoModel list for one sport and one switch group; the key carries both Codice
 * values, so each pair gets its own entry.
 */
using System;
using System.Collections.Generic;
using SharedLayer.Factory;
using SharedLayer.Models;

namespace SharedLayer.Cache.Models.Live
{
    public class GetEventiLiveCache : CacheBase<List<EventoModel>>
    {
        private readonly SportModel sport;
        private readonly GruppoSwitchLiveModel gruppoSwitch;

        public GetEventiLiveCache(
            TimeSpan cacheDuration,
            SportModel sport,
            GruppoSwitchLiveModel gruppoSwitch) : base(cacheDuration)
        {
            this.sport = sport;
            this.gruppoSwitch = gruppoSwitch;
        }

        /// <summary>
        /// Both sport and gruppoSwitch are read on every access, so neither may be null.
        /// </summary>
        protected override string BuildKey()
            => KeyFactory.Live.GetEventiLiveKey("na_get_switch_preflive_am", sport.Codice, gruppoSwitch.Codice);
    }
}
