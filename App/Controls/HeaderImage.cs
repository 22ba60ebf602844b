using Xamarin.Forms;

namespace App.Controls
{
    /// <summary>
    /// The header strip above a ticket (BigliettoItem, BigliettoItemContent, PrenotazioneItem,
    /// PrenotazioneDettaglioView); the views only hide it.
    /// </summary>
    public class HeaderImage : Image
    {
    }
}
