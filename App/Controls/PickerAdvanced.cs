using Xamarin.Forms;

namespace App.Controls
{
    /// <summary>
    /// The cart's multiplier picker (CarrelloView, CarrelloBottomsheetView): a Picker whose look
    /// (text alignment, size, colour) the views set.
    /// </summary>
    public class PickerAdvanced : Picker
    {
    }
}
