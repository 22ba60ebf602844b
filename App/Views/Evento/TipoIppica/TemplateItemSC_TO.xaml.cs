/*
 * Builds a list cell for a race that passes the same view, cart type and race to each of three
 * child controls defined in the XAML. Any exception during construction is handed to
 * App.ManageException, so the constructor still returns.
 */
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemSC_TO : ViewCell
    {
        public TemplateItemSC_TO()
        {
            try
            {
                InitializeComponent();
            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public TemplateItemSC_TO(CorsaModel corsa, Interfaces.IView view, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();

                // The three child controls exist only after InitializeComponent, so they are
                // filled after it, each with the same three values.
                itemEvento1.View = view;
                itemEvento1.TipoCarrello = tipoCarrello;
                itemEvento1.Corsa = corsa;

                itemEvento2.View = view;
                itemEvento2.TipoCarrello = tipoCarrello;
                itemEvento2.Corsa = corsa;

                itemEvento3.View = view;
                itemEvento3.TipoCarrello = tipoCarrello;
                itemEvento3.Corsa = corsa;

            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
