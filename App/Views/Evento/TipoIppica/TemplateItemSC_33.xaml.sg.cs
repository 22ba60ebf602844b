/*
 * A list cell that loads its XAML layout and hands one race, view and cart type to its three
 * embedded items. Any exception during setup is passed to App.ManageException rather than
 * rethrown.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemSC_33 : ViewCell
    {
        /// <summary>
        /// Only builds the layout; the three items keep whatever values the XAML gives them.
        /// </summary>
        public TemplateItemSC_33()
        {
            try
            {
                this.InitializeComponent();
            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Gives all three items the same race, view, cart type and a FlagLista of 0. If one
        /// assignment throws, the rest are skipped, yet the cell is still returned.
        /// </summary>
        public TemplateItemSC_33(SharedLayer.Models.CorsaModel corsa, global::App.Interfaces.IView view, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello tipoCarrello)
        {
            try
            {
                this.InitializeComponent();
                this.itemEvento1.Corsa = corsa;
                this.itemEvento1.FlagLista = 0;
                this.itemEvento1.View = view;
                this.itemEvento1.TipoCarrello = tipoCarrello;
                this.itemEvento2.Corsa = corsa;
                this.itemEvento2.FlagLista = 0;
                this.itemEvento2.View = view;
                this.itemEvento2.TipoCarrello = tipoCarrello;
                this.itemEvento3.Corsa = corsa;
                this.itemEvento3.FlagLista = 0;
                this.itemEvento3.View = view;
                this.itemEvento3.TipoCarrello = tipoCarrello;
            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
