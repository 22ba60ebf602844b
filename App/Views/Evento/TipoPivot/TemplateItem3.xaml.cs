/*
 * Builds a three-odd pivot cell from its XAML. The second constructor copies one event context,
 * made of the manifestazione, view, streaming flag and cart type, into itemEvento1, itemEvento2
 * and itemEvento3, so all three columns of a row share it.
 */
using App.Interfaces;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoPivot
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    /// <summary>
    /// A pivot row of 3 odds side by side (Evento1..Evento3).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItem3 : ViewCell
    {
        public TemplateItem3()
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

        /// <summary>
        /// The copy runs control by control inside one try block. An exception stops it where it
        /// happens and goes to App.ManageException, and the cell is still returned with the later
        /// controls unset.
        /// </summary>
        public TemplateItem3(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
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
                App.ManageException(ex);
            }
        }
    }
}
