/*
 * A Xamarin.Forms list cell that holds three event item controls and passes each of them the same
 * event model, view, streaming flag and cart type. Exceptions during construction are handed to
 * App.ManageException rather than thrown.
 */
using System;
using App.Interfaces;
using SharedLayer.Models;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoVirtual
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemL3 : Xamarin.Forms.ViewCell
    {
        /// <summary>
        /// Builds only the layout, so the three items are left without an event or a view.
        /// </summary>
        public TemplateItemL3()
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

        public TemplateItemL3(ManifestazioneModel manifestazione, IView view,bool streaming, Carrello tipoCarrello)
        {
            try
            {
                // Must come before the assignments, because the named item fields are filled in
                // here and would still be null otherwise.
                InitializeComponent();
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
                // Items assigned before a failure keep their values, while the later ones stay
                // unset.
                App.ManageException(ex);
            }
        }
    }
}
