/*
 * A list cell that loads three item controls from its XAML and, through the parameterized
 * constructor, gives all three the same event, view, streaming flag and cart type with FlagLista
 * 0. Both constructors pass any exception to App.ManageException, so a cell whose setup fails is
 * still returned, partly configured, instead of throwing.
 */
using App.Interfaces;
using App.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Views.Evento.TipoNessuna
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItem33 : ViewCell
    {
        /// <summary>
        /// Loads only the layout, leaving the three items without an event or view.
        /// </summary>
        public TemplateItem33()
        {
            try
            {
                this.InitializeComponent();

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

        }


        public TemplateItem33(SharedLayer.Models.ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {

            try
            {
                this.InitializeComponent();
                // itemEvento1 to itemEvento3 exist only after InitializeComponent, so these
                // assignments must follow it.
                itemEvento1.Manifestazione = manifestazione;
                itemEvento1.FlagLista = 0;
                itemEvento1.View = view;
                itemEvento1.Streaming = streaming;
                itemEvento1.TipoCarrello = tipoCarrello;
                itemEvento2.Manifestazione = manifestazione;
                itemEvento2.FlagLista = 0;
                itemEvento2.View = view;
                itemEvento2.Streaming = streaming;
                itemEvento2.TipoCarrello = tipoCarrello;

                itemEvento3.Manifestazione = manifestazione;
                itemEvento3.FlagLista = 0;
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
