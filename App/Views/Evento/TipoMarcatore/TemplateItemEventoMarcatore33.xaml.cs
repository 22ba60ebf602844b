/*
 * Builds a list cell whose XAML holds three event item controls, and gives all three the same
 * event data, view, streaming flag and cart type. The XAML tree is built first, then the four
 * values are copied into one control after another. An exception at any step goes to
 * App.ManageException and is not rethrown, so only the controls set before the failure keep their
 * values.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using App;
using App.Interfaces;
using SharedLayer.Models;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Views.Evento.TipoMarcatore
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemEventoMarcatore33 : ViewCell
    {
        public TemplateItemEventoMarcatore33()
        {
            try
            {
                InitializeComponent();
            }
            catch(Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public TemplateItemEventoMarcatore33(ManifestazioneModel manifestazione, IView view, Boolean streaming, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();
                // These fields exist only after InitializeComponent has run, so this order must
                // stay.
                itemEvento1.Manifestazione = manifestazione;
                itemEvento1.View = view;
                itemEvento1.Streaming = streaming;
                itemEvento1.TipoCarrello = tipoCarrello;
                itemEvento2.Manifestazione = manifestazione;
                itemEvento2.View = view;
                itemEvento2.Streaming = streaming;
                itemEvento2.TipoCarrello = tipoCarrello;
                itemEvento3.Manifestazione = manifestazione;
                itemEvento3.View = view;
                itemEvento3.Streaming = streaming;
                itemEvento3.TipoCarrello = tipoCarrello;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
