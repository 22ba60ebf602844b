/*
 * Sends the cart as a booking when the booking button is tapped. It picks the amount by
 * calculation mode, runs the checks for that mode, then builds the bet list from NavigatorService.
 * While the request runs it disables the controls. It reuses a stored nickname, session code and
 * expiry, or clears them once expired, and sends the cart through DataService. On success it shows
 * the nickname and remaining time and saves the three values back to StorageService. Both the
 * normal path and the catch turn the controls back on.
 */
using App.Controls;
using App.Interfaces;
using App.Models;
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Linq;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarrelloView : ContentView, IView
    {
        private async void SendPrenotazione(object sender, EventArgs e)
        {
            try
            {
                string calcolo = NavigatorService.TipoCalcolo.ToString();
                string tipoCarrello = NavigatorService.TipoCarrello.ToString();

                // For Multipla the amount comes from the cart and falls back to 0 when that is
                // null; any other mode parses the system total label. A zero amount later stops
                // the send without any message.
                decimal importo = calcolo == Tipo.Calcolo.Multipla.ToString() ? NavigatorService.CarrelloImporto?.Value ?? 0 : NavigatorService.GetNumeric(lblImportoTotaleSistema.Text);

                // Starting at true means a calculation mode that is neither Multipla nor Sistema
                // skips every check.
                bool check = true;
                if (calcolo == Tipo.Calcolo.Multipla.ToString())
                {
                    // The potential-win check runs only once the minimum-amount check has passed.
                    check = CheckImportiMinimi(true);
                    if (check)
                        check = CheckVincitaPotenzialeMultipla();
                }
                else if (calcolo == Tipo.Calcolo.Sistema.ToString())
                    check = CheckVincitaPotenzialeSistema();

                if (check)
                {
                    // Each stored bet becomes a ScommessaModel with its event and bet types
                    // resolved, and its Fissa flag is copied over. If GetScommessas returns null,
                    // s stays null.
                    var s = NavigatorService
                        .GetScommessas(NavigatorService.TipoCarrello)
                        ?.Select(q => new ScommessaModel(NavigatorService.GetAvvenimento(q.Avvenimento), NavigatorService.GetTipoScommessas(q.TipoScommessas)) { Fissa = q.Fissa })
                        ?.ToList();

                    // A null list makes the comparison false, so a missing or empty list, or a
                    // zero amount, quietly skips the booking.
                    if (s?.Count >= 1 && importo > 0)
                    {
                        var login = NavigatorService.UserInfo;

                        // Controls are disabled so the cart cannot be edited or sent again while
                        // the request is awaited.
                        NavigatorService.ShowWaiting(true, 300);
                        btnSendPrenotazioneMultipla.IsEnabled = false;
                        btnSendPrenotazioneSistema.IsEnabled = false;
                        btnDelete.IsEnabled = false;

                        panelScommesse.IsEnabled = false;
                        panelFilterBar.IsEnabled = false;

                        var dataService = new DataService(null);

                        // Systems are built and sent only in Sistema mode; otherwise the field is
                        // null.
                        var sistemi = calcolo == Tipo.Calcolo.Sistema.ToString() ? GetSistemi(true) : null;
                        // The threshold is 0 when there is no logged-in user or no system bonus.
                        var sogliaQuotaSistemi = login?.BonusSistema?.QuotaMinima ?? 0;

                        var cpe = NavigatorService.GetTipoFrontEnd();
                        // These three values come from an earlier booking and let the next request
                        // reuse the same session.
                        var n = StorageService.GetValue<string>(ParameterService.NicknamePrenotazione);
                        var cse = StorageService.GetValue<string>(ParameterService.CodiceSessionePrenotazione);
                        var df = StorageService.GetValue<DateTime?>(ParameterService.DataScadenzaPrenotazione);

                        if (df != null)
                        {
                            // Once the expiry has passed, storage and locals are cleared so the
                            // request goes out without a session code. A null expiry leaves any
                            // stored nickname and code in place.
                            if (df < DateTime.Now)
                            {
                                StorageService.SetValue<string>(ParameterService.NicknamePrenotazione, null);
                                StorageService.SetValue<string>(ParameterService.CodiceSessionePrenotazione, null);
                                StorageService.SetValue<DateTime?>(ParameterService.DataScadenzaPrenotazione, null);

                                cse = null;
                                df = null;
                                n = null;
                            }
                        }

                        var responseModel = await dataService.SendPrenotazione(new CarrelloModel
                        {
                            Importo = importo,
                            Scommessas = s,
                            Sistemi = sistemi,
                            Calcolo = calcolo,
                            Tipo = tipoCarrello,
                            SogliaQuotaSistemi = sogliaQuotaSistemi
                        }, cse, cpe);

                        // A null or unperformed response falls to the else branch, which shows the
                        // maximum-bookings message.
                        if (responseModel != null && responseModel.Performed)
                        {
                            NavigatorService.HideWaiting(true);

                            // ??= keeps the stored values while they are still valid and takes the
                            // server's new session values only when none were stored.
                            n ??= responseModel?.InizializzazionePrenotazione?.Nickname;
                            cse ??= responseModel?.InizializzazionePrenotazione?.CodiceSessione;
                            df ??= responseModel?.InizializzazionePrenotazione?.DataScadenza;

                            lblNicknamePrenotazione.Text = n?.ToUpper();
                            lblTimeoutPrenotazione.Text = $"Il tuo nickname sarà valido ancora per {NavigatorService.GetTempoPrenotazione(df)}";
                            btnSendPrenotazioneMultipla.IsEnabled = false;
                            btnSendPrenotazioneSistema.IsEnabled = false;

                            NavigatorService.ShowOpacityFooter();
                            panelOpacityContainer.IsVisible = true;
                            panelEsitoOKPrenotazione.IsVisible = true;

                            NavigatorService.MainPage?.ShowEsitoOKPrenotazione(n, df);

                            // Saving these values lets a later booking made before the expiry
                            // reuse the same nickname and session.
                            StorageService.SetValue<string>(ParameterService.NicknamePrenotazione, n);
                            StorageService.SetValue<string>(ParameterService.CodiceSessionePrenotazione, cse);
                            StorageService.SetValue<DateTime?>(ParameterService.DataScadenzaPrenotazione, df);
                        }
                        else
                            NavigatorService.ShowMessage("ATTENZIONE", "Raggiunto il numero massimo di prenotazioni inseribili", "OK");

                        // Runs after both success and failure, so the controls disabled above are
                        // always restored on this path.
                        btnSendPrenotazioneMultipla.IsEnabled = true;
                        btnSendPrenotazioneSistema.IsEnabled = true;
                        btnDelete.IsEnabled = true;

                        panelScommesse.IsEnabled = true;
                        panelFilterBar.IsEnabled = true;

                        NavigatorService.HideWaiting(true);

                        n = null;
                        cse = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Restores the same controls as the normal path before passing the exception to
                // App.ManageException.
                btnSendPrenotazioneMultipla.IsEnabled = true;
                btnSendPrenotazioneSistema.IsEnabled = true;
                btnDelete.IsEnabled = true;

                panelScommesse.IsEnabled = true;
                panelFilterBar.IsEnabled = true;

                NavigatorService.HideWaiting(true);

                App.ManageException(ex);
            }
        }
    }
}
