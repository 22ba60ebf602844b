/*
 * A list cell template whose XAML-defined itemEvento element is labelled "SELEZIONA LA QUOTA". The
 * parameterised constructor also passes the event, the host view, the streaming flag and the cart
 * type down to that element. The parameterless constructor leaves those unset.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoMarcatore
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemComboSelezioneQuotaMarcatore : ViewCell
    {
        public TemplateItemComboSelezioneQuotaMarcatore()
        {
            try
            {
                InitializeComponent();
                itemEvento.Label = "SELEZIONA LA QUOTA";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public TemplateItemComboSelezioneQuotaMarcatore(SharedLayer.Models.ManifestazioneModel manifestazione, Interfaces.IView view, bool streaming, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();
                itemEvento.Label = "SELEZIONA LA QUOTA";
                itemEvento.Manifestazione = manifestazione;
                itemEvento.View = view;
                itemEvento.Streaming = streaming;
                // These assignments run after InitializeComponent, which creates itemEvento. If
                // initialisation throws, the catch reports the error and the cell is left without
                // these values.
                itemEvento.TipoCarrello = tipoCarrello;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
