/*
 * A list cell that holds two event items for one race. The three-argument constructor hands the
 * same view, cart type and race to both items. Any exception during construction is passed to the
 * app's exception handler instead of propagating to the caller.
 */
using App.Interfaces;
using SharedLayer.BusinessLogic.Enumeration;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using SharedLayer.Services;
using System;
using System.Dynamic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Diagnostics;

namespace App.Views.Evento.TipoIppica
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    /// <summary>
    /// Grafica preposta alla visualizzazione dell'item composto da due eventi
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemSC_AO : ViewCell
    {
        /// <summary>
        /// The parameterless constructor only builds the controls, so neither item gets a view,
        /// cart type or race.
        /// </summary>
        public TemplateItemSC_AO()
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
        public TemplateItemSC_AO(CorsaModel corsa, IView view, Carrello tipoCarrello)
        {
            try
            {
                // This must run first, because itemEvento1 and itemEvento2 are null until the XAML
                // has loaded.
                InitializeComponent();
                itemEvento1.View = view;
                itemEvento1.TipoCarrello = tipoCarrello;
                itemEvento1.Corsa = corsa;

                // The second item receives exactly the same values as the first, so both are bound
                // to the same race.
                itemEvento2.View = view;
                itemEvento2.TipoCarrello = tipoCarrello;
                itemEvento2.Corsa = corsa;
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }
    }
}
