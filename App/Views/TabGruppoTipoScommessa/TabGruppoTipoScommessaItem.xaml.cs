/*
 * Shows one tab of bet-type groups, whose label text comes from its model and whose look follows
 * its selection state. Setting Model fills the label and setting Selected restyles it. An item
 * whose model has Codice -999 counts as neutral: it keeps its XAML text and styling and ignores
 * taps. A tap asks the navigator's group view to show this model's groups and then has the owning
 * View select this item. Every step sends exceptions to App.ManageException instead of letting
 * them escape.
 */
using System;
using App.Services;
using SharedLayer.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.TabGruppoTipoScommessa
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabGruppoTipoScommessaItem : ContentView
    {
        /// <summary>
        /// Backing field, changed only through Selected so that the styling is reapplied on each
        /// change.
        /// </summary>
        bool selected;

        public TabGruppoTipoScommessaView View { get; set; }

        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                this.selected = value;
                this.BindViewSelection();
            }
        }

        public bool IsNeutral
        {
            get
            {
                // A null Model gives null, which is not equal to -999, so a model-less item is not
                // neutral.
                return this.Model?.Codice == -999;
            }
        }

        private void BindViewSelection()
        {
            try
            {
                if (!this.IsNeutral)
                {
                    var isSelected = this.Selected;

                    // Selected means the QuoteLabelColor resource background, full opacity and
                    // bold text; unselected means a transparent background, 0.4 opacity and normal
                    // weight.
                    this.btnDescrizione.BackgroundColor = isSelected ? (Color)Application.Current.Resources["QuoteLabelColor"] : Color.Transparent;
                    this.lblDescrizione.Opacity = isSelected ? 1d : 0.4d;
                    this.lblDescrizione.FontAttributes = isSelected ? FontAttributes.Bold : FontAttributes.None;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

        }

        TabGruppoTipoScommessaModel model;
        public TabGruppoTipoScommessaModel Model
        {
            get
            {
                return this.model;
            }
            set
            {
                this.model = value;
                // Only the label text is refreshed here; selection styling is applied only when
                // Selected is set.
                this.BindView();
            }
        }

        public TabGruppoTipoScommessaItem()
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

        public TabGruppoTipoScommessaItem(
            TabGruppoTipoScommessaView view,
            TabGruppoTipoScommessaModel model)
        {
            try
            {
                InitializeComponent();

                this.View = view;
                this.Model = model;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #region Binding

        void BindView()
        {
            try
            {
                if (!this.IsNeutral)
                    this.lblDescrizione.Text = Model?.Descrizione;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        public void ShowGruppiTipiScommesse(object sender, EventArgs e)
        {
            try
            {
                // Taps are ignored while NavigatorService.ProcessWaitings is nonzero or when the
                // item is neutral.
                if ((NavigatorService.ProcessWaitings == 0) && (!this.IsNeutral))
                {
                    var model = this.Model;

                    var view = NavigatorService.ViewGruppoTipiScommessa;
                    // With no group view registered, nothing is shown and the selection stays
                    // unchanged.
                    if (view is not null)
                    {
                        view.ShowGruppiTipiScommesse(model, true);

                        this.Select();
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void Select()
        {
            try
            {
                // The owning View handles the selection; with no View set, the call does nothing.
                this.View?.Select(this);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
