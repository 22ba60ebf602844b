/*
 * Builds a list cell whose XAML-defined itemEvento1 child shows one manifestazione, configured
 * through the constructor arguments, and forwards the child's discipline and bet-type codes to
 * NavigatorService.ShowInfoScommessa when ShowInfoScommessa runs. Exceptions from setup or
 * navigation go to App.ManageException rather than propagating.
 */
using System;
using App.Services;
using App.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;

namespace App.Views.Evento.TipoMarcatore
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemEventoMarcatoreOneLine : ViewCell
    {
        /// <summary>
        /// Leaves itemEvento1 with whatever defaults the XAML gives it.
        /// </summary>
        public TemplateItemEventoMarcatoreOneLine()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }

        }

        public TemplateItemEventoMarcatoreOneLine(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();

                // These assignments must follow InitializeComponent, since itemEvento1 is only
                // created when the XAML loads.
                this.itemEvento1.Manifestazione = manifestazione;
                this.itemEvento1.View = view;
                this.itemEvento1.Streaming = streaming;
                this.itemEvento1.TipoCarrello = tipoCarrello;
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        private void ShowInfoScommessa(object sender, EventArgs e)
        {
            try {
                // If itemEvento1 or its Model is null, both codes are passed as null instead of
                // throwing here.
                NavigatorService.ShowInfoScommessa(this.itemEvento1?.Model?.CodiceDisciplina, this.itemEvento1?.Model?.CodiceTipoScommessa);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
