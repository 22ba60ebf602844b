/*
 * Shows one reservation as a Xamarin.Forms card and lets the user delete it or open its details.
 * Assigning Model fills the labels with the expiry text, id, count, stake, total odds and
 * potential win. The full constructor sets the owning view, session code and expiry before Model,
 * because binding reads DataScadenza. InitView then hides the header when there is no owning view.
 * A successful delete asks the owning view to remove this card. Exceptions from every method go to
 * App.ManageException and are not rethrown.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Prenotazione
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrenotazioneItem : ContentView
    {
        #region Private Fields
        private SharedLayer.Models.PrenotazioneModel.Prenotazione model;
        #endregion
        #region Public Properties
        /// <summary>
        /// Every assignment rebinds the labels, including null, where the null-conditional reads
        /// leave most labels showing "-".
        /// </summary>
        public SharedLayer.Models.PrenotazioneModel.Prenotazione Model { get => model; set { model = value; BindView(); } }

        public string CodiceSessione { get; set; }

        public DateTime? DataScadenza { get; set; }

        public PrenotazioneView View { get; set; }
        #endregion

        #region Constructors
        public PrenotazioneItem()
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

        public PrenotazioneItem(SharedLayer.Models.PrenotazioneModel.Prenotazione model,string codiceSessione, DateTime? dataScadenza, PrenotazioneView view)
        {
            try
            {
                InitializeComponent();
                // View, CodiceSessione and DataScadenza must be set before Model, since the Model
                // setter runs BindView, which reads DataScadenza for the expiry label.
                View = view;
                CodiceSessione = codiceSessione;
                DataScadenza = dataScadenza;
                Model = model;
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Private Methods
        private void InitView()
        {
            try
            {
                // With no owning view, the header is hidden and the data panel is pulled up 40
                // units to fill the gap.
                if(View == null && grid.Children.Count >= 1)
                {
                    imgHeader.IsVisible = false;
                    panelHeader.IsVisible = false;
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
            const int QUOTA_DIVISORE = 100;
            try
            {
                //Binding dati
                this.lblTimeoutPrenotazione.Text = "Giocala entro " + GetTempoPrenotazioneAvvenimento(Model);
                this.lblIdPrenotazione.Text = Model?.IdPrenotazione;
                // TipoGioco 0 counts Sistemi; any other value, or a null Model, counts
                // Avvenimenti.
                var molteplicita = Model?.TipoGioco == 0 ? Model?.Sistemi?.Count : Model?.Avvenimenti?.Count;
                // Importo is divided by 100 for display, so an Importo of 250 shows as 2.50 €.
                var quotaGiocata = (decimal?)Model?.Importo / QUOTA_DIVISORE;
                var quotaTotale = GetQuotaTotale(Model);
                // This is null when either factor is null. For example, a stake of 2.50 times
                // total odds of 3.00 gives 7.50.
                var vincitaPotenziale = quotaGiocata * quotaTotale;
                this.lblMolteplicita.Text = molteplicita?.ToString();
                this.lblImportoUnitario.Text = quotaGiocata?.ToString("0.00 €") ?? "-";
                this.lblQuotaTotale.Text = quotaTotale?.ToString("0.00") ?? "-";
                this.lblVincitaPotenziale.Text = vincitaPotenziale?.ToString("0.00 €") ?? "-";
                // These rows are hidden only when TipoGioco is 0. For a null Model, null != 0 is
                // true, so they stay visible.
                this.lblQuotaTotale.IsVisible = this.lblQuotaTotaleDescription.IsVisible = this.lineQuotaTotale.IsVisible =  (Model?.TipoGioco != 0);
                this.lblVincitaPotenziale.IsVisible = this.lblVincitaPotenzialeDescription.IsVisible = this.lineVincitaPotenziale.IsVisible =  (Model?.TipoGioco != 0);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private string GetTempoPrenotazioneAvvenimento(SharedLayer.Models.PrenotazioneModel.Prenotazione model)
        {
            try
            {
                DateTime? dateTimeNow = DataScadenza;
                //Data minima di scadenza dalla prenotazione
                DateTime? dateTimeMin = Services.NavigatorService.GetDataMinPrenotazione(model);
                // DataScadenza can only bring the expiry earlier. If the minimum from the
                // reservation is null, the comparison is false and it stays null.
                if (dateTimeNow.HasValue)
                {
                    if (dateTimeMin > dateTimeNow)
                        dateTimeMin = dateTimeNow;
                }
                var labelOreMinuti = Services.NavigatorService.GetTempoPrenotazione(dateTimeMin);
                return labelOreMinuti;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            // On exception the label reads "Giocala entro " with nothing after it.
            return null;
        }

        private decimal? GetQuotaTotale(SharedLayer.Models.PrenotazioneModel.Prenotazione model)
        {
            const int QUOTA_INIZIALE = 1;
            try
            {
                // Only TipoGioco 1 gets total odds. Every other type returns null, which shows
                // "-".
                if (model != null && model?.TipoGioco == 1)
                {
                    var avvenimenti = model?.Avvenimenti;
                    if (avvenimenti?.Count >= 1)
                    {
                        decimal? quotaTotale = QUOTA_INIZIALE;
                        foreach (var avvenimento in avvenimenti)
                        {
                            // Each Quota is divided by 100 and multiplied in. Quotas of 150 and
                            // 200 give 1 × 1.5 × 2.0 = 3.0. A null Quota throws, is caught, and
                            // the method returns null.
                            var quotaAvvenimento = quotaTotale * ((Decimal)avvenimento.Quota.Value / 100);
                            quotaTotale = quotaAvvenimento;
                        }
                        return quotaTotale;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }
        #endregion
        #region Events
        private async void DeletePrenotazione(object sender, EventArgs e)
        {
            try
            {
                Services.NavigatorService.ShowWaiting(show: false);
                var idPrenotazione = Model?.IdPrenotazione;
                var codSessione = CodiceSessione;
                // If the session code or id is missing, no request is made and no alert is shown;
                // only the waiting indicator is hidden.
                if (codSessione != null && idPrenotazione != null)
                {
                    var dataService = new Services.DataService();
                    var prenotazioni = await dataService.DeletePrenotazione(codSessione, idPrenotazione);
                    // Only an Esito of 1024 removes the card. Any other value, or a null result,
                    // shows the alert.
                    if (prenotazioni?.Esito == 1024)
                    {
                        //Rimuove l'item dal contenitore
                        View?.RemovePrenotazione(this);
                    }
                    else
                    {
                        await Application.Current.MainPage.DisplayAlert("ATTENZIONE", "Non è stato possibile eliminare la prenotazione corrente!", "OK");
                    }
                }
                // This is skipped when the request or the alert throws, since the catch does not
                // hide the waiting indicator.
                Services.NavigatorService.HideWaiting(force: true);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowDettaglioPrenotazione(object sender, EventArgs e)
        {
            try
            {
                // Model is passed as it is, so it may be null.
                Services.NavigatorService.ShowDettaglioPrenotazione(Model);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion
    }
}
