/*
 * Reads one integer from the JSON key counter into Counter.
 */
namespace SharedLayer.Models
{
    public class CounterPrimoPianoModel
    {
        [Newtonsoft.Json.JsonProperty(PropertyName = "counter")]
        public int Counter { get; set; }
    }
}
