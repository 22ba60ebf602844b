/*
 * A ContoModel list that also carries a title and an image; the constructor copies the passed
 * list's items into itself.
 */
using System.Collections.Generic;

namespace SharedLayer.Models
{
    public class ContoGroupModel : List<ContoModel>
    {
        public string Titolo { get; set; }
        public string Image { get; set; }

        public ContoGroupModel(List<ContoModel> models) : base(models)
        {
        }
    }
}
