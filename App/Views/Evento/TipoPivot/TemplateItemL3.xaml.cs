/*
 * A Xamarin.Forms list cell whose XAML holds three event items; the argument constructor gives all
 * three the same manifestation, view, streaming flag and cart type. Any exception during
 * construction goes to App.ManageException rather than being thrown.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using App.Interfaces;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;

namespace App.Views.Evento.TipoPivot
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemL3 : ViewCell
    {
        /// <summary>
        /// Builds the layout only, leaving the three items' properties unset.
        /// </summary>
        public TemplateItemL3()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // The exception is handled here, so the caller still receives the cell, possibly
                // without its XAML content.
                App.ManageException(ex);
            }
        }

        public TemplateItemL3(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                // Must run first, because it creates itemEvento1–3; assigning before it would hit
                // null references.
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
                // If an assignment throws, the items after it keep their defaults.
                App.ManageException(ex);
            }
        }
    }
}
