using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoLive
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemS33 : ViewCell
    {
        /// <summary>
        /// Used by ItemTemplateEventoSelector: builds the cell, then gives each event item the
        /// competition, the hosting view, the streaming flag and the slip type.
        /// </summary>
        public TemplateItemS33(SharedLayer.Models.ManifestazioneModel manifestazione, global::App.Interfaces.IView view, bool streaming, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();

                // The items exist only once InitializeComponent has run.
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
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Row cell for a live match; all content comes from XAML bindings.
        /// </summary>
        public TemplateItemS33()
        {
            // Builds the XAML tree; named controls are null before this runs.
            InitializeComponent();
        }
    }
}
