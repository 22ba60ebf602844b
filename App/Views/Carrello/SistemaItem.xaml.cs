/*
 * Shows one system from the slip as a row: its tick box, a "SISTEMA n/count" title, the number of
 * combinations, the stake and the minimum and maximum. Assigning Model rebinds every label at
 * once. Typing a stake or changing the tick writes the value into the model. It then asks the main
 * page's system popup and the owning CarrelloView to refresh their figures. The UpdateSistema
 * overloads converge on the decimal version, which normalises a stake and writes it to both the
 * field and the model.
 */
using App.Controls;
using App.Services;
using SharedLayer.Models;
using System;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Carrello
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SistemaItem : ContentView
    {
        /// <summary>
        /// Owning slip view; it may be null, and every use here checks it first.
        /// </summary>
        public CarrelloView View { get; set; }

        private SistemaModel model;
        /// <summary>
        /// Setting the model calls BindView with synchronize false, so the stake text is reset to
        /// 0.05 on every assignment.
        /// </summary>
        public SistemaModel Model
        {
            get { return model; }
            set
            {
                model = value;
                BindView();
            }
        }

        /// <summary>
        /// Set to false only while UnSelectSystem clears the tick, so that change makes
        /// SetSelectionInternal skip its timer disposal.
        /// </summary>
        private bool selectPropagation = true;

        public decimal Importo
        {
            // An empty stake field yields 0 rather than null.
            get { return this.txtImporto.Value.GetValueOrDefault(); }
        }

        AutoResetEvent AutoResetEvent { get; set; }
        Timer timerUpdateCarrello;

        public SistemaItem()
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
        /// InitializeComponent must run before Model is assigned, because the Model setter writes
        /// straight into the named controls.
        /// </summary>
        public SistemaItem(CarrelloView view, SistemaModel model)
        {
            try
            {
                InitializeComponent();
                View = view;
                this.Model = model;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// With synchronize true the stake already in the field is kept; otherwise it is
        /// overwritten with the default text.
        /// </summary>
        public void BindView(bool synchronize = false)
        {
            try
            {
                SistemaModel sistema = Model;

                chkSelected.IsChecked = sistema?.Selected ?? false;
                // Numero 2 and Count 3 give "SISTEMA 2/3"; with no model the title reads "SISTEMA
                // /" and the combinations read "0".
                lblSistema.Text = "SISTEMA " + sistema?.Numero + "/" + sistema?.Count;
                lblCombinazioni.Text = $"{(sistema?.NumeroCombinazioni.ToString() ?? "0")}";

                if (!synchronize)
                {
                    txtImporto.Text = "0.05";
                }

                lblMinimo.Text = $"{sistema?.Minimo}";
                lblMassimo.Text = $"{sistema?.Massimo}";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void UnSelectSystem()
        {
            try
            {
                this.selectPropagation = false;
                this.chkSelected.IsChecked = false;
                this.selectPropagation = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void UpdateSistema(object sender, EventArgs e)
        {
            try
            {
                this.UpdateSistema();

                if (View != null)
                {
                    this.timerUpdateCarrello?.Dispose();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Re-applies the model's own stored stake, so that value passes through the same
        /// normalisation as a new one.
        /// </summary>
        public void UpdateSistema()
        {
            try
            {
                decimal importo = this.Model?.Importo ?? 0;
                this.UpdateSistema(importo);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// A zero stake is written through unchanged. A non-zero one is replaced by
        /// NavigatorService.GetImportoSistema's result, with null becoming 0. The field and
        /// Model.Importo then get the same value, and the quotas are shown to two decimals, so 1.5
        /// shows as "1.50".
        /// </summary>
        public void UpdateSistema(decimal importo, bool updateCarrello = true)
        {
            try
            {
                if (this.Model == null)
                {
                    return;
                }

                // nei "nuovi" Sistemi il valore può essere stabilito in fase di creazione
                if (importo != 0)
                {
                    importo = NavigatorService.GetImportoSistema(importo).GetValueOrDefault();
                }

                txtImporto.Value = importo;
                this.Model.Importo = importo;

                lblMinimo.Text = model.QuotaMin.ToString("0.00");
                lblMassimo.Text = Model.QuotaMax.ToString("0.00");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        internal void BindViewBonus(decimal? bonusMin = null, decimal? bonusMax = null)
        {
            try
            {
                // Row 1 of the grid holds the bonus line; its height is what shows or hides it.
                RowDefinition rowBonus = this.grid.RowDefinitions[1];

                if (bonusMin != null || bonusMax != null)
                {
                    rowBonus.Height = new GridLength(20);

                    if (bonusMin != null)
                    {
                        // A bonus of 7.5 shows "7.50 %"; a zero or negative minimum bonus leaves
                        // the label as it already was.
                        if (bonusMin > 0)
                        {
                            lblBonusMinimo.Text = bonusMin?.ToString("0.00") + " %";
                            lblBonusMinimo.IsVisible = true;
                        }
                    }
                }
                else
                {
                    // With no bonus at all the row collapses, and the minimum and maximum labels
                    // go back to the model's unformatted Minimo and Massimo.
                    rowBonus.Height = new GridLength(0);
                    lblMinimo.Text = Model.Minimo.ToString();
                    lblMassimo.Text = Model.Massimo.ToString();
                    lblBonusMinimo.Text = null;
                    lblBonusMinimo.IsVisible = false;
                }
            }

            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void UpdatePreviewSistema(object sender, EventArgs e)
        {
            // The stake typed becomes the system's stake; the slip's totals and winnings follow it.
            if (Model != null)
            {
                // An empty stake field stores 0 in the model.
                Model.Importo = Importo;
                NavigatorService.MainPage?.UpdateCarrelloSistemaPopup();
                _ = View?.BindMinimoMassimale();
            }
        }

        private void SetSelection(object sender, CheckedChangedEventArgs e)
        {
            // The tick chooses the system; the slip's totals and winnings follow it.
            SetSelectionInternal();
            // Runs after SetSelectionInternal, so the popup and the slip read the updated
            // Model.Selected.
            NavigatorService.MainPage?.UpdateCarrelloSistemaPopup();
            _ = View?.BindMinimoMassimale();
        }

        private void ShowSoftKeyboard(object sender, EventArgs e)
        {

        }

        private void SetSelectionInternal()
        {
            try
            {
                if (Model != null)
                {
                    // The model's selection follows the checkbox; with no model, only the timer
                    // step below can run.
                    Model.Selected = this.chkSelected.IsChecked;
                }

                if (View != null && this.selectPropagation && timerUpdateCarrello != null)
                {
                    this.timerUpdateCarrello.Dispose();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void SetSelectionItem(object sender, EventArgs e)
        {
            try
            {
                // Tapping the row ticks the box and then runs the same refresh as a direct tick;
                // the null event arguments are never read.
                this.chkSelected.IsChecked = true;
                this.SetSelection(sender, null);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
