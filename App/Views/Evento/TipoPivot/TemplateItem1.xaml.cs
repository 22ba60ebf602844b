/*
 * Builds a one-odd pivot cell from its XAML. The second constructor passes the event context, made
 * of the manifestazione, view, streaming flag and cart type, to its single odd control,
 * itemEvento1.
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
    /// A pivot row of 1 odd side by side (Evento1..Evento1).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItem1 : ViewCell
    {
        public TemplateItem1()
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
        /// An exception in InitializeComponent skips every assignment and goes to
        /// App.ManageException; the cell is returned anyway, without context.
        /// </summary>
        public TemplateItem1(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();
                itemEvento1.Manifestazione = manifestazione;
                itemEvento1.View = view;
                itemEvento1.Streaming = streaming;
                itemEvento1.TipoCarrello = tipoCarrello;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
