/*
 * Builds a list cell with two item views side by side, one labelled "CASA" with CodiceSquadra 1
 * and one labelled "OSPITI" with CodiceSquadra 2. Both get the same event, view, streaming flag
 * and cart type, so the two sides differ only by label and team code.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using App.Interfaces;
using SharedLayer.Models;
using SharedLayer.BusinessLogic.Enumeration;

namespace App.Views.Evento.TipoCombo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemCasaOspiti : ViewCell
    {
        /// <summary>
        /// Leaves both item views with only their XAML settings.
        /// </summary>
        public TemplateItemCasaOspiti()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            { App.ManageException(ex); }
        }

        #region Constructor

        public TemplateItemCasaOspiti(ManifestazioneModel manifestazione, IView view, bool streaming, Tipo.Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();

                // The home item is configured first, and the guest item below mirrors it apart
                // from the label and team code.
                itemEventoCasa.Label = "CASA";
                itemEventoCasa.Manifestazione = manifestazione;
                itemEventoCasa.CodiceSquadra = 1;
                itemEventoCasa.View = view;
                itemEventoCasa.Streaming = streaming;
                itemEventoCasa.TipoCarrello = tipoCarrello;

                // If any assignment above throws, this part is skipped and the error is handled
                // once by the catch.
                itemEventoOspiti.Label = "OSPITI";
                itemEventoOspiti.Manifestazione = manifestazione;
                itemEventoOspiti.CodiceSquadra = 2;
                itemEventoOspiti.View = view;
                itemEventoOspiti.Streaming = streaming;
                itemEventoOspiti.TipoCarrello = tipoCarrello;
            }
            catch (Exception ex)
            { App.ManageException(ex); }
        }

        #endregion
    }
}
