/*
 * Shows the detail of one betting movement as a ContentView. The constructor and UpdateView post
 * Load to the main thread. Unless Share is set, Load fetches the detail through
 * DettaglioMovimentoViewModel and stores it on Model.Dettaglio. It then rebuilds the event rows,
 * the system rows with their total, and the cashout controls. The cashout mode comes from
 * NavigatorService: real-time mode adds a CashoutButton bound to the ticket id, while the other
 * mode shows panelCashout, whose tap hands the model to the detail popup.
 */
using System.Threading.Tasks;
using Syncfusion.XForms.Buttons;
using App.Services;
using App.Controls;
using App.Interfaces;
using App.ViewModels;
using FFImageLoading.Svg.Forms;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SharedLayer.Models;
using static SharedLayer.Models.MovimentoModel;
using Newtonsoft.Json;

namespace App.Views.Movimento
{
    public partial class MovimentoDettaglioView : ContentView, IView
    {
        public DettaglioMovimentoViewModel ViewModel { get; set; }

        public MovimentoItemModel Model { get; set; }

        public bool ScommessaAperta { get; set; }

        public bool Share { get; set; }

        public bool Embedded { get; set; }

        /// <summary>
        /// Raised once the first Load has finished; NavigatorService shows the view only then.
        /// </summary>
        public event EventHandler ViewLoadEnd;

        /// <summary>
        /// InitializeComponent runs before anything else because Load works on the named panels;
        /// the load itself runs later, from the main-thread queue.
        /// </summary>
        public MovimentoDettaglioView(MovimentoItemModel model, bool scommessaAperta = false, bool share = false, bool embedded = false)
        {
            try
            {
                InitializeComponent();

                Model = model;
                ScommessaAperta = scommessaAperta;
                Share = share;
                Embedded = embedded;
                ViewModel = new DettaglioMovimentoViewModel();

                // Posted to the main thread so the caller has subscribed to ViewLoadEnd before
                // the load (and the event) can run.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Load();
                    ViewLoadEnd?.Invoke(this, EventArgs.Empty);
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Re-runs Load without raising ViewLoadEnd. The try only covers posting the work, so
        /// errors inside Load are handled by Load's own catch.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                Device.BeginInvokeOnMainThread(async () => await Load());
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Delegates to the popup's static helper, so this view and the popup build their event
        /// lists the same way.
        /// </summary>
        private IList<MovimentoModel.Avvenimento> GetAvvenimenti(MovimentoModel.Movimento movimento, MovimentoModel.Dettaglio dettaglio)
        {
            return MovimentoDettaglioPopup.GetAvvenimenti(movimento, dettaglio);
        }


        public async Task Load()
        {
            try
            {
                // The waiting overlay stays up while the detail is fetched and the event and
                // system rows are built, and is hidden before the cashout checks.
                NavigatorService.ShowWaiting(false, 30);
                var idTicket = Model?.IdTicket;

                var share = Share;

                if (ViewModel != null)
                {
                    // In share mode no request is made, and whatever detail Model already carries
                    // is displayed as it is.
                    if (share == false && Model != null)
                    {
                        await ViewModel.Load(idTicket, Model?.CodiceTipoGioco);
                        Model.Dettaglio = ViewModel.Model;
                    }
                }

                // The panel is cleared first so that a repeated Load through UpdateView replaces
                // the rows instead of appending duplicates.
                panelAvvenimenti.Children.Clear();
                var avvenimenti = GetAvvenimenti(Model, Model?.Dettaglio);
                if (avvenimenti != null && avvenimenti.Count >= 1)
                {
                    foreach (var avvenimento in avvenimenti)
                    {
                        panelAvvenimenti.Children.Add(new MovimentoDettaglioItemGroup(avvenimento, Model?.IdTicket, Model?.StatisticheVisible ?? false));
                    }
                }

                var sistemi = Model?.Dettaglio?.Sistemi;

                // The simulator shows only for ticket ids starting with "d" that have at least one
                // system. For example, "d42" with two systems shows it, while a null id compares
                // as null and hides it.
                var showSimulatoreSistema = (idTicket?.Substring(0, 1) == "d" && sistemi?.Count >= 1);

                panelSimulatoreSistema.IsVisible = showSimulatoreSistema;

                // With a null system list the lifted comparison null >= 1 is false, so the
                // container is hidden.
                panelSistemiContainer.IsVisible = sistemi?.Count >= 1;

                if (sistemi != null && sistemi.Count >= 1)
                {
                    decimal importoTotale = 0;

                    panelSistemi.Children.Clear();

                    foreach (var sistema in sistemi)
                    {
                        var item = new MovimentoSistemaItem(sistema);

                        panelSistemi.Children.Add(item);
                        importoTotale += (decimal)sistema.Importo;
                    }

                    // The system amounts are summed in hundredths. For example, 250 and 1000 add
                    // up to 1250, which is divided by 100 and shown as 12.50 € with the culture's
                    // decimal separator.
                    lblImportoTotale.Text = $"Importo Totale: {(importoTotale / 100.00m).ToString("0.00 €")}";
                };


                NavigatorService.HideWaiting(true);

                var FlagCashout = NavigatorService.IsGetCashOutModeRealTime;

                //verifica se il cashout è attivo
                var GetTransactionFlag = Model != null && Model.FlagCashout == true ? 1 : 0;

                // FlagCashout true maps to 1, and false or a null Model maps to 0. Together with
                // Stato, this decides whether any cashout control is shown.
                if (NavigatorService.IsCashoutEnableByStato(Model?.Stato, GetTransactionFlag))
                {
                    //verifica se devo effettuare GetTransaction oppure GetTransactionRealTime
                    if (FlagCashout == true)
                    {
                        //cashout realtime
                        panelCashout.IsVisible = false;

                        // Removing the earlier button keeps a single CashoutButton in the stack
                        // after each reload.
                        if (stackCashout.Children.Count >= 1)
                        {
                            stackCashout.Children.Clear();
                        }

                        var cashout = new CashoutButton()
                        {
                            BackgroundColor = Color.White,
                            Padding = new Thickness(0),
                            BindingContext = null,
                        };

                        stackCashout.Children.Add(cashout);

                        cashout.IsVisible = true;
                        // The ticket id reaches the button as its binding context only after the
                        // button is in the stack and visible.
                        cashout.BindingContext = idTicket;
                    }
                    else
                    {
                        //cashout con getTransaction
                        panelCashout.IsVisible = true;

                        // In confirm mode, as in the disabled case below, the real-time control
                        // stays hidden.
                        this.cashoutRealTime.IsVisible = false;
                    }
                }
                else
                {
                    panelCashout.IsVisible = false;
                    this.cashoutRealTime.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The cashout of panelCashout (confirm mode) takes the popup's steps: the offer, the
        /// user's confirmation, the request, then the balance and the lists.
        /// </summary>
        private void ShowCashingOut(object sender, EventArgs e)
        {
            try
            {
                // If no popup is registered, the null-conditional call makes the tap do nothing.
                NavigatorService.PanelMovimentoDettaglioPopup?.ShowCashingOut(Model);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

    }
}
