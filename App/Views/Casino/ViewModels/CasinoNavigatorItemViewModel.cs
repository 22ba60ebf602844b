using SharedLayer.Models.Casino;

namespace App.Views.Casino.ViewModels
{
    /// <summary>
    /// One entry of the casino navigator, passed on when the user selects it.
    /// </summary>
    public class CasinoNavigatorItemViewModel
    {
        public CasinoNavigatorItemModel Item { get; set; }
    }
}
