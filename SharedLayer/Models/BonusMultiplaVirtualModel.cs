/*
 * Maps the JSON keys molt_min, molt_max and perc to three integers through Newtonsoft attributes;
 * a missing key leaves that property at zero.
 */
using System;

namespace SharedLayer.Models
{
    [Serializable]
    public class BonusMultiplaVirtualModel
    {

        [Newtonsoft.Json.JsonProperty(PropertyName = "molt_min")]
        public int AvvenimentiMinimo { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "molt_max")]
        public int AvvenimentiMassimo { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "perc")]
        public int Percentuale { get; set; }
    }
}
