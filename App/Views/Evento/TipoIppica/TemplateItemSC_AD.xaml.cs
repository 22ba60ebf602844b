/*
 * Builds a list cell for one race: the constructor loads the XAML layout, then hands the view,
 * cart type and race to the inner item control, and sends any exception to App.ManageException
 * instead of throwing it.
 */
using App.Interfaces;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemSC_AD : ViewCell
    {
        public TemplateItemSC_AD()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex) { App.ManageException(ex); }
        }

        public TemplateItemSC_AD(CorsaModel corsa, IView view, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();

                // itemEvento1 exists only after InitializeComponent has run, so these assignments
                // must come after it.
                this.itemEvento1.View = view;
                this.itemEvento1.TipoCarrello = tipoCarrello;

                this.itemEvento1.Corsa = corsa;
            }
            catch (Exception ex){ App.ManageException(ex); }
        }
    }
}
