using System.Collections.Generic;

using Newtonsoft.Json;
using App.Interfaces;
using SharedLayer.Models;

namespace App.Models
{
    /// <summary>
    /// One entry of the slip: the event (or, for horse racing, the race) with the bet types and
    /// outcomes chosen on it, and the odds tiles they were picked from.
    /// </summary>
    public class ScommessaGroupModel
    {
        #region Properties

        public SportModel Sport { get; set; }

        public ManifestazioneModel Manifestazione { get; set; }

        public AvvenimentoModel Avvenimento { get; set; }

        public List<TipoScommessaModel> TipoScommessas { get; set; }

        public CorsaModel Corsa { get; set; }

        public List<TipoScommessaIppicaModel> TipoScommessaIppicas { get; set; }

        /// <summary>
        /// The tiles the outcomes were picked from; they are views, so they are never written out.
        /// </summary>
        [JsonIgnore]
        public List<IEventoItem> Items { get; set; }

        /// <summary>
        /// Marks the entry as fixed ("fissa") in a system bet: it is part of every combination.
        /// </summary>
        public bool Fissa { get; set; }

        #endregion

        #region Constructors

        public ScommessaGroupModel()
        {
        }

        public ScommessaGroupModel(AvvenimentoModel avvenimento, List<TipoScommessaModel> tipoScommessas, List<IEventoItem> items, CorsaModel corsa, List<TipoScommessaIppicaModel> tipoScommessaIppicas)
        {
            Avvenimento = avvenimento;
            TipoScommessas = tipoScommessas;
            Items = items;
            Corsa = corsa;
            TipoScommessaIppicas = tipoScommessaIppicas;
        }

        #endregion
    }
}
