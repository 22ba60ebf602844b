/*
 * Pairs an AvvenimentoModel with a TipoScommessaModel in one serializable object.
 */
using System;

namespace SharedLayer.Models
{
    [Serializable]
    public class EsitoScommessaModel
    {
        public AvvenimentoModel Avvenimento { get; set; }
        public TipoScommessaModel TipoScommessa { get; set; }
    }
}
