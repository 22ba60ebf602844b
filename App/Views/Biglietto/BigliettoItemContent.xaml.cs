/*
 * Shows one movement record as a card: assigning Model fills the labels, turning amounts in
 * hundredths into two-decimal euro text and choosing a status image through NavigatorService. The
 * two-argument constructor sets Model, then Header, then calls InitView, which hides the header
 * when Header is false. Each constructor and method passes exceptions to App.ManageException
 * instead of rethrowing.
 */
using App.Services;

using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Biglietto
{
   
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BigliettoItemContent : ContentView
    {
        private SharedLayer.Models.MovimentoModel.Movimento model;

        public bool Header { get; set; }
        public SharedLayer.Models.MovimentoModel.Movimento Model
        {
            get { return model; }
            // Rebinding on every assignment keeps the labels in step with a swapped model, but it
            // needs InitializeComponent to have created them first.
            set { model = value; BindView(); }
        }

        public BigliettoItemContent()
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

        public BigliettoItemContent(SharedLayer.Models.MovimentoModel.Movimento model, bool header = true)
        {
            try
            {
                InitializeComponent();

                Model = model;
                // Header is only read by InitView, so it must be set before that call.
                Header = header;
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        
        private void InitView()
        {
            try
            {

                if (!Header && grid.Children.Count >= 1)
                {
                    imgHeader.IsVisible = false;
                    panelHeader.IsVisible = false;
                    // The negative top margin moves the data panel up into the space the hidden
                    // header used.
                    panelData.Margin = new Thickness(0,-40,0,0);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }


        private void BindView()
        {
            var DIVISIORE = 100;
            try
            {
                // For example, an Importo of 250 becomes 2.50 and shows as "2.50 €"; a null Model
                // gives null, shown as "-".
                var importo = Model?.Importo / (decimal)DIVISIORE;
                var pagabile = Model?.Pagabile / (decimal)DIVISIORE;
                var stato = Model?.Stato?.ToUpper();

                lblIdTicket.Text = Model?.IdTicket;
                lblImportoUnitario.Text = importo?.ToString("0.00 €") ?? "-";
                lblVincitaPotenziale.Text = pagabile?.ToString("0.00 €") ?? "-";
                lblData.Text = Model?.Data.ToString("dd/MM/yyyy HH:mm");
                // A null status still shows "BIGLIETTO " with a trailing space.
                lblStato.Text = "BIGLIETTO "+stato;
                imgStato.Source = NavigatorService.GetStatoSource(stato);

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

    }
}
