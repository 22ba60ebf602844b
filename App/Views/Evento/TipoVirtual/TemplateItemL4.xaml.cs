/*
 * Xamarin.Forms list cell whose XAML holds four event item views; the parameterised constructor
 * gives all four the same event, view, streaming flag and cart type. Both constructors load the
 * XAML first and pass any exception to App.ManageException instead of rethrowing it.
 */
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoVirtual
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    ///<summary>
    /// L4 :[ Template che contiene 4 eventi virtuali]
    ///</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemL4 : ViewCell
    {
        /// <summary>
        /// Only loads the XAML, so the four item views keep whatever defaults they have.
        /// </summary>
        public TemplateItemL4()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // The catch does not rethrow, so the cell is still created, possibly without its
                // content.
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Costruttore con parametri
        /// </summary>
        public TemplateItemL4(ManifestazioneModel manifestazione, Interfaces.IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                // Must run first, because it creates itemEvento1 to itemEvento4; before this call
                // those fields are null.
                InitializeComponent();

                //Passo l'oggetto da visualizzare
                this.itemEvento1.Manifestazione = manifestazione;
                this.itemEvento1.View = view;
                this.itemEvento1.Streaming = streaming;
                this.itemEvento1.TipoCarrello = tipoCarrello;

                // Every slot gets identical values, so nothing here picks a different event for
                // each of the four.
                this.itemEvento2.Manifestazione = manifestazione;
                this.itemEvento2.View = view;
                this.itemEvento2.Streaming = streaming;
                this.itemEvento2.TipoCarrello = tipoCarrello;

                this.itemEvento3.Manifestazione = manifestazione;
                this.itemEvento3.View = view;
                this.itemEvento3.Streaming = streaming;
                this.itemEvento3.TipoCarrello = tipoCarrello;

                this.itemEvento4.Manifestazione = manifestazione;
                this.itemEvento4.View = view;
                this.itemEvento4.Streaming = streaming;
                this.itemEvento4.TipoCarrello = tipoCarrello;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
