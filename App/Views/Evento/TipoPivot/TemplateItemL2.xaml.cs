/*
 * A list cell holding two item views, which the parameterized constructor fills with the same
 * event, view, streaming flag and cart type. Any exception thrown during construction goes to
 * App.ManageException and does not propagate to the caller.
 */
using System;
using SharedLayer.Models;
using App.Interfaces;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoPivot
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemL2 : Xamarin.Forms.ViewCell
    {
        /// <summary>
        /// Loads only the layout and leaves both item views' properties unset.
        /// </summary>
        public TemplateItemL2()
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
        public TemplateItemL2(ManifestazioneModel manifestazione, IView view, Boolean streaming, Carrello tipoCarrello)
        {
            try
            {
                // Must run first, because it assigns itemEvento1 and itemEvento2; setting
                // properties before it would hit null fields.
                InitializeComponent();
                itemEvento1.Manifestazione = manifestazione;
                itemEvento1.View = view;
                itemEvento1.Streaming = streaming;
                itemEvento1.TipoCarrello = tipoCarrello;
                // The second item gets exactly the same four values as the first, so nothing here
                // sets the two apart.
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
