/*
 * Builds a list cell with two event item views from XAML, and its parameterized constructor gives
 * both the same event, view, streaming flag and cart type. Any exception during construction is
 * handed to App.ManageException instead of leaving the constructor.
 */
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using App.Interfaces;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoVirtual
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemL2 : ViewCell
    {
        /// <summary>
        /// Parameterless form only loads the XAML layout and leaves the item views' properties at
        /// their defaults.
        /// </summary>
        public TemplateItemL2()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception err)
            {
                App.ManageException(err);
            }

        }

        public TemplateItemL2(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                // This call must come first because it creates itemEvento1 and itemEvento2, which
                // are null before it runs.
                InitializeComponent();
                this.itemEvento1.Manifestazione = manifestazione;
                this.itemEvento1.View = view;
                this.itemEvento1.Streaming = streaming;
                this.itemEvento1.TipoCarrello = tipoCarrello;

                // The second item gets exactly the same four values as the first.
                this.itemEvento2.Manifestazione = manifestazione;
                this.itemEvento2.View = view;
                this.itemEvento2.Streaming = streaming;
                this.itemEvento2.TipoCarrello = tipoCarrello;
            }
            catch (Exception err)
            {
                App.ManageException(err);
            }
        }


    }
}
