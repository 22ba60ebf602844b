/*
 * Caches the MarcatoriTipoInformazioneAggiuntivaModel list under a key built from a fixed name
 * with no instance data; it lives 15 minutes unless another lifetime is passed in.
 */
using System;
using System.Collections.Generic;
using SharedLayer.Factory;
using SharedLayer.Marcatori;

namespace SharedLayer.Cache.Models.Marcatori.Configurations
{
    public class GetMarcatoriTipoInformazioneAggiuntivaCache : CacheBase<List<MarcatoriTipoInformazioneAggiuntivaModel>>
    {
        public GetMarcatoriTipoInformazioneAggiuntivaCache() : base(TimeSpan.FromMinutes(15)) { }

        public GetMarcatoriTipoInformazioneAggiuntivaCache(TimeSpan cacheDuration) : base(cacheDuration) { }

        protected override string BuildKey()
            => KeyFactory.Marcatori.GetMarcatoriTipoInformazioneAggiuntivaKey("na_tipo_informazione_aggiuntiva");
    }
}
