/*
 * Generic row model that combines numeric codes and flags, up to five headers, descriptive
 * strings, an optional date and nested models from the manifestation group down to five
 * EventoModel slots, a MarcatoreModel and Headers. It stores values and has no behaviour of its
 * own.
 */
using Newtonsoft.Json;
using SharedLayer.Marcatori;
using System;

namespace SharedLayer.Models
{
    /// <summary>
    /// Null members are left out when Newtonsoft.Json writes this object, but value-type members
    /// such as CodiceDisciplina, FlagLista and Live are always written, including 0 and false.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class DataModel
    {
        public int CodiceDisciplina { get; set; }

        public string Tipo { get; set; }

        public int ExtraInfo { get; set; }

        public int NumeroInfoAggiuntive { get; set; }

        public int FlagLista { get; set; }

        public int FlagLeague { get; set; }

        public bool FlagListaVirtual { get; set; }

        public string TemplateName { get; set; }

        public string Header1 { get; set; }
        public string Header2 { get; set; }
        public string Header3 { get; set; }
        public string Header4 { get; set; }
        public string Header5 { get; set; }

        public string DescrizioneSearch { get; set; }

        public string DescrizioneDisciplina { get; set; }

        public string DescrizioneManifestazione { get; set; }

        public string DescrizioneGruppoManifestazione { get; set; }

        public string DataRaggruppamento { get; set; }

        /// <summary>
        /// Nullable, so a missing date is omitted instead of being written as DateTime.MinValue.
        /// </summary>
        public DateTime? DataManifestazione { get; set; }

        /// <summary>
        /// Defaults to true, unlike IsVisibleOrario below, which starts null and is therefore
        /// omitted from the JSON until assigned.
        /// </summary>
        public bool? IsVisibleSeparator { get; set; } = true;

        public bool? IsVisibleOrario { get; set; }

        public bool Live { get; set; }

        public LabelItemModel Label { get; set; }

        public GruppoManifestazioneModel GruppoManifestazione { get; set; }

        public ManifestazioneModel Manifestazione { get; set; }

        public GruppoTipoScommessaModel GruppoTipoScommessa { get; set; }

        public TipoScommessaModel TipoScommessa { get; set; }

        public TipoScommessaLiteModel TipoScommessaLite { get; set; }

        public AvvenimentoModel Avvenimento { get; set; }

        public EventoModel Evento1 { get; set; }

        public EventoModel Evento2 { get; set; }

        public EventoModel Evento3 { get; set; }

        public EventoModel Evento4 { get; set; }

        public EventoModel Evento5 { get; set; }

        public MarcatoreModel Marcatore { get; set; }

        public Headers Headers { get; set; }
    }
}
