/*
 * Drives the cart popup's header tabs and its bet-mode controls from state held in
 * NavigatorService. ShowTipoCarrello is the entry point for switching cart type. It restyles the
 * six type tabs, asks the shared Carrello to show that type's bets, calls BindViewScommesse and
 * closes the soft keyboard, all while a waiting overlay is shown. BindViewTipoCarrello shows a tab
 * with its count for each cart type that has bets. BindViewTipoCalcolo picks between Multipla and
 * Sistema and writes the choice and the enabled flags back to NavigatorService. Every method body
 * here passes exceptions to App.ManageException instead of rethrowing.
 */
using App.Models;
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.CarrelloPopup
{
    public partial class CarrelloPopupView : ContentView
    {
        /// <summary>
        /// Builds the popup's layout from CarrelloPopupView.xaml; MainPage gives it the shared cart.
        /// </summary>
        /// <summary>
        /// The cart shared with the bottom sheet and frameset (set by MainPage.InitCarrello).
        /// </summary>
        public CarrelloView Carrello { get; set; }

        /// <summary>
        /// The cart type shown before the popup opened; restored when the popup closes.
        /// </summary>
        public Tipo.Carrello TipoCarrelloPrevious { get; set; }

        /// <summary>
        /// Set back to 1 whenever the layout or the systems of the slip change.
        /// </summary>
        private int currentPosition;

        /// <summary>
        /// Exceptions from InitializeComponent go to App.ManageException, so construction does not
        /// throw even if the XAML fails to load. Named controls that were never assigned may then
        /// be null, and the later methods would end in their own catch blocks.
        /// </summary>
        public CarrelloPopupView()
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

        /// <summary>
        /// Styles the Multipla/Sistema selector and shows the amount and input panels for the
        /// current mode. It then decides which mode the cart must use and which selector buttons
        /// stay enabled. The mode is read from NavigatorService.TipoCalcolo on entry and the
        /// adjusted value is written back at the end. The highlight and panels set at the top
        /// therefore reflect the entry value, and a mode change made here shows only on the next
        /// call.
        /// </summary>
        private void BindViewTipoCalcolo()
        {
            try
            {
                var tipoCalcolo = NavigatorService.TipoCalcolo;

                // The selected mode gets bold black text and an EvidenceColor box, and the other
                // gets gray text and a dark gray box. The EvidenceColor key must exist in the
                // application resources; otherwise the lookup throws and the method stops in its
                // catch block.
                lblTipoCalcoloMultipla.FontAttributes =  (tipoCalcolo == Tipo.Calcolo.Multipla) ? FontAttributes.Bold : FontAttributes.None;
                lblTipoCalcoloMultipla.TextColor = (tipoCalcolo == Tipo.Calcolo.Multipla) ? Color.Black : Color.Gray;
                boxTipoCalcoloMultipla.BackgroundColor = (tipoCalcolo == Tipo.Calcolo.Multipla) ? (Color)Application.Current.Resources["EvidenceColor"] : Color.DarkGray;

                lblTipoCalcoloSistema.FontAttributes = (tipoCalcolo == Tipo.Calcolo.Sistema) ? FontAttributes.Bold : FontAttributes.None;
                lblTipoCalcoloSistema.TextColor = (tipoCalcolo == Tipo.Calcolo.Sistema) ? Color.Black : Color.Gray;
                boxTipoCalcoloSistema.BackgroundColor = (tipoCalcolo == Tipo.Calcolo.Sistema) ? (Color)Application.Current.Resources["EvidenceColor"] : Color.DarkGray;

                // A null Carrello counts as false. A multiplier cart hides all four
                // Multipla/Sistema amount and input panels and shows only the Ippica amounts and
                // the multiplier input, whatever the mode.
                bool tipoCarrelloMoltiplicatore = Carrello?.TipoCarrelloMoltiplicatore ?? false;
                panelImportiMultipla.IsVisible = !tipoCarrelloMoltiplicatore && tipoCalcolo == Tipo.Calcolo.Multipla;
                panelImportiSistema.IsVisible = !tipoCarrelloMoltiplicatore && tipoCalcolo == Tipo.Calcolo.Sistema;                               
                panelInputMultipla.IsVisible = !tipoCarrelloMoltiplicatore && tipoCalcolo == Tipo.Calcolo.Multipla;
                panelInputSistema.IsVisible = !tipoCarrelloMoltiplicatore && tipoCalcolo == Tipo.Calcolo.Sistema;
                panelImportiIppica.IsVisible = tipoCarrelloMoltiplicatore;
                panelInputMoltiplicatore.IsVisible = tipoCarrelloMoltiplicatore;

                // Starts as an empty list, not null. For an IppicaQF, IppicaTOT or IppicaNAZ cart
                // that is not in Sistema mode, it stays empty and is still passed to the
                // multi-event checks and event counts below.
                IList<ScommessaGroupModel> scommesses = new List<ScommessaGroupModel>();

                // These branches fill scommesses and adjust the minimum-win label. IppicaSC is
                // checked first, so an IppicaSC cart in Sistema mode uses
                // IppicaSCService.IsSistemaSC instead of the event-count test in the next branch.
                if (NavigatorService.TipoCarrello == Tipo.Carrello.IppicaSC)
                {
                    scommesses = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);
                    if (scommesses !=null && scommesses.Count >= 1)
                    {
                        bool isSistemaSC = IppicaSCService.IsSistemaSC(scommesses);
                        // A system slip gets the per-combination minimum label and a hidden
                        // maximum-win panel. Otherwise the label shows the plain minimum and the
                        // panel is visible. With no bets, the label and the panel keep their
                        // previous state.
                        lblVincitaMinima.Text = (isSistemaSC) ? "Min Vinc. x Comb." : "Vincita minima";
                        panelVincitaMassima.IsVisible = !isSistemaSC;
                    }
                }
                else if (tipoCalcolo == Tipo.Calcolo.Sistema)
                {
                    scommesses = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);
                    if (scommesses != null && scommesses.Count >= 1)
                    {
                        // True when at least one group's first TipoScommessa holds two or more
                        // Eventos. Only the first TipoScommessa of each group is examined. A null
                        // TipoScommessas or Eventos yields null, which compares false and is not
                        // counted. Example: groups with 1, 3 and 1 events give a count of 1, so
                        // multiEvento is true.
                        bool multiEvento = scommesses?.Count(q => q.TipoScommessas?.FirstOrDefault()?.Eventos?.Count >= 2) >= 1;
                        lblVincitaMinima.Text = (multiEvento) ? "Min Vinc. x Comb." : "Vincita minima";
                        panelVincitaMassima.IsVisible = !multiEvento;
                    }
                }
                else if (NavigatorService.TipoCarrello == Tipo.Carrello.Reale || NavigatorService.TipoCarrello == Tipo.Carrello.Virtuale)
                {
                    // Reale and Virtuale carts in Multipla mode still fetch their bets for the
                    // event checks below; other cart types in Multipla mode keep the empty list.
                    scommesses = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);
                }

                // Both selector buttons start disabled and only the branches below turn them on.
                // The multi-event branch leaves both off, which locks the mode to Sistema.
                // IppicaTOT and IppicaNAZ carts without multiple events also end with both off and
                // their mode unchanged.
                bool tipoCalcoloMultiplaEnabled = false;
                bool tipoCalcoloSistemaEnabled = false;

                var tipoCarrello = NavigatorService.TipoCarrello;
                bool existMultiEvento = false;

                // IppicaSC has its own multi-event test in IppicaSCService. Every other type uses
                // NavigatorService.ExistMultiEvento, including types whose list is still empty.
                if (tipoCarrello == Tipo.Carrello.IppicaSC)
                {
                    existMultiEvento = IppicaSCService.ExistMultiEventoIppicaSC(scommesses);
                }
                else
                {
                    existMultiEvento = NavigatorService.ExistMultiEvento(scommesses);
                }

                // Multiple events on one slip force Sistema, overriding whatever mode was stored.
                if (existMultiEvento)
                {
                    tipoCalcolo = Tipo.Calcolo.Sistema;
                    tipoCalcoloMultiplaEnabled = false;
                }
                else if (tipoCarrello == Tipo.Carrello.Reale || tipoCarrello == Tipo.Carrello.Virtuale)
                {
                    // Fewer than two events force Multipla. If GetEventi returns null, null < 2 is
                    // false, so the mode is left as it was. Example: one bet on one event gives a
                    // count of 1, so the mode becomes Multipla, yet both selectors are still
                    // enabled.
                    if (NavigatorService.GetEventi(scommesses)?.Count < 2)
                    {
                        tipoCalcolo = Tipo.Calcolo.Multipla;
                    }
                    tipoCalcoloMultiplaEnabled = true;
                    tipoCalcoloSistemaEnabled = true;
                }
                else if (tipoCarrello == Tipo.Carrello.IppicaQF || tipoCarrello == Tipo.Carrello.IppicaSC)
                {
                    // The same rule applies to IppicaQF and IppicaSC carts, counted with
                    // GetEventiIppica. An IppicaSC cart reaches this branch only when
                    // ExistMultiEventoIppicaSC returned false.
                    if (NavigatorService.GetEventiIppica(scommesses)?.Count < 2)
                    {
                        tipoCalcolo = Tipo.Calcolo.Multipla;
                    }
                    tipoCalcoloMultiplaEnabled = true;
                    tipoCalcoloSistemaEnabled = true;
                }

                // This check runs after the enabled flags are set, so falling back to Multipla
                // here leaves the Sistema selector enabled. A Virtuale slip stays in Sistema only
                // if ValidationCarrelloVirtuale returns true for its bets.
                if (tipoCarrello == Tipo.Carrello.Virtuale && tipoCalcolo == Tipo.Calcolo.Sistema)
                {
                    bool dropCampiVirtuali = NavigatorService.ValidationCarrelloVirtuale(tipoCarrello, scommesses);
                    if (!dropCampiVirtuali)
                    {
                        tipoCalcolo = Tipo.Calcolo.Multipla;
                    }
                }

                // The adjusted mode and flags are stored in NavigatorService. The selector panels'
                // IsEnabled is then read back from these stored values, not from the locals.
                NavigatorService.TipoCalcolo = tipoCalcolo;
                NavigatorService.TipoCalcoloMultiplaEnabled = tipoCalcoloMultiplaEnabled;
                NavigatorService.TipoCalcoloSistemaEnabled = tipoCalcoloSistemaEnabled;

                panelTipoCalcoloMutiple.IsEnabled = NavigatorService.TipoCalcoloMultiplaEnabled;
                panelTipoCalcoloSistema.IsEnabled = NavigatorService.TipoCalcoloSistemaEnabled;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Shows a tab for each cart type that has bets and fills each tab's two count labels: the
        /// bare number and the same number in parentheses. Example: with 3 Reale bets, the bare
        /// label reads 3 and the active label reads (3). If TipoCarrello matches none of the six
        /// types, all count labels keep their previous visibility.
        /// </summary>
        private void BindViewTipoCarrello()
        {
            try
            {
                panelTipoCarrelloReale.IsVisible = NavigatorService.ExistScommesseReale;
                panelTipoCarrelloVirtuale.IsVisible = NavigatorService.ExistScommesseVirtuale;
                panelTipoCarrelloIppicaQF.IsVisible = NavigatorService.ExistScommesseIppicaQF;
                panelTipoCarrelloIppicaSC.IsVisible = NavigatorService.ExistScommesseIppicaSC;
                panelTipoCarrelloIppicaTOT.IsVisible = NavigatorService.ExistScommesseIppicaTOT;
                panelTipoCarrelloIppicaNAZ.IsVisible = NavigatorService.ExistScommesseIppicaNAZ;

                lblCountScommesseReale.Text = NavigatorService.CountScommesseReale.ToString();
                lblCountScommesseVirtuale.Text = NavigatorService.CountScommesseVirtuale.ToString();
                lblCountScommesseIppicaQF.Text = NavigatorService.CountScommesseIppicaQF.ToString();
                lblCountScommesseIppicaSC.Text = NavigatorService.CountScommesseIppicaSC.ToString();
                lblCountScommesseIppicaTOT.Text = NavigatorService.CountScommesseIppicaTOT.ToString();
                lblCountScommesseIppicaNAZ.Text = NavigatorService.CountScommesseIppicaNAZ.ToString();

                lblCountScommesseRealeActive.Text = "(" + NavigatorService.CountScommesseReale.ToString() + ")";
                lblCountScommesseVirtualeActive.Text = "(" + NavigatorService.CountScommesseVirtuale.ToString() + ")";
                lblCountScommesseIppicaQFActive.Text = "(" + NavigatorService.CountScommesseIppicaQF.ToString() + ")";
                lblCountScommesseIppicaSCActive.Text = "(" + NavigatorService.CountScommesseIppicaSC.ToString() + ")";
                lblCountScommesseIppicaTOTActive.Text = "(" + NavigatorService.CountScommesseIppicaTOT.ToString() + ")";
                lblCountScommesseIppicaNAZActive.Text = "(" + NavigatorService.CountScommesseIppicaNAZ.ToString() + ")";

                // Each branch sets twelve labels. It hides the active type's bare label and the
                // other five types' parenthesized labels, then shows the active type's
                // parenthesized label and the others' bare labels. Adding a cart type means adding
                // both of its labels to every branch.
                if (NavigatorService.TipoCarrello == Tipo.Carrello.Reale)
                {
                    lblCountScommesseReale.IsVisible =
                    lblCountScommesseVirtualeActive.IsVisible =
                    lblCountScommesseIppicaQFActive.IsVisible =
                    lblCountScommesseIppicaSCActive.IsVisible =
                    lblCountScommesseIppicaTOTActive.IsVisible =
                    lblCountScommesseIppicaNAZActive.IsVisible = false;

                    lblCountScommesseRealeActive.IsVisible =
                    lblCountScommesseVirtuale.IsVisible =
                    lblCountScommesseIppicaQF.IsVisible =
                    lblCountScommesseIppicaSC.IsVisible =
                    lblCountScommesseIppicaTOT.IsVisible =
                    lblCountScommesseIppicaNAZ.IsVisible = true;
                }
                else if (NavigatorService.TipoCarrello == Tipo.Carrello.Virtuale)
                {
                    lblCountScommesseRealeActive.IsVisible =
                    lblCountScommesseVirtuale.IsVisible =
                    lblCountScommesseIppicaQFActive.IsVisible =
                    lblCountScommesseIppicaSCActive.IsVisible =
                    lblCountScommesseIppicaTOTActive.IsVisible =
                    lblCountScommesseIppicaNAZActive.IsVisible = false;

                    lblCountScommesseReale.IsVisible =
                    lblCountScommesseVirtualeActive.IsVisible =
                    lblCountScommesseIppicaQF.IsVisible =
                    lblCountScommesseIppicaSC.IsVisible =
                    lblCountScommesseIppicaTOT.IsVisible =
                    lblCountScommesseIppicaNAZ.IsVisible = true;
                }
                else if (NavigatorService.TipoCarrello == Tipo.Carrello.IppicaQF)
                {
                    lblCountScommesseRealeActive.IsVisible =
                    lblCountScommesseVirtualeActive.IsVisible =
                    lblCountScommesseIppicaQF.IsVisible =
                    lblCountScommesseIppicaSCActive.IsVisible =
                    lblCountScommesseIppicaTOTActive.IsVisible =
                    lblCountScommesseIppicaNAZActive.IsVisible = false;

                    lblCountScommesseReale.IsVisible =
                    lblCountScommesseVirtuale.IsVisible =
                    lblCountScommesseIppicaQFActive.IsVisible =
                    lblCountScommesseIppicaSC.IsVisible =
                    lblCountScommesseIppicaTOT.IsVisible =
                    lblCountScommesseIppicaNAZ.IsVisible = true;
                }
                else if (NavigatorService.TipoCarrello == Tipo.Carrello.IppicaSC)
                {
                    lblCountScommesseRealeActive.IsVisible =
                    lblCountScommesseVirtualeActive.IsVisible =
                    lblCountScommesseIppicaQFActive.IsVisible =
                    lblCountScommesseIppicaSC.IsVisible =
                    lblCountScommesseIppicaTOTActive.IsVisible =
                    lblCountScommesseIppicaNAZActive.IsVisible = false;

                    lblCountScommesseReale.IsVisible =
                    lblCountScommesseVirtuale.IsVisible =
                    lblCountScommesseIppicaQF.IsVisible =
                    lblCountScommesseIppicaSCActive.IsVisible =
                    lblCountScommesseIppicaTOT.IsVisible =
                    lblCountScommesseIppicaNAZ.IsVisible = true;
                }
                else if (NavigatorService.TipoCarrello == Tipo.Carrello.IppicaTOT)
                {
                    lblCountScommesseRealeActive.IsVisible =
                    lblCountScommesseVirtualeActive.IsVisible =
                    lblCountScommesseIppicaQFActive.IsVisible =
                    lblCountScommesseIppicaSCActive.IsVisible =
                    lblCountScommesseIppicaTOT.IsVisible =
                    lblCountScommesseIppicaNAZActive.IsVisible = false;

                    lblCountScommesseReale.IsVisible =
                    lblCountScommesseVirtuale.IsVisible =
                    lblCountScommesseIppicaQF.IsVisible =
                    lblCountScommesseIppicaSC.IsVisible =
                    lblCountScommesseIppicaTOTActive.IsVisible =
                    lblCountScommesseIppicaNAZ.IsVisible = true;
                }
                else if (NavigatorService.TipoCarrello == Tipo.Carrello.IppicaNAZ)
                {
                    lblCountScommesseRealeActive.IsVisible =
                    lblCountScommesseVirtualeActive.IsVisible =
                    lblCountScommesseIppicaQFActive.IsVisible =
                    lblCountScommesseIppicaSCActive.IsVisible =
                    lblCountScommesseIppicaTOTActive.IsVisible =
                    lblCountScommesseIppicaNAZ.IsVisible = false;

                    lblCountScommesseReale.IsVisible =
                    lblCountScommesseVirtuale.IsVisible =
                    lblCountScommesseIppicaQF.IsVisible =
                    lblCountScommesseIppicaSC.IsVisible =
                    lblCountScommesseIppicaTOT.IsVisible =
                    lblCountScommesseIppicaNAZActive.IsVisible = true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Switches the popup to the given cart type. Because the method is async void, callers
        /// cannot await it: control returns at the first await, and the rest resumes afterwards, on
        /// the UI thread when called from there. fromDelete reaches only the Reale and Virtuale
        /// carts. When callerName is omitted, CallerMemberName fills it with the calling member's
        /// name.
        /// </summary>
        public async void ShowTipoCarrello(Tipo.Carrello tipoCarrello, bool fromDelete = false, [CallerMemberName] string callerName = "")
        {
            try
            {
                // The overlay is shown before any work. The one-millisecond await yields so the UI
                // can process pending work, such as drawing the overlay, before the heavier steps
                // that follow.
                NavigatorService.ShowWaiting(true, 30d);
                await Task.Delay(1);

                // Tab styling and the bonus step run before the cart content is swapped, and all
                // of them run before BindViewScommesse.
                SetLayoutTipoCarrello(tipoCarrello);
                SetBonus(tipoCarrello);                

                // When no Carrello is assigned, the content swap is skipped, but keyboard hiding,
                // binding and the timer stop still run.
                var carrello = Carrello;
                if (carrello != null)
                {
                    if (tipoCarrello == Tipo.Carrello.Reale)
                    {
                        carrello.ShowCarrelloReale(fromDelete);
                    }
                    else if (tipoCarrello == Tipo.Carrello.Virtuale)
                    {
                        carrello.ShowCarrelloVirtuale(fromDelete);
                    }
                    else if (tipoCarrello == Tipo.Carrello.IppicaQF)
                    {
                        carrello.ShowCarrelloIppicaQF();
                    }
                    else if (tipoCarrello == Tipo.Carrello.IppicaSC)
                    {
                        carrello.ShowCarrelloIppicaSC();
                    }
                    else if (tipoCarrello == Tipo.Carrello.IppicaTOT)
                    {
                        carrello.ShowCarrelloIppicaTOT();
                    }
                    else if (tipoCarrello == Tipo.Carrello.IppicaNAZ)
                    {
                        carrello.ShowCarrelloIppicaNAZ();
                    }
                }

                MainPage mainpage = NavigatorService.MainPage;

                // The keyboard is hidden only when NavigatorService reports it visible. A null
                // MainPage skips this step without error.
                if (NavigatorService.IsVisibleSoftKeyboard)
                {                    
                    mainpage?.HideSoftKeyboard(false);
                }

                BindViewScommesse();
                NavigatorService.StopTimerBetreferral();
            }
            catch (Exception ex)
            {
                // The return still runs the finally block, so the waiting overlay is hidden
                // whether the steps succeed or fail. Any steps after the one that threw are
                // skipped.
                App.ManageException(ex);
                return;
            }
            finally
            {
                NavigatorService.HideWaiting(true);
            }
        }

        /// <summary>
        /// Highlights the chosen cart tab: it expands to fill the row, its count turns white, its
        /// icon switches to the white variant and its type label appears. The other five tabs move
        /// to the end with light gray counts, grey icons and hidden labels. Icon names are a
        /// per-type prefix plus white or grey, and the four Ippica tabs share the icon_ippica_
        /// prefix. Example: Virtuale sets imgTipoCarrelloVirtuale to icon_virtual_white and
        /// imgTipoCarrelloReale to icon_sport_grey.
        /// </summary>
        private void SetLayoutTipoCarrello(Tipo.Carrello tipoCarrello)
        {
            try
            {
                panelTipoCarrelloReale.HorizontalOptions = tipoCarrello == Tipo.Carrello.Reale ? LayoutOptions.FillAndExpand : LayoutOptions.End;
                lblCountScommesseReale.TextColor = tipoCarrello == Tipo.Carrello.Reale ? Color.White : Color.LightGray;
                imgTipoCarrelloReale.Source = "icon_sport_" + (tipoCarrello == Tipo.Carrello.Reale ? "white" : "grey");
                lblTipoCarrelloReale.IsVisible = tipoCarrello == Tipo.Carrello.Reale;

                panelTipoCarrelloVirtuale.HorizontalOptions = tipoCarrello == Tipo.Carrello.Virtuale ? LayoutOptions.FillAndExpand : LayoutOptions.End;
                lblCountScommesseVirtuale.TextColor = tipoCarrello == Tipo.Carrello.Virtuale ? Color.White : Color.LightGray;
                imgTipoCarrelloVirtuale.Source = "icon_virtual_" + (tipoCarrello == Tipo.Carrello.Virtuale ? "white" : "grey");
                lblTipoCarrelloVirtuale.IsVisible = tipoCarrello == Tipo.Carrello.Virtuale;

                panelTipoCarrelloIppicaQF.HorizontalOptions = tipoCarrello == Tipo.Carrello.IppicaQF ? LayoutOptions.FillAndExpand : LayoutOptions.End;
                lblCountScommesseIppicaQF.TextColor = tipoCarrello == Tipo.Carrello.IppicaQF ? Color.White : Color.LightGray;
                imgTipoCarrelloIppicaQF.Source = "icon_ippica_" + (tipoCarrello == Tipo.Carrello.IppicaQF ? "white" : "grey");
                lblTipoCarrelloIppicaQF.IsVisible = tipoCarrello == Tipo.Carrello.IppicaQF;

                panelTipoCarrelloIppicaSC.HorizontalOptions = tipoCarrello == Tipo.Carrello.IppicaSC ? LayoutOptions.FillAndExpand : LayoutOptions.End;
                lblCountScommesseIppicaSC.TextColor = tipoCarrello == Tipo.Carrello.IppicaSC ? Color.White : Color.LightGray;
                imgTipoCarrelloIppicaSC.Source = "icon_ippica_" + (tipoCarrello == Tipo.Carrello.IppicaSC ? "white" : "grey");
                lblTipoCarrelloIppicaSC.IsVisible = tipoCarrello == Tipo.Carrello.IppicaSC;

                panelTipoCarrelloIppicaTOT.HorizontalOptions = tipoCarrello == Tipo.Carrello.IppicaTOT ? LayoutOptions.FillAndExpand : LayoutOptions.End;
                lblCountScommesseIppicaTOT.TextColor = tipoCarrello == Tipo.Carrello.IppicaTOT ? Color.White : Color.LightGray;
                imgTipoCarrelloIppicaTOT.Source = "icon_ippica_" + (tipoCarrello == Tipo.Carrello.IppicaTOT ? "white" : "grey");
                lblTipoCarrelloIppicaTOT.IsVisible = tipoCarrello == Tipo.Carrello.IppicaTOT;

                panelTipoCarrelloIppicaNAZ.HorizontalOptions = tipoCarrello == Tipo.Carrello.IppicaNAZ ? LayoutOptions.FillAndExpand : LayoutOptions.End;
                lblCountScommesseIppicaNAZ.TextColor = tipoCarrello == Tipo.Carrello.IppicaNAZ ? Color.White : Color.LightGray;
                imgTipoCarrelloIppicaNAZ.Source = "icon_ippica_" + (tipoCarrello == Tipo.Carrello.IppicaNAZ ? "white" : "grey");
                lblTipoCarrelloIppicaNAZ.IsVisible = tipoCarrello == Tipo.Carrello.IppicaNAZ;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
