/*
 * Adds nothing to ResponseModel; it only names a separate type whose constructor calls the base
 * constructor.
 */
namespace SharedLayer.Models
{
    public class KeepAliveModel : ResponseModel
    {
        public KeepAliveModel() : base()
        {

        }
    }
}
