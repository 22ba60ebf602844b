/*
 * Builds a list cell with a single item view for one race, passing it the race, the hosting view
 * and the cart type with list flag 0. Setup exceptions go to App.ManageException rather than
 * propagating.
 */
using App.Interfaces;
using App.Models;
using SharedLayer.Models;
using Syncfusion.SfCalendar.XForms;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Views.Evento.TipoIppica
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemSC_31 : ViewCell
    {
        public TemplateItemSC_31()
        {
            // This form only loads the XAML, so the item gets no race, view or cart type.
            InitializeComponent();
        }

        public TemplateItemSC_31(CorsaModel corsa, IView view, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();

                itemEvento1.Corsa = corsa;
                itemEvento1.FlagLista = 0;
                itemEvento1.View = view;
                itemEvento1.TipoCarrello = tipoCarrello;
              
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
