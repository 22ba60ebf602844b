/*
 * Builds a scorer-line cell from its XAML. The second constructor copies one event context into
 * both odd controls, itemEvento1 and itemEvento2, so the two columns of the line share it. That
 * context is the manifestazione, the view, the streaming flag and the cart type.
 */
using App.Interfaces;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoMarcatore
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    /// <summary>
    /// A line of a scorer market: its description (Label) and two odds (Evento1, Evento2).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemMarcatoreLinee : ViewCell
    {
        public TemplateItemMarcatoreLinee()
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
        /// Any exception, from InitializeComponent or from a setter, goes to App.ManageException
        /// and the cell is still returned. A failure while setting itemEvento1 leaves itemEvento2
        /// without its context.
        /// </summary>
        public TemplateItemMarcatoreLinee(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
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
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
