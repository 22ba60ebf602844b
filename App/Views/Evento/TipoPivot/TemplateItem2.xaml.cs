/*
 * Xamarin.Forms list cell, compiled from XAML, that holds two event item controls. The
 * four-argument constructor gives both controls the same event, view, streaming flag and cart
 * type. Any exception during setup goes to App.ManageException instead of being thrown.
 */
using App.Interfaces;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoPivot
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItem2 : ViewCell
    {
        /// <summary>
        /// Builds only the XAML layout, so both item controls are left unconfigured.
        /// </summary>
        public TemplateItem2()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the cell may end up only partly built.
                App.ManageException(ex);
            }
        }

        public TemplateItem2(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();
                // These assignments must come after InitializeComponent, which creates itemEvento1
                // and itemEvento2.
                itemEvento1.Manifestazione = manifestazione;
                itemEvento1.View = view;
                itemEvento1.Streaming = streaming;
                itemEvento1.TipoCarrello = tipoCarrello;
                itemEvento2.Manifestazione = manifestazione;
                itemEvento2.View = view;
                itemEvento2.Streaming = streaming;
                itemEvento2.TipoCarrello = tipoCarrello;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
