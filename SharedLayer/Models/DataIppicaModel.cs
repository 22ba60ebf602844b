/*
 * Flat row model made of a template name, text fields, four headers, three paired name/quota info
 * strings, five EventoIppicaModel slots and a CorsaModel. Every member is a settable property with
 * no logic of its own.
 */
using Newtonsoft.Json;
using System;

namespace SharedLayer.Models
{
    /// <summary>
    /// With ItemNullValueHandling.Ignore, Newtonsoft.Json skips null members when writing, so unset
    /// strings, nullable ints and empty Evento slots never appear in the JSON.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class DataIppicaModel
    {
        public string TemplateName { get; set; }

        public string DescrizioneIppodromo { get; set; }
        public string DescrizioneStato { get; set; }
        public string InfoAggiuntiva1 { get; set; }
        public string InfoAggiuntiva2 { get; set; }
        /// <summary>
        /// Nullable, so an absent number is dropped from the JSON rather than written as 0.
        /// </summary>
        public int? NumeroArrivo { get; set; }
        public string Arrivi { get; set; }

        public string Header1 { get; set; }
        public string Header2 { get; set; }
        public string Header3 { get; set; }
        public string Header4 { get; set; }

        public string NomeCavallo { get; set; }
        public string Giubba { get; set; }
        public string RapportoScuderia { get; set; }
        public string Gabbia { get; set; }
        public string Nazionalita { get; set; }
        public string Eta { get; set; }

        public string InfoView1Cavallo { get; set; }
        public string InfoView1Quota { get; set; }

        public string InfoView2Cavallo { get; set; }
        public string InfoView2Quota { get; set; }

        public string InfoView3Cavallo { get; set; }
        public string InfoView3Quota { get; set; }

        public EventoIppicaModel Evento1 { get; set; }
        public EventoIppicaModel Evento2 { get; set; }
        public EventoIppicaModel Evento3 { get; set; }
        public EventoIppicaModel Evento4 { get; set; }
        public EventoIppicaModel Evento5 { get; set; }

        public CorsaModel Corsa { get; set; }

        /// <summary>
        /// Both flags start as true, so a new instance writes them as true; only setting them to
        /// null drops them from the output.
        /// </summary>
        public bool? IsVisibleSeparator { get; set; } = true;
        public bool? IsVisibleIppodromo { get; set; } = true;
    }
}
