/*
 * Carries three numbered Cavallo/Quota string pairs; the Quota values stay text and are never
 * parsed as numbers.
 */
namespace SharedLayer.Models
{
    public class InfoViewModel
    {
        public string Cavallo1 { get; set; }
        public string Quota1 { get; set; }
        public string Cavallo2 { get; set; }
        public string Quota2 { get; set; }
        public string Cavallo3 { get; set; }
        public string Quota3 { get; set; }
   }
}
