/*
 * Drives a shopping-cart popup view. It fills in the user's balances, switches between a ticket
 * layout and a biglietti layout, changes the active cart type, deletes the cart, edits the
 * quote-smart options, adapts the footer to the soft keyboard and sends bets or bookings. Most
 * decisions read shared state kept in NavigatorService: UserInfo, TipoCarrello and TipoCalcolo.
 * The view also keeps its own LayoutCarrello and currentPosition. Layout handlers must set
 * LayoutCarrello before calling BindViewLayout, and must bind content only after that, so that
 * content-specific visibility overrides the layout defaults. Every method catches its own
 * exceptions and hands them to App.ManageException, so callers never see them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using App.Views.Carrello;
using App.Views.Movimento;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Views.CarrelloPopup
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarrelloPopupView : ContentView
    {
        #region BindView

        /// <summary>
        /// Refreshes the balance labels and the user-dependent controls. With no user, all three
        /// labels show "- €" and every flag below is false. For example, with no user and a Reale
        /// cart, only btnSendPrenotazione becomes visible.
        /// </summary>
        public void BindViewUserInfo()
        {
            try
            {
                LoginModel userInfo = NavigatorService.UserInfo;

                // The lifted comparison gives false when userInfo is null, so a missing user never
                // counts as having fixed odds. A FlagWagering of 0 also gives false.
                bool fixedOdds = userInfo?.FlagWagering >= 1;

                Tipo.Carrello tipoCarrello = NavigatorService.TipoCarrello;
                Tipo.Calcolo tipoCalcolo = NavigatorService.TipoCalcolo;
                bool authenticated = userInfo?.Authenticated == true;

                // BonusDettaglio is read only when a user exists. The placeholder text avoids
                // touching it otherwise.
                lblSaldo.Text = userInfo != null ? NavigatorService.BonusDettaglio.SaldoRealFormatted : "- €";
                lblBonus.Text = userInfo != null ? NavigatorService.BonusDettaglio.SaldoBonusFormatted : "- €";
                lblBonusGold.Text = userInfo != null ? NavigatorService.BonusDettaglio.BonusGoldFormatted : "- €";
                imgQuoteSmart.IsVisible = authenticated && tipoCarrello == Tipo.Carrello.Reale;

                // The booking button is the opposite case to the quote-smart icon. It shows only
                // for users who are not authenticated, and only on the Reale or IppicaSC carts.
                btnSendPrenotazione.IsVisible = 
                    !authenticated && 
                    (tipoCarrello == Tipo.Carrello.Reale || tipoCarrello == Tipo.Carrello.IppicaSC);
                
                // The gold bonus panel needs all four conditions at once: an authenticated user, a
                // Reale cart, Multipla calculation and fixed odds.
                panelGoldBonus.IsVisible = ((authenticated && tipoCarrello == Tipo.Carrello.Reale) && 
                                            tipoCalcolo == Tipo.Calcolo.Multipla && fixedOdds);
            }
            catch (Exception ex)
            {
                // Errors are reported here and not rethrown, so a failure part-way leaves the
                // earlier controls updated and the later ones unchanged.
                App.ManageException(ex);
            }
        }

        #endregion
        #region Layout
        
        // Layout
        private void BindViewLayout()
        {
            try
            {
                // With the flags set below, x and y are absolute and width and height are
                // proportional. So (0, 45, 1, 1) places the container 45 units down at full width
                // and height, while the other branch places it at the top.
                if(LayoutCarrello == Tipo.LayoutCarrello.Ticket)
                {
                    AbsoluteLayout.SetLayoutBounds(panelContainer, new Rectangle(0, 45, 1, 1));
                    AbsoluteLayout.SetLayoutFlags(panelContainer, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);

                    // Swaps the tab highlight: the selected tab is bold white on EvidenceColor and
                    // the other is gray on BodyBackgroundColor. If a resource key is missing, the
                    // lookup throws and the remaining layout steps are skipped.
                    lblBigliettiLayout.FontAttributes = FontAttributes.None;
                    lblBigliettiLayout.TextColor = Color.Gray;
                    panelBigliettiLayout.BackgroundColor = (Color)Application.Current.Resources["BodyBackgroundColor"];

                    lblTicketLayout.FontAttributes = FontAttributes.Bold;
                    lblTicketLayout.TextColor = Color.White;
                    panelTicketLayout.BackgroundColor = (Color)Application.Current.Resources["EvidenceColor"];

                    // The ticket count decides almost all visibility in this branch. With 0
                    // tickets, the header row collapses, the type panels and footer hide, and only
                    // panelEmptyData shows. With 3 tickets and Sistema calculation, the header,
                    // footer and panelCombinazioni all show.
                    int countTicket = NavigatorService.GetCountTicket();

                    // Both grids are null-checked before use. RowDefinitions must contain these
                    // indexes, or the assignment throws.
                    if (containerGrid != null)
                    {
                        containerGrid.RowDefinitions[1].Height = GridLength.Auto;
                    }

                    if (parentGrid != null)
                    {
                        parentGrid.RowDefinitions[0].Height = countTicket >= 1 ? GridLength.Auto : new GridLength(0);
                    }

                    panelTipoCarrello.HeightRequest = 45;
                    panelTipoCarrello.IsVisible = countTicket >= 1;
                    panelTipoCalcolo.IsVisible = countTicket >= 1;
                    
                    panelFooter.IsVisible = countTicket >= 1;
                    panelBiglietti.IsVisible = false;
                    // The scroll view is shown by default and then hidden again just below when
                    // there are no tickets.
                    scrollViewScommesse.IsVisible = true;
                    panelEmptyData.IsVisible = countTicket == 0;

                    if (countTicket == 0)
                    {
                        scrollViewScommesse.IsVisible = false;
                        // This branch only ever hides panelScommesse. It becomes visible again
                        // through BindViewScommesse.
                        panelScommesse.IsVisible = false;
                    }

                    if (countTicket == 0)
                    {
                        panelCombinazioni.IsVisible = false;
                    }
                    else
                    {
                        Tipo.Calcolo tipoCalcolo = NavigatorService.TipoCalcolo;
                        panelCombinazioni.IsVisible = tipoCalcolo == Tipo.Calcolo.Sistema;
                    }
                }
                else
                {
                    // In the biglietti layout, every ticket-specific panel collapses and only
                    // panelBiglietti remains. The header row and panelTipoCarrello both get zero
                    // height so that they take no space.
                    AbsoluteLayout.SetLayoutBounds(panelContainer, new Rectangle(0, 0, 1, 1));
                    AbsoluteLayout.SetLayoutFlags(panelContainer, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);

                    lblTicketLayout.FontAttributes = FontAttributes.None;
                    lblTicketLayout.TextColor = Color.Gray;
                    panelTicketLayout.BackgroundColor = (Color)Application.Current.Resources["BodyBackgroundColor"];

                    lblBigliettiLayout.FontAttributes = FontAttributes.Bold;
                    lblBigliettiLayout.TextColor = Color.White;
                    panelBigliettiLayout.BackgroundColor = (Color)Application.Current.Resources["EvidenceColor"];

                    if (containerGrid != null)
                    {
                        containerGrid.RowDefinitions[1].Height = new GridLength(0);
                    }

                    if (parentGrid != null)
                    {
                        parentGrid.RowDefinitions[0].Height = new GridLength(0);
                    }

                    panelTipoCarrello.HeightRequest = 0;
                    panelTipoCarrello.IsVisible = false;
                    panelTipoCalcolo.IsVisible = false;

                    panelEmptyData.IsVisible = false;
                    panelFooter.IsVisible = false;
                    panelCombinazioni.IsVisible = false;
                    scrollViewScommesse.IsVisible = false;
                    panelBiglietti.IsVisible = true;
                }

                // Any layout switch closes the quote-smart panel, whichever branch ran.
                panelVariazioniQuote.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #region Layout_Scommesse
        
        // Ticket
        private void SetLayoutTicket(object sender, System.EventArgs e)
        {
            try
            {
                // The order matters. LayoutCarrello must be set before BindViewLayout reads it,
                // and BindViewScommesse runs last so that its panelScommesse visibility wins over
                // the layout defaults.
                TaskManagerCashoutService.StopAllTasks();

                this.currentPosition = 1;
                CarrelloSistemiTapped(null, null);

                LayoutCarrello = Tipo.LayoutCarrello.Ticket;
                BindViewLayout();

                BindViewScommesse();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        
        #endregion
        #region Layout_Biglietti

        // Biglietti
        private void SetLayoutBiglietti(object sender, System.EventArgs e)
        {
            try
            {
                this.currentPosition = 1;

                // The keyboard is hidden only in Multipla mode. In Sistema mode it is left as it
                // is.
                this.UpdateViewSistemi(false, false, false);

                if (NavigatorService.TipoCalcolo == Tipo.Calcolo.Multipla)
                {
                    NavigatorService.HideSoftKeyboard(false);
                }

                LayoutCarrello = Tipo.LayoutCarrello.Biglietti;

                BindViewLayout();
                BindViewBiglietti();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the biglietti panel from scratch. Clearing first keeps exactly one
        /// MovimentoView child, however many times this runs.
        /// </summary>
        private void BindViewBiglietti()
        {
            try
            {
                TaskManagerCashoutService.StopAllTasks();

                panelBiglietti.Children.Clear();
                
                MovimentoView movimentoView = new MovimentoView(false, false, null, true);
                panelBiglietti.Children.Add(movimentoView);

                panelBiglietti.IsVisible = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Replaces the list in the same panel with a detail view of the given model.
        /// BindViewBiglietti rebuilds the list in its place.
        /// </summary>
        public void ShowDettaglioBiglietto(MovimentoItemModel model)
        {
            try
            {
                panelBiglietti.Children.Clear();

                MovimentoDettaglioView movimentoDettaglioView = new MovimentoDettaglioView(model, false, false, true);
                panelBiglietti.Children.Add(movimentoDettaglioView);

                panelBiglietti.IsVisible = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }


        #endregion
        #region Layout_Scommesse

        private void BindViewScommesse()
        {
            try
            {
                // Cast throws if panelScommesse holds any child that is not a ScommessaView, and
                // the error then goes to the catch. An empty panel gives null, so the first call
                // creates the view and later calls rebind the existing one.
                ScommessaView scommessaView = panelScommesse.Children.Cast<ScommessaView>().FirstOrDefault();
                if (scommessaView == null)
                {
                    scommessaView = new ScommessaView(this.Carrello, true);
                    panelScommesse.Children.Add(scommessaView);
                }
                else
                {
                    scommessaView.BindView("BindViewScommesse");
                    // The null-conditional count is false when Items is null or empty, so the
                    // panel hides in both cases.
                    panelScommesse.IsVisible = scommessaView.Items?.Count >= 1;
                }
                // Runs after the visibility has been set, because BindViewBonus reads
                // panelScommesse.IsVisible.
                BindViewBonus();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
        #region Layout_Bonus

        // Bonus
        private void BindViewBonus()
        {
            try
            {
                // Refreshes the bonus data only in Multipla mode, then decides whether gridBonus
                // shows. For example, Multipla, Virtuale, a visible panel and 2 bets give a
                // visible grid; the same with IppicaQF gives a hidden one.
                Tipo.Calcolo tipoCalcolo = NavigatorService.TipoCalcolo;
                Tipo.Carrello tipoCarrello = NavigatorService.TipoCarrello;

                if(tipoCalcolo == Tipo.Calcolo.Multipla)
                {
                    this.Carrello?.BindViewBonusMultipla();
                    lblBonusCarrello.Text = NavigatorService.BonusCarrello;
                }

                IList<ScommessaGroupModel> scommessas = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);
                // A null list or a hidden panelScommesse both count as having no bets.
                bool existScommessas = panelScommesse.IsVisible && scommessas?.Count >= 1;
                gridBonus.IsVisible = (tipoCalcolo == Tipo.Calcolo.Multipla && existScommessas) && 
                                      (tipoCarrello == Tipo.Carrello.Reale || tipoCarrello == Tipo.Carrello.Virtuale);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
        #endregion
        #region Tipo Carrello

        /// <summary>
        /// This handler and the five below share one pattern. Each switches the cart type only when
        /// it differs from the current one, so tapping the tab that is already active does nothing.
        /// </summary>
        private void ShowTipoCarrelloReale(object sender, EventArgs e)
        {
            try
            {
                if (NavigatorService.TipoCarrello != Tipo.Carrello.Reale)
                {
                    ShowTipoCarrello(Tipo.Carrello.Reale);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowTipoCarrelloVirtuale(object sender, EventArgs e)
        {
            try
            {
                if (NavigatorService.TipoCarrello != Tipo.Carrello.Virtuale)
                {
                    ShowTipoCarrello(Tipo.Carrello.Virtuale);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowTipoCarrelloIppicaQF(object sender, EventArgs e)
        {
            try
            {
                if (NavigatorService.TipoCarrello != Tipo.Carrello.IppicaQF)
                {
                    ShowTipoCarrello(Tipo.Carrello.IppicaQF);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowTipoCarrelloIppicaSC(object sender, EventArgs e)
        {
            try
            {
                if (NavigatorService.TipoCarrello != Tipo.Carrello.IppicaSC)
                {
                    ShowTipoCarrello(Tipo.Carrello.IppicaSC);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowTipoCarrelloIppicaTOT(object sender, EventArgs e)
        {
            try
            {
                if (NavigatorService.TipoCarrello != Tipo.Carrello.IppicaTOT)
                {
                    ShowTipoCarrello(Tipo.Carrello.IppicaTOT);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowTipoCarrelloIppicaNAZ(object sender, EventArgs e)
        {
            try
            {
                if (NavigatorService.TipoCarrello != Tipo.Carrello.IppicaNAZ)
                {
                    ShowTipoCarrello(Tipo.Carrello.IppicaNAZ);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
        #region Carrello

        /// <summary>
        /// TipoCalcolo is read before the await, so the branch follows the mode that was active
        /// when delete was tapped. The view is rebound only when DeleteCarrello reports true.
        /// </summary>
        private async void DeleteCarrello(object sender, System.EventArgs e)
        {
            try
            {
                Tipo.Calcolo tipoCalcolo = NavigatorService.TipoCalcolo;
                if (await this.Carrello?.DeleteCarrello())
                {
                    if (tipoCalcolo == Tipo.Calcolo.Multipla)
                    {
                        // Multipla mode rebinds the view and the layout with fromDelete true.
                        // Sistema mode instead resets the combinations.
                        await this.BindView(true);

                        await SetLayoutCarrello(true);
                    }

                    if (tipoCalcolo == Tipo.Calcolo.Sistema)
                    {
                        ClearCombinazioniSistemi();
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Posts the reset to the main thread and returns before it runs. The inner try is needed
        /// because the outer one only covers the scheduling, not the posted work.
        /// </summary>
        public void ClearCombinazioniSistemi()
        {
            try
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        // Switches back to Multipla and empties Sistemi before rebinding, so the
                        // combinations bind against an empty selection. The totals labels are then
                        // zeroed in the same comma-decimal format.
                        NavigatorService.TipoCalcolo = Tipo.Calcolo.Multipla;
                        NavigatorService.Sistemi?.Clear();

                        await BindViewCombinazioniSistemi(true);

                        lblImportoTotaleSistema.Text = "0,00";

                        lblVincitaMax.Text = "0,00 €";
                        lblVincitaMin.Text = "0,00 €";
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

        /// <summary>
        /// Picks a cart type that actually has bets, shows it, rebinds, and then restores the
        /// sistemi state. In Sistema mode panelSistemi is hidden first and shown again only in the
        /// fromDelete path, after its combinations are rebound.
        /// </summary>
        public async Task SetLayoutCarrello(bool fromDelete = false, [System.Runtime.CompilerServices.CallerMemberName] string callerName = "")
        {
            try
            {
                Tipo.Calcolo tipoCalcolo = NavigatorService.TipoCalcolo;
                if (tipoCalcolo == Tipo.Calcolo.Sistema)
                {
                    panelSistemi.IsVisible = false;
                }

                Tipo.Carrello tipoCarrello = NavigatorService.TipoCarrello;
                // When the current cart has no bets, the first type with bets is chosen in a fixed
                // order: Reale, Virtuale, IppicaQF, IppicaSC, IppicaTOT, IppicaNAZ. For example,
                // with Virtuale current, Reale empty and IppicaQF non-empty, the result is
                // IppicaQF. If no type has bets, the current type is written back unchanged.
                if (NavigatorService.ExistScommessa(tipoCarrello) == false)
                {
                    if (NavigatorService.ExistScommesseReale)
                    {
                        tipoCarrello = Tipo.Carrello.Reale;
                    }
                    else if (NavigatorService.ExistScommesseVirtuale)
                    {
                        tipoCarrello = Tipo.Carrello.Virtuale;
                    }
                    else if (NavigatorService.ExistScommesseIppicaQF)
                    {
                        tipoCarrello = Tipo.Carrello.IppicaQF;
                    }
                    else if (NavigatorService.ExistScommesseIppicaSC)
                    {
                        tipoCarrello = Tipo.Carrello.IppicaSC;
                    }
                    else if (NavigatorService.ExistScommesseIppicaTOT)
                    {
                        tipoCarrello = Tipo.Carrello.IppicaTOT;
                    }
                    else if (NavigatorService.ExistScommesseIppicaNAZ)
                    {
                        tipoCarrello = Tipo.Carrello.IppicaNAZ;
                    }

                    NavigatorService.TipoCarrello = tipoCarrello;
                }

                // The tab is switched before BindView, so the bind works on the chosen type.
                ShowTipoCarrello(tipoCarrello, fromDelete);
                await BindView(fromDelete);

                // The branches use the tipoCalcolo read at entry, not any value changed during
                // BindView.
                if (fromDelete == false)
                {
                    if(tipoCalcolo == Tipo.Calcolo.Multipla)
                    {
                        UpdateViewSistemi(false);
                    }
                    else
                    {
                        this.currentPosition = 1;
                        CarrelloSistemiTapped(null, null);
                    }
                }
                else
                {
                    if (tipoCalcolo == Tipo.Calcolo.Sistema)
                    {
                        await BindViewCombinazioniSistemi(false);
                        panelSistemi.IsVisible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion
        #region Quote Smart

        /// <summary>
        /// Positions the panel, refreshes the quote-smart settings from the server when a user
        /// exists, and then toggles visibility. With the keyboard open in Sistema mode the y value
        /// is 0.7; in every other case it is 1. The height is always 270.
        /// </summary>
        private async void ShowHideQuoteSmart(object sender, System.EventArgs e)
        {
            try
            {
                if (NavigatorService.IsVisibleSoftKeyboard)
                {
                    if (NavigatorService.TipoCalcolo == Tipo.Calcolo.Sistema)
                    {
                        AbsoluteLayout.SetLayoutBounds(panelVariazioniQuote, new Rectangle(0, 0.7, 1, 270));
                    }
                    else
                    {
                        AbsoluteLayout.SetLayoutBounds(panelVariazioniQuote, new Rectangle(0, 1, 1, 270));
                    }
                }
                else
                {
                    AbsoluteLayout.SetLayoutBounds(panelVariazioniQuote, new Rectangle(0, 1, 1, 270));
                }

                LoginModel userInfo = NavigatorService.UserInfo;
                if(userInfo != null)
                {
                    string frontEnd = NavigatorService.GetTipoFrontEnd();

                    DataService dataService = new DataService();
                    ResponseModel response = await dataService.GetQuotaSmart(userInfo, frontEnd);

                    // The stored settings and radio buttons change only when the server reports
                    // Performed. The toggle below happens anyway, even with no user or after a
                    // failed request.
                    if (response?.Performed == true)
                    {
                        userInfo.QuotaSmart = response?.QuotaSmart;
                        userInfo.AccettaRiduzioneImporto = response?.AccettaRiduzioneImporto;
                        BindViewQuotaSmart();
                    }
                }

                bool visible = panelVariazioniQuote.IsVisible;
                panelVariazioniQuote.IsVisible = !visible;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void HideQuoteSmart(object sender, System.EventArgs e)
        {
            try
            {
                panelVariazioniQuote.IsVisible = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Maps a radio button back to its quote-smart code: No is 0, Maggiore is 1, 20 is 2 and Si
        /// is 3. Any other sender gives null. These are the same codes BindViewQuotaSmart turns
        /// into checked buttons.
        /// </summary>
        public int? GetQuotaSmart(Controls.RadioButton sender)
        {
            try
            {
                if (sender == optQuotaSmartNo)
                {
                    return 0;
                }

                if (sender == optQuotaSmartMaggiore)
                {
                    return 1;
                }

                if (sender == optQuotaSmart20)
                {
                    return 2;
                }

                if (sender == optQuotaSmartSi)
                {
                    return 3;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return null;
        }

        /// <summary>
        /// Returns the code of the first checked button, tested in the order 20, Maggiore, No, Si.
        /// If several are checked, 20 wins; if none is checked, the result is null.
        /// </summary>
        public int? GetQuotaSmart()
        {
            try
            {
                if (optQuotaSmart20.IsChecked)
                {
                    return 2;
                }

                if (optQuotaSmartMaggiore.IsChecked)
                {
                    return 1;
                }

                if (optQuotaSmartNo.IsChecked)
                {
                    return 0;
                }

                if (optQuotaSmartSi.IsChecked)
                {
                    return 3;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return null;
        }

        /// <summary>
        /// Maps the reduced-amount buttons to their codes: No is 0 and Si is 1. Any other sender
        /// gives null.
        /// </summary>
        public int? GetQuotaSmartDimImporto(Controls.RadioButton sender)
        {
            try
            {
                if (sender == optDimImpoNo)
                {
                    return 0;
                }

                if (sender == optDimImpSi)
                {
                    return 1;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return null;
        }

        /// <summary>
        /// Tests No before Si. The result is null only when neither button is checked.
        /// </summary>
        public int? GetQuotaSmartDimImporto()
        {
            try
            {
                if (optDimImpoNo.IsChecked)
                {
                    return 0;
                }

                if (optDimImpSi.IsChecked)
                {
                    return 1;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return null;
        }

        /// <summary>
        /// Unchecks all four quote-smart buttons first, so this method leaves at most one checked.
        /// A null value, or one outside 0 to 3, leaves none checked.
        /// </summary>
        public void BindViewQuotaSmart()
        {
            try
            {
                LoginModel userInfo = NavigatorService.UserInfo;

                int? quotaSmart = userInfo?.QuotaSmart;
                optQuotaSmartNo.IsChecked = false;
                optQuotaSmartMaggiore.IsChecked = false;
                optQuotaSmart20.IsChecked = false;
                optQuotaSmartSi.IsChecked = false;
                if (quotaSmart == 0)
                {
                    optQuotaSmartNo.IsChecked = true;
                }
                else if (quotaSmart == 1)
                {
                    optQuotaSmartMaggiore.IsChecked = true;
                }
                else if (quotaSmart == 2)
                {
                    optQuotaSmart20.IsChecked = true;
                }
                else if (quotaSmart == 3)
                {
                    optQuotaSmartSi.IsChecked = true;
                }

                optDimImpSi.IsChecked = false;
                optDimImpoNo.IsChecked = false;
                // Only the value 1 selects Si; null, 0 or any other value selects No. This method
                // therefore leaves exactly one of the two buttons checked.
                int? accettaRiduzioneImporto = userInfo?.AccettaRiduzioneImporto;
                if (accettaRiduzioneImporto == 1)
                {
                    optDimImpSi.IsChecked = true;
                }
                else
                {
                    optDimImpoNo.IsChecked = true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
        #region SoftKeyboard

        private void ShowSoftKeyboard(object sender, System.EventArgs e)
        {
            try
            {
                this.ShowSoftKeyboard();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Makes room for the keyboard. The separator and command bar hide, and the footer grows to
        /// 250. HideSoftKeyboard reverses this with 130, so the two heights must change together.
        /// </summary>
        public void ShowSoftKeyboard()
        {
            try
            {
                this.Carrello?.ShowSoftKeyboard();

                this.UpdateViewSistemi(false, false, true);

                imgSeparator.IsVisible = false;
                panelCommands.IsVisible = false;

                panelFooter.HeightRequest = 250;
                panelFooter.MinimumHeightRequest = 250;

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// When fromSistemiUI is true, the sistemi view update is skipped; HideCarrelloPopup uses
        /// that path. The multipla amount label is refreshed on every call.
        /// </summary>
        public void HideSoftKeyboard(bool fromSistemiUI = false)
        {
            try
            {
                if (fromSistemiUI == false)
                {
                    UpdateViewSistemi(false, true, false);
                }

                imgSeparator.IsVisible = true;
                panelCommands.IsVisible = true;
                lblImportoMultipla.Text = NavigatorService.GetImportoFormatted();

                panelFooter.HeightRequest = 130;
                panelFooter.MinimumHeightRequest = 130;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
        #region Send

        /// <summary>
        /// Disables the button while sending, then restores its previous enabled state rather than
        /// forcing it on. The sistema amount and selection held in NavigatorService are cleared
        /// before the send.
        /// </summary>
        private void SendScommessa(object sender, EventArgs e)
        {
            try
            {
                string buttonText = btnSendScommessa.Text;

                bool enabled = btnSendScommessa.IsEnabled;
                btnSendScommessa.IsEnabled = false;

                NavigatorService.FirstShowingMessage = true;
                NavigatorService.CarrelloImportoSistema = null;
                NavigatorService.CarrelloSistema = null;
                this.Carrello?.SendScommessa();

                // When the button was showing "ACCETTA", the cart is updated and the text goes
                // back to "SCOMMETTI". The text checked is the one read before the send.
                if (buttonText == "ACCETTA")
                {
                    NavigatorService.UpdateCarrello(false, true, false);
                    btnSendScommessa.Text = "SCOMMETTI";
                }

                btnSendScommessa.IsEnabled = enabled;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Uses the same pattern: the enabled state is saved, the button is disabled during the
        /// call, and the saved state is restored afterwards.
        /// </summary>
        private void SendPrenotazione(object sender, EventArgs e)
        {
            try
            {
                bool enabled = btnSendPrenotazione.IsEnabled;
                btnSendPrenotazione.IsEnabled = false;

                this.Carrello?.SendPrenotazione();

                btnSendPrenotazione.IsEnabled = enabled;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void SendFlagBW(object sender, EventArgs e)
        {
            try
            {
                // The flag view is rebound only after the awaited send has finished.
                await this.Carrello?.SendFlagBW();

                BindViewFlagBW();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
        #region Navigator

        /// <summary>
        /// Closing the popup writes TipoCarrelloPrevious back into NavigatorService, so a cart type
        /// chosen inside the popup does not stay active. The main-page steps are skipped when
        /// MainPage is null.
        /// </summary>
        private void HideCarrelloPopup(object sender, System.EventArgs e)
        {
            try
            {
                TaskManagerCashoutService.StopAllTasks();

                NavigatorService.TipoCarrello = this.TipoCarrelloPrevious;
                                
                this.HideSoftKeyboard(true);

                NavigatorService.MainPage?.HideSoftKeyboard(false);
                NavigatorService.MainPage?.BindViewCarrelloFrameset();
                NavigatorService.MainPage?.HideCarrelloPopup();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
    }
}
