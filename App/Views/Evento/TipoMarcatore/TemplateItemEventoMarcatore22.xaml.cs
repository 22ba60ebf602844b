/*
 * Builds a list cell whose XAML holds two event item controls, itemEvento1 and itemEvento2, and
 * gives both the same event data, view, streaming flag and cart type. Exceptions during setup go
 * to App.ManageException and are not rethrown, so the cell is still returned.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoMarcatore
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemEventoMarcatore22 : ViewCell
    {
        public TemplateItemEventoMarcatore22()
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

        public TemplateItemEventoMarcatore22(SharedLayer.Models.ManifestazioneModel manifestazione, global::App.Interfaces.IView view, Boolean streaming, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();
                // InitializeComponent must run first, because it creates itemEvento1 and
                // itemEvento2; before it, they are null.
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
