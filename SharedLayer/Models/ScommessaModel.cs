using System;
using System.Collections.Generic;

namespace SharedLayer.Models
{
    /// <summary>
    /// One entry of the slip as it is sent to the server: the event with the bet types and
    /// outcomes chosen on it, or, for horse racing, the race with its bet types; Fissa marks an
    /// entry that is part of every combination of a system bet.
    /// </summary>
    [Serializable]
    public class ScommessaModel
    {
        public AvvenimentoModel Avvenimento { get; set; }
        public IList<TipoScommessaModel> TipoScommessas { get; set; }
        public CorsaModel Corsa { get; set; }
        public IList<TipoScommessaIppicaModel> TipoScommessaIppicas { get; set; }
        public bool Fissa { get; set; }

        public ScommessaModel(AvvenimentoModel avvenimento, IList<TipoScommessaModel> tipoScommessas)
        {
            Avvenimento = avvenimento;
            TipoScommessas = tipoScommessas;
        }

        public ScommessaModel(AvvenimentoModel avvenimento, IList<TipoScommessaModel> tipoScommessas, CorsaModel corsa, IList<TipoScommessaIppicaModel> tipoScommessaIppicas)
            : this(avvenimento, tipoScommessas)
        {
            Corsa = corsa;
            TipoScommessaIppicas = tipoScommessaIppicas;
        }
    }
}
