using App.Views.GruppoSwitchLive;
using SharedLayer.Models;

namespace App.Models
{
    /// <summary>
    /// The live group-switch item chosen for a sport (NavigatorService.GruppiSwitchLiveSelected),
    /// one entry a sport, so the choice is restored when that sport's groups are built again.
    /// </summary>
    public class GruppoSwitchLiveSelectedModel
    {
        public SportModel Sport { get; set; }
        public GruppoSwitchLiveItem Item { get; set; }
    }
}
