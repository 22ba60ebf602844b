/*
 * A list cell holding two event item views, itemEvento1 and itemEvento2, which receive the same
 * event, view, streaming flag and cart type. Exceptions during construction go to
 * App.ManageException instead of propagating, so a failed cell can still be created
 * half-initialised.
 */
using System;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using App.Interfaces;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoNessuna
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItem32 : ViewCell
	{
		/// <summary>
		/// Loads only the XAML layout, so both child items are left without an event or view.
		/// </summary>
		public TemplateItem32()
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

        public TemplateItem32(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                // Must run first, because it creates itemEvento1 and itemEvento2; assigning their
                // properties before it would throw.
                InitializeComponent();
                itemEvento1.Manifestazione = manifestazione;
                itemEvento1.FlagLista = 0;
                itemEvento1.View = view;
                itemEvento1.Streaming = streaming;
                itemEvento1.TipoCarrello = tipoCarrello;

                // The second item is given exactly the same values as the first, so both display
                // the same event.
                itemEvento2.Manifestazione = manifestazione;
                itemEvento2.FlagLista = 0;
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
