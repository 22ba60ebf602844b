/*
 * Bundles a list of sports with a list of DataModel rows for a search result.
 */
using System.Collections.Generic;

namespace SharedLayer.Models
{
    public class DataSearchModel
    {
        public List<SportModel> Sports { get; set; }

        public List<DataModel> DataModels { get; set; }
    }
}
