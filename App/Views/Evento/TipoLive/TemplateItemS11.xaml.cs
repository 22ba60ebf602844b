using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoLive
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemS11 : ViewCell
    {
        /// <summary>
        /// Used by ItemTemplateEventoSelector: builds the cell, then gives each event item the
        /// competition, the hosting view, the streaming flag and the slip type.
        /// </summary>
        public TemplateItemS11(SharedLayer.Models.ManifestazioneModel manifestazione, global::App.Interfaces.IView view, bool streaming, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();

                // The items exist only once InitializeComponent has run.
                itemEvento1.Manifestazione = manifestazione;
                itemEvento1.View = view;
                itemEvento1.Streaming = streaming;
                itemEvento1.TipoCarrello = tipoCarrello;
            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Code-behind for the cell; all layout and data bindings live in the XAML.
        /// </summary>
        public TemplateItemS11()
        {
            // Builds the compiled XAML tree, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
