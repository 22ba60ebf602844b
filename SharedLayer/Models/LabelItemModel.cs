/*
 * Pairs description and image strings with a Searching flag that defaults to false.
 */
namespace SharedLayer.Models
{
    public class LabelItemModel
    {
        public string Descrizione { get; set; }
        public string Image { get; set; }
        public bool Searching { get; set; }
    }
}
