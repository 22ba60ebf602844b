/*
 * Shows a real-time cashout offer for one ticket and lets the user accept it in two taps. Binding
 * a ticket id starts a task, keyed by that id, that fetches cashout info and passes it to
 * UpdateState. UpdateState picks a CashoutRealTimeState and redraws the grids to match it. The
 * first tap on a Pronto offer stops the task and arms a five-second Conferma window. A second tap
 * inside that window sends the cashout for the cached amount. All shared state lives in the
 * properties, which the task callback, the timer and the click handler all read and write.
 */
using System;
using System.Linq;
using App.Services;
using SharedLayer.BusinessLogic;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CashoutButton : ContentView
    {
        internal CashoutRealTimeState CashoutState { get; set; }
        internal InfoCashOutModel InfoCashOutModel { get; set; }
        internal string IdTicket { get; set; } = string.Empty;
        internal bool IsTimerRunning { get; set; }

        public CashoutButton()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Real-time mode must be explicitly true; both null and false leave the control idle.
            if (NavigatorService.IsGetCashOutModeRealTime == null) return;
            if (NavigatorService.IsGetCashOutModeRealTime != true) return;

            var idTicket = BindingContext as string;
            if (string.IsNullOrWhiteSpace(idTicket)) return;
            // Rebinding the same ticket returns here, so the running task is neither stopped nor
            // restarted.
            if (idTicket == IdTicket) return;

            // The old ticket's task is stopped before IdTicket changes, because StopTimer finds
            // the task by the current IdTicket.
            StopTimer();
            IdTicket = idTicket;
            StartTimer();
        }

        private void StartTimer()
        {
            if (string.IsNullOrWhiteSpace(IdTicket)) return;

            // The loading grid is shown before the first fetch, so the first result always starts
            // from Caricamento and then becomes Pronto.
            CashoutState = CashoutRealTimeState.Caricamento;
            SetCaricamentoState();
            TaskManagerCashoutService.StartTask(IdTicket + "", async () =>
            {
                // The fetched model is cached because the click handler later reads the confirmed
                // amount from it, not from the label.
                InfoCashOutModel = await new DataService().GetInfoCashOut(IdTicket);
                return InfoCashOutModel;
            }, UpdateState);
        }

        private void UpdateState(InfoCashOutModel result)
        {
            decimal decimalValue = default;

            // Only the first ticket response and its first cashout info are used; a null anywhere
            // in the chain leaves cashoutInfo null.
            var cashoutInfo = result
                ?.TicketResponses
                ?.ElementAtOrDefault(0)
                ?.Response
                ?.ticketCashOutInfo
                ?.ElementAtOrDefault(0);

            // A blocked offer becomes Error with empty text, so no amount is shown.
            if (cashoutInfo?.blockedForSell == true)
                CashoutState = CashoutRealTimeState.Error;
            else if (cashoutInfo != null)
            {
                var intValue = cashoutInfo.cashoutValue;

                // Conferma, ExecEsito and CashOutOk are kept across refreshes; only Null, the
                // first Caricamento, Error and CashoutError become Pronto when an offer arrives.
                if (CashoutState == CashoutRealTimeState.Null || CashoutState == CashoutRealTimeState.Caricamento || CashoutState == CashoutRealTimeState.Error || CashoutState == CashoutRealTimeState.CashoutError)
                    CashoutState = CashoutRealTimeState.Pronto;

                // The cashout value is in hundredths, so 1250 becomes 12.50 and the button shows
                // it with two decimals.
                decimalValue = (decimal)intValue / 100;
            }
            else
            {
                // When there is no offer at all, the control hides and every task for this ticket
                // is stopped, so nothing refreshes it afterwards.
                CashoutState = CashoutRealTimeState.Hidden;
                TaskManagerCashoutService.StopAllTasksByTicketId(IdTicket);
            }

            // ExecEsito, CashOutOk and CashoutError have no case here, so a refresh in those
            // states leaves the current view unchanged.
            switch (CashoutState)
            {
                case CashoutRealTimeState.Caricamento:
                    SetCaricamentoState();
                    break;
                case CashoutRealTimeState.Pronto:
                    SetProntoState(decimalValue);
                    break;
                case CashoutRealTimeState.Conferma:
                    SetConfermaState(decimalValue);
                    break;
                case CashoutRealTimeState.Error:
                    SetErrorState(string.Empty);
                    break;
                case CashoutRealTimeState.Hidden:
                    SetHiddenState();
                    break;
            };

            // Runs on every update, including the redraw on the first tap.
            NavigatorService.HideWaiting(true);
        }

        private void StopTimer()
        {
            TaskManagerCashoutService.StopTask(IdTicket ?? "");
        }

        private async void CashingOutButtonRealTime_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (CashoutState == CashoutRealTimeState.Pronto)
                {
                    // The flag stops repeated taps during the window from arming extra timers.
                    if (!IsTimerRunning)
                    {
                        // Stopping the task first means the Conferma button keeps showing the last
                        // fetched amount, which is the amount the second tap sends.
                        StopTimer();
                        IsTimerRunning = true;
                        CashoutState = CashoutRealTimeState.Conferma;
                        // Redraws from the cached model, because the stopped task will not call
                        // UpdateState again.
                        UpdateState(InfoCashOutModel);

                        // Returning false makes this a one-shot timer. When it fires, polling
                        // resumes unless a cashout is in flight or done, and an unconfirmed Conferma
                        // falls back to Pronto, so the next tap must arm again.
                        Device.StartTimer(TimeSpan.FromSeconds(5), () =>
                        {
                            IsTimerRunning = false;

                            // After a cashout has been sent or has succeeded, fetching does not
                            // restart.
                            if (CashoutState == CashoutRealTimeState.ExecEsito || CashoutState == CashoutRealTimeState.CashOutOk)
                                return false;

                            // A CashoutError state falls through to here, so the next offer that
                            // arrives turns it back into Pronto.
                            TaskManagerCashoutService.StartTask(IdTicket + "", async () =>
                            {
                                InfoCashOutModel = await new DataService().GetInfoCashOut(IdTicket);
                                return InfoCashOutModel;
                            }, UpdateState);

                            if (CashoutState == CashoutRealTimeState.Conferma)
                                CashoutState = CashoutRealTimeState.Pronto;

                            return false;
                        });
                    }
                }
                else if (CashoutState == CashoutRealTimeState.Conferma)
                {
                    // ExecEsito is set before the await so that the pending timer does not restart
                    // fetching while the request is in flight.
                    CashoutState = CashoutRealTimeState.ExecEsito;
                    StopTimer();
                    NavigatorService.ShowWaiting(true, 30);
                    // This is the raw value in hundredths taken from the cached model, not the
                    // divided amount shown on the button.
                    int? decimalValue = InfoCashOutModel
                        .TicketResponses.ElementAtOrDefault(0).Response.ticketCashOutInfo.ElementAtOrDefault(0).cashoutValue;
                    var cashoutResult = await SendCashoutAsync(decimalValue, IdTicket);
                    if (cashoutResult.Performed)
                    {
                        CashoutState = CashoutRealTimeState.CashOutOk;
                        SetCashoutOkState(cashoutResult);
                        NavigatorService.MainPage?.BindViewSaldoWagering(cashoutResult);
                        NavigatorService.ViewMovimento?.BindView();
                        NavigatorService.HideWaiting(false);
                    }
                    else
                    {
                        CashoutState = CashoutRealTimeState.CashoutError;
                        SetCashoutErrorState(cashoutResult);
                        NavigatorService.HideWaiting(false);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Returns null when no user is signed in, when the user is not authenticated, or when the
        /// call throws; the exception is passed to App.ManageException.
        /// </summary>
        private async System.Threading.Tasks.Task<CashoutModel> SendCashoutAsync(int? amount, string ticketId)
        {
            try
            {
                var userInfo = NavigatorService.UserInfo;
                if (userInfo != null && userInfo.Authenticated)
                {
                    var tipoFrontEnd = NavigatorService.GetTipoFrontEnd();
                    var dataService = new DataService();
                    // The amount is sent as the string form of the hundredths value, for example
                    // "1250"; a null amount gives an empty string.
                    return await dataService.CashoutAsync(userInfo, ticketId, tipoFrontEnd, amount.ToString());
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return null;
        }

        /// <summary>
        /// Each Set method marshals its work to the main thread because UpdateState may run from
        /// the task's callback.
        /// </summary>
        private void SetCaricamentoState()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                GridContent.IsVisible = true;
                GridLoading.IsVisible = true;
                GridButton.IsVisible = false;
                GridResult.IsVisible = false;
            });
        }

        /// <summary>
        /// The result grid replaces the button, so the user has nothing to tap in this state.
        /// </summary>
        private void SetErrorState(string error)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                GridContent.IsVisible = true;
                GridLoading.IsVisible = false;
                GridButton.IsVisible = false;
                GridResult.IsVisible = true;
                LabelResult.Text = error;
            });
        }

        private void SetProntoState(decimal decimalValue)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                GridContent.IsVisible = true;
                GridLoading.IsVisible = false;
                GridButton.IsVisible = true;
                GridResult.IsVisible = false;
                // EvidenceColor must be defined in the application resources, or the lookup
                // throws.
                ButtonCashout.BackgroundColor = (Color)Application.Current.Resources["EvidenceColor"];
                ButtonCashout.Text = $"Cashout per {decimalValue:N2}€";
            });
        }

        /// <summary>
        /// The green color and the "Conferma" text mark the armed window; a tap now sends the
        /// cashout.
        /// </summary>
        private void SetConfermaState(decimal decimalValue)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                GridContent.IsVisible = true;
                GridLoading.IsVisible = false;
                GridButton.IsVisible = true;
                GridResult.IsVisible = false;
                ButtonCashout.BackgroundColor = Color.Green;
                ButtonCashout.Text = $"Conferma cashout per {decimalValue:N2}€";
            });
        }

        private void SetCashoutErrorState(CashoutModel cashoutModel)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                GridContent.IsVisible = true;
                GridLoading.IsVisible = false;
                GridButton.IsVisible = false;
                GridResult.IsVisible = true;
                // If the service gives no message, the label is cleared rather than left showing
                // old text.
                LabelResult.Text = cashoutModel.ErrorMessage ?? "";
                LabelResult.TextColor = Color.Red;
            });
        }

        private void SetCashoutOkState(CashoutModel cashoutModel)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                GridContent.IsVisible = true;
                GridLoading.IsVisible = false;
                GridButton.IsVisible = false;
                GridResult.IsVisible = true;
                // The success message comes from CustomMessage, not ErrorMessage.
                LabelResult.Text = cashoutModel.CustomMessage ?? "";
                LabelResult.TextColor = Color.Green;
            });
        }

        private void SetHiddenState()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Hiding GridContent hides the whole control at once, so the inner grids are left
                // as they were.
                GridContent.IsVisible = false;
            });
        }
    }
}
