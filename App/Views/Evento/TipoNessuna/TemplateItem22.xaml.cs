/*
 * A list cell whose layout holds two event items; the constructor that takes data gives both items
 * the same event, view, streaming flag and cart type, each with list flag zero. In both
 * constructors, exceptions from loading the layout or setting the items are caught and passed to
 * App.ManageException.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using App.Interfaces;
using App.Views.Evento.TipoNessuna;
using App.Views;

using Xamarin.Essentials;
using SharedLayer.Models;

namespace App.Views.Evento.TipoNessuna
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItem22 : ViewCell
    {
        /// <summary>
        /// Loads only the layout, so both items keep whatever values the layout gives them.
        /// </summary>
        public TemplateItem22()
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
        public TemplateItem22(ManifestazioneModel manifestazione, IView view, Boolean streaming, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();

                // Both items get identical values, so any new setting must be added to each.
                this.itemEvento1.Manifestazione = manifestazione;
                this.itemEvento1.FlagLista = 0;
                this.itemEvento1.View = view;
                this.itemEvento1.Streaming = streaming;
                this.itemEvento1.TipoCarrello = tipoCarrello;

                this.itemEvento2.Manifestazione = manifestazione;
                this.itemEvento2.FlagLista = 0;
                this.itemEvento2.View = view;
                this.itemEvento2.Streaming = streaming;
                this.itemEvento2.TipoCarrello = tipoCarrello;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
