/*
 * Holds one string, ExternalSGP, with no serialization attributes or logic.
 */
namespace SharedLayer.Models
{
    public class AdrenalinikModel
    {
        public string ExternalSGP { get; set; }
    }
}
