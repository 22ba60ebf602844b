using System;
using System.Collections.Generic;

namespace SharedLayer.Models
{
    /// <summary>
    /// One combination of a system bet: the outcomes it joins.
    /// </summary>
    [Serializable]
    public class CombinazioneModel
    {
        public List<EventoModel> Eventi { get; set; }
    }
}
