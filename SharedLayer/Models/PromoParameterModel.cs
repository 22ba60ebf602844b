/*
 * Carries two strings, Action and BackUrl, with no validation or logic.
 */
namespace SharedLayer.Models
{
    public class PromoParameterModel
    {
        public string Action { get; set; }
        public string BackUrl { get; set; }
    }
}
