/*
 * Maps the JSON codice field that InfoAggLegabilitaCache collects into its set.
 */
namespace SharedLayer.Models.Legabilita
{
    public class InfoAggLegabilitaModel
    {
        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "codice")]
        public int Codice { get; set; }
    }
}
