/*
 * Wraps a single private token string.
 */
namespace SharedLayer.Models
{
    public class PrivateTokenModel
    {
        public string PrivateToken { get; set; }
    }
}
