using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Services;
using SharedLayer.Models;
using Xamarin.Forms;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Views.CarrelloPopup
{
    /// <summary>
    /// The popup's binding of the whole slip, its systems (one ItemSistema a system of the slip),
    /// the winnings of the chosen systems, the send commands and the gold bonus.
    /// </summary>
    public partial class CarrelloPopupView
    {
        /// <summary>
        /// Ticket shows the slip being built, Biglietti the player's tickets.
        /// </summary>
        public Tipo.LayoutCarrello LayoutCarrello { get; set; } = Tipo.LayoutCarrello.Ticket;

        /// <summary>
        /// Rebinds the popup from the shared slip: balances, slip tabs, calculation, layout, the
        /// slip itself (and its systems), the bets, the odds-change policy and the gold bonus.
        /// </summary>
        public async Task BindView(bool fromDelete = false)
        {
            try
            {
                BindViewUserInfo();
                BindViewTipoCarrello();
                BindViewTipoCalcolo();
                BindViewLayout();

                // The multiple's total odds and potential win are the shared slip's, which works
                // them out again as the stake or the odds change.
                lblQuotaTotale.SetBinding(Label.TextProperty, new Binding(nameof(Label.Text), source: NavigatorService.CarrelloQuotaTotale));
                lblVincitaPotenziale.SetBinding(Label.TextProperty, new Binding(nameof(Label.Text), source: NavigatorService.CarrelloVincitaPotenziale));

                var carrello = Carrello;
                if (carrello != null)
                {
                    await carrello.BindViewUpdated(fromDelete);
                }

                BindViewScommesse();
                BindViewQuotaSmart();
                BindViewFlagBW();
                UpdateCarrelloSistema();

                lblImportoMultipla.Text = NavigatorService.GetImportoFormatted();
                if (carrello?.TipoCarrelloMoltiplicatore == true)
                {
                    BindViewMoltiplicatoreIppica();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// One row for each system of the slip; reset empties the rows. When the slip is a system
        /// slip whose systems are not worked out yet, the shared slip works them out first.
        /// </summary>
        public async Task BindViewCombinazioniSistemi(bool reset)
        {
            try
            {
                panelSistemi.Children.Clear();
                NavigatorService.CarrelloSistemaView = null;

                if (!reset)
                {
                    if (NavigatorService.Sistemi == null && NavigatorService.TipoCalcolo == Tipo.Calcolo.Sistema && Carrello != null)
                    {
                        await Carrello.BindViewUpdated(false);
                    }

                    foreach (var sistema in NavigatorService.Sistemi ?? new List<SistemaModel>())
                    {
                        panelSistemi.Children.Add(new ItemSistema(Carrello, sistema));
                    }
                }

                NavigatorService.CarrelloSistemaView = panelSistemi.Children.Cast<ItemSistema>().ToList();
                UpdateCarrelloSistema();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The rows follow the slip's systems: rows built on systems that the slip has worked out
        /// again since (CheckStatoSistemi replaces them, keeping the choices) are built anew.
        /// </summary>
        public void UpdateSistemi()
        {
            var righe = NavigatorService.CarrelloSistemaView;
            if (righe?.Count >= 1 && righe.Any(q => NavigatorService.Sistemi?.Contains(q.Model) != true))
            {
                BindViewCombinazioniSistemi(false).GetAwaiter();
            }
        }

        /// <summary>
        /// Opens the systems of a system slip (or closes them for a multiple). A tap on the system
        /// tab first makes the slip a system (the slip's own rules may keep it a multiple).
        /// </summary>
        private async void CarrelloSistemiTapped(object sender, EventArgs e)
        {
            try
            {
                if (sender != null && NavigatorService.TipoCalcolo != Tipo.Calcolo.Sistema)
                {
                    NavigatorService.TipoCalcolo = Tipo.Calcolo.Sistema;
                    await SetLayoutCarrello();
                    return;
                }

                var sistema = NavigatorService.TipoCalcolo == Tipo.Calcolo.Sistema;
                UpdateViewSistemi(sistema);

                if (sistema && panelSistemi.Children.Count == 0)
                {
                    BindViewCombinazioniSistemi(false).GetAwaiter();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// A tap on the multiple tab makes the slip a multiple again.
        /// </summary>
        private async void CarrelloMultiplaTapped(object sender, EventArgs e)
        {
            try
            {
                if (NavigatorService.TipoCalcolo != Tipo.Calcolo.Multipla)
                {
                    NavigatorService.TipoCalcolo = Tipo.Calcolo.Multipla;
                    await SetLayoutCarrello();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The totalizator slip's multiplier, 1 to 100, back at 1 as the shared slip's is on each
        /// binding.
        /// </summary>
        private void BindViewMoltiplicatoreIppica()
        {
            try
            {
                if (pickerMoltiplicatore.Items.Count == 0)
                {
                    for (var i = 1; i <= 100; i++)
                    {
                        pickerMoltiplicatore.Items.Add(i.ToString());
                    }
                }
                pickerMoltiplicatore.SelectedItem = "1";
                UpdateMoltiplicatoreIppica(pickerMoltiplicatore, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The shared slip works the totalizator stake out for the chosen multiplier; its
        /// combinations, base and stake show here.
        /// </summary>
        private void UpdateMoltiplicatoreIppica(object sender, EventArgs e)
        {
            try
            {
                Carrello?.BindViewMultiplaIppicaTOTNAZ(SharedLayer.Helpers.ParserHelper.SafeParseInt(pickerMoltiplicatore.SelectedItem as string, 1));

                lblNumeroCombinazioniIppica.Text = NavigatorService.NumeroCombinazioniIppica.ToString();
                lblBaseScommessa.Text = NavigatorService.BaseScommessa.ToString("0.00 €");
                lblImportoScommessa.Text = NavigatorService.VincitaPotenzialeIppica.ToString("0.00 €");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The systems show on the ticket layout of a system slip: when opened, or again once the
        /// keypad closes; the keypad, when it opens, takes their place.
        /// </summary>
        public void UpdateViewSistemi(bool aperti, bool softKeyboardHidden = false, bool softKeyboardVisible = false)
        {
            try
            {
                var sistema = NavigatorService.TipoCalcolo == Tipo.Calcolo.Sistema && LayoutCarrello == Tipo.LayoutCarrello.Ticket;

                panelSistemi.IsVisible = sistema && (aperti || softKeyboardHidden) && !softKeyboardVisible;
                panelCombinazioni.IsVisible = sistema && !softKeyboardVisible;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The bonus balance belongs to a kind of slip (sport, virtual, horse racing), so it
        /// follows the slip shown.
        /// </summary>
        private void SetBonus(Tipo.Carrello tipoCarrello)
        {
            try
            {
                var bonusDettaglio = NavigatorService.BonusDettaglio;
                if (bonusDettaglio != null)
                {
                    bonusDettaglio.TipoCarrello = tipoCarrello;
                }

                lblBonus.Text = NavigatorService.UserInfo != null && bonusDettaglio != null ? bonusDettaglio.SaldoBonusFormatted : "- €";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The gold bonus as the shared slip holds it, with the gold balance.
        /// </summary>
        private void BindViewFlagBW()
        {
            try
            {
                Carrello?.BindViewFlagBW();

                var userInfo = NavigatorService.UserInfo;
                lblBonusGold.Text = userInfo != null && NavigatorService.BonusDettaglio != null ? NavigatorService.BonusDettaglio.BonusGoldFormatted : "- €";
                lblBonusGold.FontAttributes = userInfo?.FlagBW == 1 ? FontAttributes.Bold : FontAttributes.None;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Shows the lowest and highest win of system numero (-1 for both clears them), then the
        /// ticket's: the lowest of the systems' minimums and the sum of their maximums.
        /// </summary>
        public void UpdateViewCarrelloPopupMinMax(int numero, decimal minimo, decimal massimo)
        {
            try
            {
                var items = panelSistemi.Children.OfType<ItemSistema>().ToList();
                var item = items.FirstOrDefault(q => q.Model?.Numero == numero);
                if (item?.Model != null)
                {
                    item.Model.Minimo = minimo < 0 ? 0 : minimo;
                    item.Model.Massimo = massimo < 0 ? 0 : massimo;
                    item.BindView(true);
                }

                var selezionati = items.Where(q => q.Model?.Selected == true && q.Model.Massimo > 0).Select(q => q.Model).ToList();
                var vincitaMinima = selezionati.Count >= 1 ? selezionati.Min(q => q.Minimo) : 0;
                var vincitaMassima = selezionati.Sum(q => q.Massimo);

                lblVincitaMin.Text = vincitaMinima.ToString("0.00") + " €";
                lblVincitaMax.Text = vincitaMassima.ToString("0.00") + " €";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Enables the commands the slip allows; a null leaves that command as it is.
        /// </summary>
        public void UpdateCommandsCarrelloPopup(bool? btnFreeBetEnable, bool? btnInviaEnable, bool? btnSimulatoreEnable)
        {
            try
            {
                if (btnInviaEnable != null)
                {
                    btnSendScommessa.IsEnabled = btnInviaEnable.Value;
                }

                if (btnSimulatoreEnable != null)
                {
                    btnSendSimulatoreSistema.IsEnabled = btnSimulatoreEnable.Value;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }

    /// <summary>
    /// One system of the slip in the popup: the slip's system row (SistemaItem) on a system the
    /// shared slip worked out.
    /// </summary>
    public class ItemSistema : global::App.Views.Carrello.SistemaItem
    {
        public ItemSistema(CarrelloView view, SistemaModel model)
            : base(view, model)
        {
        }
    }
}
