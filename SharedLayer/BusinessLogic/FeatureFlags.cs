/*
 * Plain settings object with four boolean switches named for distributed caching areas; each is
 * false until set.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SharedLayer.BusinessLogic
{
    public sealed class FeatureFlags
    {
        public bool DistributedCache { get; set; }
        public bool DistributedCachePrimoPiano { get; set; }
        public bool DistributedCacheConto { get; set; }
        public bool DistributedCacheLive { get; set; }
    }
}
