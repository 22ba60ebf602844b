/*
 * A live event cell with a single odd control, itemEvento1. The second constructor gives it the
 * event's competition, the owning view, the streaming flag and the cart kind.
 */
using App.Interfaces;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoLive
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    /// <summary>
    /// A live event row with one odd; a tap on the match raises the row's ItemTapped.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItem11 : ViewCell
    {
        /// <summary>
        /// Builds the layout only; itemEvento1 keeps its default settings.
        /// </summary>
        public TemplateItem11()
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

        public TemplateItem11(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                // InitializeComponent must run first because itemEvento1 exists only once the XAML
                // is loaded; a failure there skips the settings below.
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
