/*
 * A Xamarin.Forms list cell that wraps two item controls from its XAML and gives both the same
 * race, view and cart type. Exceptions raised while building the cell go to App.ManageException
 * instead of propagating.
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
    public partial class TemplateItemTOTVP : ViewCell
    {
        public TemplateItemTOTVP()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public TemplateItemTOTVP(CorsaModel Corsa, IView view, Carrello tipoCarrello)
        {
            try
            {
                // This must run before the assignments below, because it creates itemEvento1 and
                // itemEvento2 from the XAML.
                InitializeComponent();

                this.itemEvento1.View = view;
                this.itemEvento1.TipoCarrello = tipoCarrello;
                this.itemEvento1.Corsa = Corsa;

                // The second item gets the same three values as the first.
                this.itemEvento2.View = view;
                this.itemEvento2.TipoCarrello = tipoCarrello;
                this.itemEvento2.Corsa = Corsa;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
