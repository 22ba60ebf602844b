using Xamarin.Forms;

namespace App.Controls
{
    /// <summary>
    /// The app's option button for the quota smart and stake-lowering choices of the cart
    /// (CarrelloView, CarrelloPopupView); the views read and set IsChecked.
    /// </summary>
    public class RadioButton : Xamarin.Forms.RadioButton
    {
    }
}
