/*
 * A live event cell with three odd controls, itemEvento1 to itemEvento3. The second constructor
 * gives all three the same competition, owning view, streaming flag and cart kind.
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
    /// A live event row with three odds; a tap on the match raises the row's ItemTapped.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItem33 : ViewCell
    {
        /// <summary>
        /// Builds the layout only, with none of the three controls configured.
        /// </summary>
        public TemplateItem33()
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

        public TemplateItem33(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                // Runs before the settings because the three controls come from the XAML. A throw
                // partway leaves the later settings undone: for example, an error on itemEvento2
                // leaves its remaining settings and all of itemEvento3's at their defaults.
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
