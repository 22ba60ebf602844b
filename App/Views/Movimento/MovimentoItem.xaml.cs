/*
 * Displays one account movement as a row and lets the user cash out its ticket. Assigning Model
 * re-runs SetLayout, which picks one of two row layouts from the navigator's real-time cashout
 * flag and shows a cashout button only when the movement and the global parameter both allow it.
 * In real-time mode that button is a CashoutButton built in code and bound to the ticket id;
 * otherwise the static btnCashout is toggled. The event handler starts ShowCashingOut, which asks
 * the server for a quote, confirms it with the user, sends the request and then refreshes the
 * movement list and main page.
 */
using System;
using System.Threading.Tasks;
using App.Controls;
using static SharedLayer.Models.MovimentoModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Movimento
{
    using Movimento = SharedLayer.Models.MovimentoModel.Movimento;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MovimentoItem : ContentView
    {
        /// <summary>
        /// Backing field for Model; read directly only through the property, whose setter rebuilds
        /// the layout.
        /// </summary>
        Movimento model;

        public Movimento Model
        {
            get { return model; }
            set
            {
                model = value;
                SetLayout();
            }
        }

        public MovimentoItem()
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

        private void SetLayout()
        {
            try
            {
                // A null Model counts as not cashable, so no button is shown.
                bool flagCashout = Model?.FlagCashout ?? false;
                bool cashoutEnabled = Services.ParameterService.CashoutEnabled;
                // A null flag is treated like false, selecting the standard layout in the else
                // branch.
                if (Services.NavigatorService.IsGetCashOutModeRealTime != null && Services.NavigatorService.IsGetCashOutModeRealTime.Value)
                {
                    //Riga di sotto è uguale a: movimentoItem.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);
                    movimentoItem.ColumnDefinitions[1].Width = GridLength.Star;
                    borderContainer.HeightRequest = 150;
                    gridContainer.RowDefinitions[2].Height = 90;
                    // Both flags were read before this call, so the queued UI update uses the
                    // values from the moment Model was set.
                    Device.BeginInvokeOnMainThread((() =>
                    {
                        // Child 0 is kept and only a button added by an earlier SetLayout is
                        // removed, so setting Model again does not stack buttons.
                        if (stackCashoutRealTime.Children.Count > 1)
                            stackCashoutRealTime.Children.RemoveAt(1);
                        stackCashoutRealTime.IsVisible = true;
                        if (flagCashout && cashoutEnabled)
                        {
                            var btn = new CashoutButton() 
                            {
                                HorizontalOptions = LayoutOptions.EndAndExpand,
                                BindingContext = Model?.IdTicket 
                            };
                            stackCashoutRealTime.Children.Add(btn);
                            btn.IsVisible = btn.IsEnabled = flagCashout && cashoutEnabled;
                        }
                    }));
                }
                else
                {
                    // Standard layout uses a fixed 64-unit column and shorter rows than the
                    // real-time layout's 150/90.
                    movimentoItem.ColumnDefinitions[1].Width = 64;
                    borderContainer.HeightRequest = 125;
                    gridContainer.RowDefinitions[2].Height = 65;
                    Device.BeginInvokeOnMainThread((() =>
                    {
                        stackCashout.IsVisible = true;
                        btnCashout.IsVisible = flagCashout && cashoutEnabled;
                    }));
                }
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        private void ShowCashingOut(object sender, EventArgs e)
        {
            try
            {
                // Starts the async overload without awaiting it; that method catches and reports
                // its own exceptions.
                ShowCashingOut(Model);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async Task ShowCashingOut(Movimento movimento)
        {
            // Server amounts are in hundredths: an ImportoCashout of 1250 becomes 12.50 in the
            // dialog.
            int DIVISORE_IMPORTO = 100;
            try
            {
                // A null movement does nothing, with no message and no waiting indicator.
                if (movimento != null)
                {
                    string ticket = movimento.IdTicket;
                    string tipoFrontEnd = Services.NavigatorService.GetTipoFrontEnd();
                    SharedLayer.Models.LoginModel userInfo = Services.NavigatorService.UserInfo;
                    // Each ShowWaiting is paired with HideWaiting right after the awaited call; if
                    // the call throws, the catch below hides the indicator.
                    Services.NavigatorService.ShowWaiting(true);
                    var service = new Services.DataService();
                    var response = await service.GetCashingOut(ticket, tipoFrontEnd, userInfo);
                    Services.NavigatorService.HideWaiting();
                    if (response != null)
                    {
                        if (response.Performed)
                        {
                            int? importoCashout = (int?)response.ImportoCashout;
                            // If the server gives no amount, importo stays null and the dialog
                            // shows an empty amount.
                            decimal? importo = importoCashout / (decimal)DIVISORE_IMPORTO;
                            bool decide = await Services.NavigatorService.ShowDialog("INFORMAZIONE", "Vuoi richiedere il cashout per un importo di " + importo?.ToString("0.00") + "€ ?", "SI", "NO");
                            // Only a true answer from the dialog proceeds; otherwise the flow ends
                            // silently.
                            if (decide)
                            {
                                Services.NavigatorService.ShowWaiting(true);
                                // Sends back the same undivided amount that was quoted, not the
                                // value shown to the user.
                                var responseSendCashout = await service.SendCashout(ticket, tipoFrontEnd, (int?)importoCashout, userInfo);
                                Services.NavigatorService.HideWaiting();
                                // A null reply from SendCashout ends the flow with no message.
                                if (responseSendCashout != null)
                                {
                                    if (responseSendCashout.Performed)
                                    {
                                        // On success every dependent view is rebound: movement
                                        // list, wagering balance from the response, recent bets
                                        // (awaited), then the cart frameset and popup.
                                        var viewMovimento = Services.NavigatorService.ViewMovimento;
                                        if (viewMovimento != null) viewMovimento.BindView();
                                        var main = Services.NavigatorService.MainPage;
                                        if (main != null)
                                        {
                                            main.BindViewSaldoWagering(responseSendCashout);
                                            await main.BindViewUltimeScommesse();
                                            main.BindViewCarrelloFrameset();
                                            main.BindViewCarrelloPopup(false);
                                        }
                                        Services.NavigatorService.ShowMessage("INFORMAZIONE", "Hai completato il cashout!", "OK");
                                    }
                                    else {
                                        Services.NavigatorService.ShowMessage("ATTENZIONE", responseSendCashout.ErrorMessage, "OK");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The quote was refused, so the server's error text is shown and
                            // nothing is sent.
                            Services.NavigatorService.ShowMessage("ATTENZIONE", response.ErrorMessage, "OK");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Services.NavigatorService.HideWaiting();
                App.ManageException(e);
            }
        }
    }
}
