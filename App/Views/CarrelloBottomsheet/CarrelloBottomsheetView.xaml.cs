/*
 * Shows a summary of a bet cart in a bottom sheet and keeps its labels, panels and buttons in step
 * with figures read from NavigatorService. Assigning Carrello hooks the cart's MessageBetreferral
 * event, which shows or hides a message label. BindView first resets every control to hidden or
 * disabled, then UpdateView fills in the odds, stake and potential win when the cart has items.
 * For multiplier carts, a picker holding 1 to 100 passes its value to the cart, and
 * BindViewCarrelloIppica then shows combinations, base and amount. Every method catches its own
 * exceptions and hands them to App.ManageException.
 */
using App.Models;
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Helpers;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace App.Views.CarrelloBottomsheet
{
    public partial class CarrelloBottomsheetView : ContentView
    {
        private CarrelloView carrello;

        public CarrelloView Carrello
        {
            get
            {
                return carrello;
            }
            set
            {
                carrello = value;
                // Each assignment re-registers the handler on the new cart, and assigning null
                // makes RegisterEvents throw inside its own catch.
                RegisterEvents();
            }
        }

        #region Initialization

        public CarrelloBottomsheetView()
        {
            try
            {
                // At this point Carrello has not been set, so BindView treats the cart as empty
                // and as not a multiplier: the picker stays unfilled and all controls are left in
                // their reset state.
                InitializeComponent();

                InitView();
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void InitView()
        {
        }

        public void RegisterEvents()
        {
            try
            {
                // Removing the handler before adding it means assigning the same cart twice still
                // leaves exactly one subscription.
                Carrello.MessageBetreferral -= Carrello_MessageBetreferral;
                Carrello.MessageBetreferral += Carrello_MessageBetreferral;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void Carrello_MessageBetreferral(bool visible, string message)
        {
            try
            {
                // The label changes are queued on the main thread, so the event may be raised from
                // any thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    lblMessageBetreferral.IsVisible = visible;
                    lblMessageBetreferral.Text = message;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async Task BindView()
        {
            try
            {
                // A null cart counts as not a multiplier cart, so the picker is filled only once a
                // multiplier cart is present.
                if (this.Carrello?.TipoCarrelloMoltiplicatore ?? false)
                {
                    BindViewMoltiplicatoreIppica();
                }

                await BindViewCarrello();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void BindViewMoltiplicatoreIppica()
        {
            try
            {
                pickerMoltiplicatore.Items.Clear();
                // Fills the items "1" through "100" as strings, which GetMoltiplicatoreIppica
                // parses back to integers.
                for (int i = 1; i <= 100; i++)
                {
                    pickerMoltiplicatore.Items.Add(i.ToString());
                }

                // Preselecting "1" gives a multiplier of 1 until the user picks another value.
                pickerMoltiplicatore.SelectedItem = "1";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion  Initialization


        #region InputControl

        #region BindView

        public async Task BindViewCarrello()
        {
            try
            {
                // Everything starts hidden or disabled, and only UpdateView turns the send button
                // and the amount panel back on. The other panels stay hidden here.
                btnDeleteCarrello.IsEnabled = false;

                lblTipoScommessa.IsVisible = false;
                lblSeparator.IsVisible = false;
                lblRisultato.IsVisible = false;
                lblQuotaSelected.IsVisible = false;
                lblQuota.IsVisible = false;
                imgQuoteVariazione.IsVisible = false;

                panelImporto.IsVisible = false;
                panelInputMultipla.IsVisible = false;
                panelInputMoltiplicatore.IsVisible = false;
                panelImportiMultipla.IsVisible = false;
                panelImportiIppica.IsVisible = false;

                btnSendScommessa.IsEnabled = false;

                // A null cart counts as empty, so the delete button is hidden and the view keeps
                // its reset state.
                bool carrelloIsNotEmpty = !(this.Carrello?.IsEmpty() ?? true);

                btnDeleteCarrello.IsVisible = carrelloIsNotEmpty;
                if (!carrelloIsNotEmpty) return;

                await UpdateView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Returns the picked multiplier, for example 25 for "25", and 0 when nothing is selected,
        /// when parsing fails, or when an exception is caught.
        /// </summary>
        private int GetMoltiplicatoreIppica()
        {
            try
            {
                var selectedItem = pickerMoltiplicatore.SelectedItem;
                if (selectedItem != null)
                    return ((string)selectedItem).SafeParseInt(0);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return 0;
        }

        public async Task UpdateView()
        {
            try
            {
                // The values are read before the main-thread dispatch, so the lambda writes
                // snapshots taken at call time.
                string quotaTotale = NavigatorService.CarrelloQuotaTotale?.Text;
                string importoCarrello = NavigatorService.GetImportoFormatted();
                string vincitaPotenziale = NavigatorService.CarrelloVincitaPotenziale?.Text;
                Tipo.Calcolo tipoCalcolo = NavigatorService.TipoCalcolo;

                var importo = NavigatorService.GetImporto(importoCarrello);

                // Sending is allowed only for a Multipla calculation with a positive amount, for
                // example 2.00 with Multipla enables it, while 0 or a Sistema calculation disables
                // it.
                bool enabled = (importo > default(decimal)) && tipoCalcolo == Tipo.Calcolo.Multipla;

                // BeginInvokeOnMainThread only queues the work, so the awaited task finishes once
                // the update is queued, not after the labels change.
                await Task.Run(() =>
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        try
                        {
                            lblQuota.Text = quotaTotale;
                            lblImporto.Text = importoCarrello;
                            lblVincitaPotenziale.Text = vincitaPotenziale;

                            btnSendScommessa.IsEnabled = enabled;
                            // The amount panel is shown for every calculation type except Sistema.
                            panelImporto.IsVisible = (tipoCalcolo != Tipo.Calcolo.Sistema);
                        }
                        catch (Exception ex)
                        {
                            App.ManageException(ex);
                        }
                    })
                );
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion  BindView

        #region Events

        private async void DeleteCarrello(object sender, EventArgs e)
        {
            try
            {
                // Clears the main cart first and then closes the sheet, when a main page exists.
                await NavigatorService.DeleteCarrello(TipoCarrello.Main, "CarrelloBottomsheet");

                MainPage mainPage = NavigatorService.MainPage;
                if (mainPage != null)
                    await mainPage.HideCarrelloBottomsheet();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowSoftKeyboard()
        {
            try
            {
                this.Carrello?.ShowSoftKeyboard();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void SendScommessa(object sender, EventArgs e)
        {
            try
            {
                // The button text is captured before sending because "ACCETTA" is the state
                // UpdateEvento sets when odds have changed. Sending in that state accepts the new
                // odds, after which the cart is refreshed and the button returns to "SCOMMETTI".
                string textToSend = btnSendScommessa.Text;
                this.Carrello?.SendScommessa(true);

                if (textToSend == "ACCETTA")
                {
                    NavigatorService.UpdateCarrello(false, true, false, "SendScommessa");
                    btnSendScommessa.Text = "SCOMMETTI";
                    lblQuotaSelected.IsVisible = false;
                    imgQuoteVariazione.IsVisible = false;
                }

                NavigatorService.HideSoftKeyboard(false);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// When quoteVariazione is true, shows the current total odds beside the previously
        /// selected total, for example "3.50" and "(3.20)" with arrow_up_green. Equal or lower
        /// current odds show arrow_down_red, because the test is strictly greater. The button then
        /// reads "ACCETTA", which SendScommessa checks. When it is false, the odds indicators are
        /// hidden and the button goes back to "SCOMMETTI".
        /// </summary>
        public void UpdateEvento(bool quoteVariazione)
        {
            try
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        if (quoteVariazione)
                        {
                            var scommessas = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);
                            var quotaTotale = NavigatorService.GetQuotaTotale(scommessas);
                            var quotaTotaleSelected = NavigatorService.GetQuotaTotaleSelected(scommessas);

                            lblQuota.Text = quotaTotale.ToString("0.00");
                            lblQuotaSelected.Text = "(" + quotaTotaleSelected.ToString("0.00") + ")";
                            imgQuoteVariazione.Source = (quotaTotale > quotaTotaleSelected) ? "arrow_up_green" : "arrow_down_red";
                        }

                        btnSendScommessa.Text = quoteVariazione ? "ACCETTA" : "SCOMMETTI";
                        lblQuotaSelected.IsVisible = quoteVariazione;
                        imgQuoteVariazione.IsVisible = quoteVariazione;
                    }
                    catch (Exception ex)
                    {
                        App.ManageException(ex);
                    }
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion  Events


        #region InputControl (Open | Close)

        private void ShowCarrelloPopup(object sender, EventArgs e)
        {
            try
            {
                // The keyboard and the bottom sheet are closed, without awaiting, before the full
                // cart popup opens.
                NavigatorService.HideSoftKeyboard(false);
                MainPage mainPage = NavigatorService.MainPage;
                mainPage?.HideCarrelloBottomsheet(false);
                mainPage?.ShowCarrelloPopup();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowInputControl(object sender, EventArgs e)
        {
            try
            {
                // Multiplier carts take their input from the picker, and all other carts take it
                // from the cart's soft keyboard.
                if (this.Carrello?.TipoCarrelloMoltiplicatore ?? false)
                {
                    ShowPicker();
                }
                else
                {
                    ShowSoftKeyboard();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        private void ShowPicker()
        {
            try
            {
                pickerMoltiplicatore.Focus();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Handles a new picker selection. The cart receives the multiplier, or 0 if none is
        /// selected, before BindViewCarrelloIppica reads the NavigatorService figures.
        /// </summary>
        private async void UpdateMoltiplicatoreIppica(object sender, EventArgs e)
        {
            try
            {
                int moltiplicatore = GetMoltiplicatoreIppica();
                this.Carrello?.BindViewMultiplaIppicaTOTNAZ(moltiplicatore);

                await BindViewCarrelloIppica();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async Task BindViewCarrelloIppica()
        {
            try
            {
                int combinazioni = NavigatorService.NumeroCombinazioniIppica;
                decimal baseScommessa = NavigatorService.BaseScommessa;
                decimal importoScommessa = NavigatorService.VincitaPotenzialeIppica;

                // As in UpdateView, the awaited task completes once the label update is queued on
                // the main thread.
                await Task.Run(() =>
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        try
                        {
                            lblCombinazioni.Text = "Comb.: " + combinazioni;
                            // With the "0.00 €" format a base of 2.5 appears as "2.50 €", using
                            // the current culture's decimal separator.
                            lblBaseScommessa.Text = "Base: " + baseScommessa.ToString("0.00 €");
                            lblImportoScommessa.Text = importoScommessa.ToString("0.00 €");
                        }
                        catch (Exception ex)
                        {
                            App.ManageException(ex);
                        }
                    })
                );
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion  InputControl (Open | Close)

        #endregion  InputControl
    }
}
