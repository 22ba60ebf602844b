/*
 * Acts only as a container for two nested types: a Sport code that owns a list of Manifestazione
 * entries, each made of a code and a URL.
 */
using System.Collections.Generic;

namespace SharedLayer.Models
{
    public class MegafonoModel
    {
        public class Sport
        {
            public int Codice { get; set; }
            public IList<Manifestazione> Manifestazioni { get; set; }
        }

        public class Manifestazione
        {
            public int Codice { get; set; }
            public string UrlMegafono { get; set; }
        }
    }
}
