/*
 * Builds a list cell holding two embedded item views and gives both the same race, view, cart type
 * and list flag 0.
 */
using System;
using App.Interfaces;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemSC_32 : ViewCell
    {
        /// <summary>
        /// Loads only the layout, so neither embedded item gets a race, view or cart type.
        /// </summary>
        public TemplateItemSC_32()
        {
            InitializeComponent();
        }
        public TemplateItemSC_32(CorsaModel corsa, IView view, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();
                itemEvento1.Corsa = corsa;
                itemEvento1.FlagLista = 0;
                itemEvento1.View = view;
                itemEvento1.TipoCarrello = tipoCarrello;

                itemEvento2.Corsa = corsa;
                itemEvento2.FlagLista = 0;
                itemEvento2.View = view;
                itemEvento2.TipoCarrello = tipoCarrello;


            }
            catch (Exception ex)
            {
                // Errors from loading the layout or setting the items go to App.ManageException,
                // and the constructor still returns a cell that may be only partly set up.
                App.ManageException(ex);
            }
        }
    }
}
