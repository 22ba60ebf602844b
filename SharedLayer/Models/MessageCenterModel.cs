/*
 * Describes a message with styling, closing options and a list of MessageAzioneModel actions.
 * Every value field is nullable, so unset stays distinct from false or zero, and NumeroAzioni is
 * stored apart from Azioni, so nothing keeps it equal to the list's count.
 */
using System.Collections.Generic;

namespace SharedLayer.Models
{
    public class MessageCenterModel
    {
        public int? TemplateId { get; set; }
        public string BackgroundColor { get; set; }
        public bool? ShowChiusura { get; set; }
        public bool? NeverShowAgain { get; set; }
        public string Icon { get; set; }
        public string Messaggio { get; set; }
        public int? NumeroAzioni { get; set; }
        public IList<MessageAzioneModel> Azioni { get; set; }
    }

    public class MessageAzioneModel
    {
        public string Testo { get; set; }
        public string Link { get; set; }
        public string Target { get; set; }
        public bool? Evidenza { get; set; }
        public string BackgroundColor { get; set; }
    }
}
