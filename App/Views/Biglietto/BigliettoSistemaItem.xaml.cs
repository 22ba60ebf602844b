/*
 * Shows one Sistema as three labels: combination count, system number and amount. The two-argument
 * constructor stores the models and fills the labels at once. Any exception is passed to
 * App.ManageException rather than thrown.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SharedLayer.Models;
using static SharedLayer.Models.MovimentoModel;

namespace App.Views.Biglietto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BigliettoSistemaItem : ContentView
    {
        public MovimentoModel.Sistema Model { get; set; }
        public MovimentoModel.Dettaglio Dettaglio { get; set; }

        /// <summary>
        /// Only builds the XAML, so the labels stay empty until Model is set and BindView is
        /// called.
        /// </summary>
        public BigliettoSistemaItem()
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

        public BigliettoSistemaItem(MovimentoModel.Sistema model, MovimentoModel.Dettaglio dettaglio)
        {
            try
            {
                InitializeComponent();

                Model = model;
                Dettaglio = dettaglio;

                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// If Model is null, the first two labels keep only their prefixes and the amount label
        /// gets null text.
        /// </summary>
        public void BindView()
        {
            int NUMERO_CAVALLI_QUADRIFECTA = 100;

            try
            {
                lblCombinazioni.Text = "COLONNE: " + Model?.NumeroCombinazioni;
                lblSistema.Text = "SISTEMA " + Model?.Numero;
                // The amount is shown divided by 100 in "0.00 €" format, so an Importo of 250
                // becomes 2.50 €, with the decimal separator set by the current culture.
                lblImporto.Text = ((decimal?)Model?.Importo / NUMERO_CAVALLI_QUADRIFECTA)?.ToString("0.00 €");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
