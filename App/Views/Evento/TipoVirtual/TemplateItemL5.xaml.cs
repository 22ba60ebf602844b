/*
 * A Xamarin.Forms list cell that loads its XAML layout and, when given a manifestation, view,
 * streaming flag and cart type, copies those same four values onto each of its five child
 * elements, itemEvento1 through itemEvento5. Exceptions raised while building or assigning are
 * passed to App.ManageException rather than propagated.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoVirtual
{
    /// <summary>
    /// CELLA PER LA CATEGORIA 5 DI EVENTI. 
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemL5 : ViewCell
    {
        /// <summary>
        /// Only loads the layout, so the five child elements keep their default property values.
        /// </summary>
        public TemplateItemL5()
        {
            try
            {
                InitializeComponent();
            }
            catch (System.Exception ex)
            {
                // The exception is absorbed, so the cell is still created but may have no content.
                App.ManageException(ex);
            }
        }

        public TemplateItemL5(SharedLayer.Models.ManifestazioneModel manifestazione, Interfaces.IView view, bool streaming, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello tipoCarrello)
        {
            try
            {
                // Must run first, because the itemEvento fields are created by the XAML load and
                // would be null before it.
                InitializeComponent();
                // Every child gets identical values; if one assignment throws, the catch skips
                // every assignment after it, leaving those children unset.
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
                itemEvento4.Manifestazione = manifestazione;
                itemEvento4.View = view;
                itemEvento4.Streaming = streaming;
                itemEvento4.TipoCarrello = tipoCarrello;
                itemEvento5.Manifestazione = manifestazione;
                itemEvento5.View = view;
                itemEvento5.Streaming = streaming;
                itemEvento5.TipoCarrello = tipoCarrello;
            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
