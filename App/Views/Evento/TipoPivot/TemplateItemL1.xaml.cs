/*
 * A list cell whose child view itemEvento1 comes from the XAML loaded by InitializeComponent; the
 * parameterized constructor then hands that child the event model, host view, streaming flag and
 * cart type. Both constructors pass construction errors to App.ManageException instead of
 * throwing.
 */
using App.Interfaces;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoPivot
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemL1 : ViewCell
    {
        /// <summary>
        /// Builds only the layout and leaves itemEvento1's properties unset.
        /// </summary>
        public TemplateItemL1()
        {
            try 
            { 
                InitializeComponent();
            }
            catch(Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public TemplateItemL1(ManifestazioneModel manifestazione, IView view, Boolean streaming,Tipo.Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();
                // InitializeComponent must run first because it creates itemEvento1; if it throws,
                // these assignments are skipped.
                this.itemEvento1.Manifestazione = manifestazione;
                this.itemEvento1.View = view;
                this.itemEvento1.Streaming = streaming;
                this.itemEvento1.TipoCarrello = tipoCarrello;
            }
            catch(Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
