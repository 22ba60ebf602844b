using System.Collections.Generic;

namespace SharedLayer.Models
{
    /// <summary>
    /// The navigation tree kept in memory (NavigatorService.StaticNavigation): the sports of the
    /// schedule, the top, live and virtual sports, the horse-racing schedule (Diarios), the
    /// standard bonuses used when the user has none of his own, and the bet-type explanations.
    /// </summary>
    public class NavigationModel
    {
        public List<SportModel> Sports { get; set; }
        public List<SportModel> SportsTop { get; set; }
        public List<SportModel> SportsLive { get; set; }
        public List<SportModel> SportsVirtual { get; set; }
        public List<DiarioModel> Diarios { get; set; }
        public BonusMultiplaModel BonusMultiplaStandard { get; set; }
        public BonusSistemaModel BonusSistemaStandard { get; set; }
        public IList<BonusMultiplaVirtualModel> BonusMultiplaVirtuals { get; set; }
        public IList<InfoScommessaModel> InfoScommessas { get; set; }
        public IList<InfoScommessaModel> InfoScommessasIppica { get; set; }
    }
}
