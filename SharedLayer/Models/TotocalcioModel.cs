/*
 * Holds a single ExternalSGP string, the same shape as AdrenalinikModel.
 */
namespace SharedLayer.Models
{
    public class TotocalcioModel
    {
        public string ExternalSGP { get; set; }
    }
}
