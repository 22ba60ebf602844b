/*
 * Carries two nullable flags and an OpenMode string; a null flag stays distinct from false.
 */
namespace SharedLayer.Models
{
    public class BannerParameterModel
    {
        public bool? ForceLogin { get; set; }
        public string OpenMode { get; set; }
        public bool? VideoLive { get; set; }
    }
}
