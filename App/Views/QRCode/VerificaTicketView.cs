/*
 * Builds in code an entry for the code, a check button, and a result panel that stays hidden until
 * the first check. Completing the entry or pressing the button both run Verifica. Verifica looks
 * the code up through NavigatorService.GetMovimenti, keeps the first result in movimento and fills
 * the panel from it. ShowDettaglio opens that same stored result. BindView clears the field, the
 * stored result and the panel, resetting the page between uses.
 */
using App.Services;
using SharedLayer.Models;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace App.Views.QRCode
{
    /// <summary>
    /// The ticket check (menu "verifica ticket"): the code of a ticket is looked up on the server
    /// as a shared ticket, without login; the ticket found shows its state, stake and winnings
    /// and opens in the ticket detail.
    /// </summary>
    public class VerificaTicketView : ContentView
    {
        private Entry txtCodice;
        private Button btnVerifica;
        private StackLayout panelEsito;
        private Label lblEsito;
        private Label lblStato;
        private Label lblImporto;
        private Label lblVincita;
        private Button btnDettaglio;
        /// <summary>
        /// The result found last. It is null before any check, after BindView and when nothing was
        /// found, and the detail button acts only while it is set.
        /// </summary>
        private MovimentoItemModel movimento;

        public VerificaTicketView()
        {
            try
            {
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitView()
        {
            txtCodice = new Entry { Placeholder = "Codice biglietto", TextColor = Color.Black, PlaceholderColor = Color.Gray };
            txtCodice.Completed += Verifica;
            btnVerifica = new Button { Text = "VERIFICA", BackgroundColor = Color.FromHex("#F28C00"), TextColor = Color.White };
            btnVerifica.Clicked += Verifica;

            lblEsito = new Label { TextColor = Color.Black, FontAttributes = FontAttributes.Bold };
            lblStato = new Label { TextColor = Color.Black };
            lblImporto = new Label { TextColor = Color.Black };
            lblVincita = new Label { TextColor = Color.Black };
            btnDettaglio = new Button { Text = "DETTAGLIO", BackgroundColor = Color.FromHex("#0E2A47"), TextColor = Color.White };
            btnDettaglio.Clicked += ShowDettaglio;
            panelEsito = new StackLayout { IsVisible = false, Spacing = 6, Children = { lblEsito, lblStato, lblImporto, lblVincita, btnDettaglio } };

            Content = new StackLayout
            {
                Padding = 15,
                Spacing = 10,
                BackgroundColor = Color.White,
                Children =
                {
                    new Label { Text = "VERIFICA BIGLIETTO", FontSize = 18, FontAttributes = FontAttributes.Bold, TextColor = Color.Black },
                    new Label { Text = "Inserisci il codice del biglietto da verificare.", TextColor = Color.Black },
                    txtCodice,
                    btnVerifica,
                    panelEsito
                }
            };
        }

        /// <summary>
        /// Shows the page empty, ready for a new code.
        /// </summary>
        public Task BindView()
        {
            try
            {
                movimento = null;
                txtCodice.Text = null;
                panelEsito.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return Task.CompletedTask;
        }

        private async void Verifica(object sender, EventArgs e)
        {
            try
            {
                var codice = txtCodice.Text?.Trim();
                // An empty or blank code (after trimming) is ignored, with no message and no
                // request.
                if (string.IsNullOrEmpty(codice))
                    return;

                // The button stays disabled while the request runs and is enabled again both here
                // and in the catch.
                btnVerifica.IsEnabled = false;
                NavigatorService.ShowWaiting(false, 30);
                var movimenti = await NavigatorService.GetMovimenti(false, true, codice, null);
                NavigatorService.HideWaiting(true);
                btnVerifica.IsEnabled = true;

                // Only the first result is used; a null list and an empty list both count as not
                // found.
                movimento = movimenti?.FirstOrDefault();
                panelEsito.IsVisible = true;
                if (movimento == null)
                {
                    lblEsito.Text = "Biglietto non trovato";
                    // Clears the labels of a previously found ticket so they don't stay under the
                    // not-found message, and hides the detail button.
                    lblStato.Text = lblImporto.Text = lblVincita.Text = null;
                    btnDettaglio.IsVisible = false;
                    return;
                }
                lblEsito.Text = "Biglietto " + movimento.IdTicket;
                lblStato.Text = "Stato: " + movimento.DescrizioneStato;
                // Importo is divided by 100 as a decimal and shown with two decimals, e.g. 1250
                // becomes 12.50 €.
                lblImporto.Text = "Importo: " + (movimento.Importo / 100M).ToString("0.00") + " €";
                lblVincita.Text = "Vincita potenziale: " + movimento.VincitaPotenzialeFormatted;
                // Shown again in case an earlier not-found check hid it.
                btnDettaglio.IsVisible = true;
            }
            catch (Exception ex)
            {
                // Restores the waiting indicator and the button whichever step threw, so the page
                // stays usable.
                NavigatorService.HideWaiting(true);
                btnVerifica.IsEnabled = true;
                App.ManageException(ex);
            }
        }

        private void ShowDettaglio(object sender, EventArgs e)
        {
            try
            {
                // Does nothing before a ticket has been found.
                if (movimento != null)
                    NavigatorService.ShowMovimentoDettaglio(movimento);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
