/*
 * Holds the image reference for one slider item.
 */
namespace SharedLayer.Models
{
    public class SliderModel
    {
        public string Image { get; set; }
    }
}
