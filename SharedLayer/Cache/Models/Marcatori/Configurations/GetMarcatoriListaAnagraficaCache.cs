/*
 * Caches MarcatoriListaAnagraficaModel lists under a key built with all four numeric arguments set
 * to 0, so no instance data enters it; the default lifetime is 15 minutes.
 */
using System;
using System.Collections.Generic;
using SharedLayer.Factory;
using SharedLayer.Marcatori;

namespace SharedLayer.Cache.Models.Marcatori.Configurations
{
    public class GetMarcatoriListaAnagraficaCache : CacheBase<List<MarcatoriListaAnagraficaModel>>
    {
        public GetMarcatoriListaAnagraficaCache() : base(TimeSpan.FromMinutes(15)) { }

        public GetMarcatoriListaAnagraficaCache(TimeSpan cacheDuration) : base(cacheDuration) { }

        protected override string BuildKey()
           => KeyFactory.Marcatori.GetMarcatoriListaAnagraficaKey("ns_get_liste_anagrafiche",0,0,0,0);
    }
}
