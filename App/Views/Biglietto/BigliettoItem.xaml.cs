/*
 * Renders one Movimento as a list cell, showing its ticket id, amount, payable value, state label
 * and icon, plus one child row per event. Assigning Model, directly or through the bindable
 * ModelProperty, reruns BindView, which reads the model and fills the controls. The two-argument
 * constructor binds the model first and then applies the Header flag through InitView. Each step
 * catches exceptions and passes them to App.ManageException instead of letting them propagate.
 */
using App.Services;
using static SharedLayer.Models.MovimentoModel;
using Syncfusion.SfNumericUpDown.XForms;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Biglietto
{
    using Evento = SharedLayer.Models.MovimentoModel.Evento;
    using Movimento = SharedLayer.Models.MovimentoModel.Movimento;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BigliettoItem : ViewCell
    {
        /// <summary>
        /// The property-changed callback forwards each bound value to the Model setter, so binding
        /// updates re-render the cell.
        /// </summary>
        public static readonly BindableProperty ModelProperty = BindableProperty.Create("Model", typeof(Movimento), typeof(BigliettoItem), null, BindingMode.TwoWay, null, (bindable, oldValue, newValue) =>
        {
            ((BigliettoItem)bindable).Model = (Movimento)newValue;
        });

        public bool Header { get; set; }
        public Movimento Model
        {
            get { return this.model; }
            set
            {
                this.model = value;
                BindView();
            }
        }
        private Movimento model;

        public BigliettoItem()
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
        public BigliettoItem(Movimento model, bool header = true)
        {
            try
            {
                // InitializeComponent must run before Model is set, because BindView writes to the
                // XAML controls.
                InitializeComponent();
                Model = model;
                Header = header;
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        private void InitView()
        {
            try
            {
                // Hiding the header frees its space, and the -40 top margin pulls the data panel
                // up into that space.
                if (!Header && grid.Children.Count >= 1)
                {
                    imgHeader.IsVisible = false;
                    panelHeader.IsVisible = false;
                    panelData.Margin = new Thickness(0, -40, 0, 0);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        private void BindView()
        {
            int divisore = 100; //decimali del price
            try
            {
                Movimento row = Model;
                // Stored amounts are in hundredths, so an Importo of 250 becomes 2.50 and shows as
                // "2.50 €"; a null row or value shows "-".
                decimal? importoUnitario = (decimal?)(row?.Importo) / divisore;
                decimal? vincitaPotenziale = (decimal?)(row?.Pagabile) / divisore;
                string stato = row?.Stato?.ToUpper();

                lblIdTicket.Text = row?.IdTicket;
                lblImportoUnitario.Text = importoUnitario?.ToString("0.00 €") ?? "-";
                lblVincitaPotenziale.Text = vincitaPotenziale?.ToString("0.00 €") ?? "-";
                // A null state still yields the prefix with an empty suffix.
                lblStato.Text = $"SCOMMESSA {stato}";
                imgStato.Source = NavigatorService.GetStatoSource(stato);

                // Clearing first keeps rebinding from stacking event rows from a previous model.
                panelEventi.Children.Clear();
                IList<Evento> Avvenimenti = row?.Dettaglio?.Eventi;
                if (Avvenimenti != null && Avvenimenti.Count >= 1)
                {
                    foreach (Evento evento in Avvenimenti)
                    {
                        BigliettoDettaglioItem dettaglioItem = new BigliettoDettaglioItem(evento);
                        panelEventi.Children.Add(dettaglioItem);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
