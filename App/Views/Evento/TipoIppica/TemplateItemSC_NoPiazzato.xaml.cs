/*
 * A list cell whose XAML holds two event items; the data constructor gives both the same race,
 * view and cart type, and errors while building go to App.ManageException instead of propagating.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;

using App.Interfaces;


namespace App.Views.Evento.TipoIppica
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemSC_NoPiazzato : ViewCell
    {
        /// <summary>
        /// Builds the layout only; both items keep their default values.
        /// </summary>
        public TemplateItemSC_NoPiazzato()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }
        public TemplateItemSC_NoPiazzato(CorsaModel corsa, IView view, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();

                // This runs after InitializeComponent, which creates itemEvento1 and itemEvento2.
                this.itemEvento1.View = view;
                this.itemEvento1.TipoCarrello = tipoCarrello;
                this.itemEvento1.Corsa = corsa;

                this.itemEvento2.View = view;
                this.itemEvento2.TipoCarrello = tipoCarrello;
                this.itemEvento2.Corsa = corsa;
            }
            catch (Exception e)
            {
                // If a setter fails, the cell is still returned, possibly with only some items
                // set.
                App.ManageException(e);
            }
        }
    }
}
