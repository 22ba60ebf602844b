/*
 * Builds a two-odd top-event card for the home page from its XAML, as a ContentView. The second
 * constructor copies one event context, made of the manifestazione, view, streaming flag and cart
 * type, into itemEvento1 and then itemEvento2, so both odds act on the same event.
 */
using App.Interfaces;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoTopHomePage
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    /// <summary>
    /// A match of the home page's top events with two odds: time, competition, bet type, the two teams and the odds.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItem22TopHomePage : ContentView
    {
        public TemplateItem22TopHomePage()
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
        /// An exception at any step goes to App.ManageException and the card is returned anyway.
        /// </summary>
        public TemplateItem22TopHomePage(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();
                itemEvento1.Manifestazione = manifestazione;
                itemEvento1.View = view;
                itemEvento1.Streaming = streaming;
                itemEvento1.TipoCarrello = tipoCarrello;
                // Reached only after itemEvento1 has been set without error.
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
