/*
 * Groups results into five separate lists. Prematch and live events share the AvvenimentoModel
 * type but are kept in different lists, and every list starts as null.
 */
using System.Collections.Generic;

namespace SharedLayer.Models
{
    public class RisultatiModel
    {
        public List<SportModel> Sports { get; set; }
        public List<ManifestazioneModel> Manifestazioni { get; set; }
        public List<AvvenimentoModel> AvvenimentiPrematch { get; set; }
        public List<AvvenimentoModel> AvvenimentiLive { get; set; }
        public List<GruppoTipoScommessaModel> GruppiTipiScommessePrematch { get; set; }
    }
}
