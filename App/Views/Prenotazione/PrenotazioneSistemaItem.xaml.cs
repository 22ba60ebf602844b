/*
 * Shows one Sistema's column count, system number and amount in three labels, filled by BindView;
 * exceptions go to App.ManageException instead of propagating.
 */
using static SharedLayer.Models.PrenotazioneModel;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Prenotazione
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrenotazioneSistemaItem : ContentView
    {
        public Sistema Model { get; set; }

        /// <summary>
        /// Model stays null and nothing is bound, so set Model and then call BindView to fill the
        /// labels.
        /// </summary>
        public PrenotazioneSistemaItem()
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

        public PrenotazioneSistemaItem(Sistema model)
        {
            try
            {
                InitializeComponent();
                Model = model;
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void BindView()
        {
            int divisore = 100;
            try
            {
                // With a null Model, the labels show only their prefixes, because concatenating
                // null adds nothing.
                lblCombinazioni.Text = "COLONNE: " + Model?.NumeroCombinazioni;
                lblSistema.Text = "SISTEMA " + Model?.Numero;
                // The decimal cast avoids integer division, so 1250 shows as 12.50 € (separator
                // per current culture).
                lblImporto.Text = ((decimal?)Model?.Importo / divisore)?.ToString("0.00 €");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
