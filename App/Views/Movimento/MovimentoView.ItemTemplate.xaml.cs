using App.Interfaces;
using SharedLayer;
using SharedLayer.Models;
using Syncfusion.SfNumericUpDown.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Movimento
{
    /// <summary>
    /// Visualizza la lista dei movimenti effettuati dall'utente. Ogni movimento è visualizzato come un'istanza di MovimentoItem
    /// </summary>
    public partial class MovimentoView : ContentView, IView
    {
        #region attributi

        /// <summary>
        /// Each item created from the template gets its Model bound to the whole list element, so
        /// MovimentoItem redraws whenever the item's binding context changes.
        /// </summary>
        private readonly DataTemplate movimentoItemTemplate = new DataTemplate(() =>
        {
            var item = new MovimentoItem();
            item.SetBinding(MovimentoItem.ModelProperty, ".");
            return item;
        });

        #endregion attributi
    }
}
