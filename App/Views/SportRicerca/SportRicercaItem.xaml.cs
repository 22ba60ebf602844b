/*
 * Shows one sport as a tile in a search list and reflects its selection state. Setting Model fills
 * the title, counter and logo, and setting Selected recolours the title and switches the logo path
 * between grey and orange variants. An item whose Codice is -999 is neutral: its contents are
 * hidden, it shrinks to a narrow spacer, and selection and taps have no visible effect. Tapping an
 * unselected item defers, through NavigatorService.AsyncExecute with 25, a call that selects it on
 * the owning view and then refreshes the results. Every step sends exceptions to
 * App.ManageException.
 */
using System;
using App.Services;
using System.CodeDom.Compiler;
using Syncfusion.XForms.EffectsView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.SportRicerca
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SportRicercaItem : ContentView
    {
        private SharedLayer.Models.SportModel model;
        private bool selected;

        public SportRicercaView View { get; set; }
        public SharedLayer.Models.SportModel Model
        {
            get { return model; }
            set { model = value; BindView(); }
        }
        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                SetImage();
            }
        }
        /// <summary>
        /// False when Model is null, so an item without a model is treated as a normal item.
        /// </summary>
        public bool IsNeutral => Model?.Codice == -999;
        public SportRicercaItem()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e) { App.ManageException(e); }
        }

        public SportRicercaItem(SharedLayer.Models.SportModel model, SportRicercaView view)
        {
            try
            {
                InitializeComponent();
                // Model is assigned after InitializeComponent because its setter calls BindView,
                // which writes to the named controls.
                Model = model;
                View = view;
            }
            catch (Exception e) { App.ManageException(e); }
        }

        #region Metodi

        private void BindView()
        {
            try
            {
                if (!IsNeutral)
                {
                    var sportModel = Model;
                    lblTitolo.Text = sportModel?.Descrizione;
                    lblCounter.Text = sportModel?.Counter.ToString();
                    imgLogo.Source = GetImage();
                }
                else
                {
                    lblTitolo.IsVisible = false;
                    imgLogo.IsVisible = false;
                    lblCounter.IsVisible = false;
                    // The neutral item becomes a 30-unit-wide gap.
                    panelItem.WidthRequest = 30;
                    panelItem.MinimumWidthRequest = 30;
                }
            }
            catch (Exception e) { App.ManageException(e); }
        }

        private void SetImage()
        {
            try
            {
                // Neutral items keep their hidden state whatever Selected is.
                if (!IsNeutral)
                {
                    var selected = Selected;
                    lblTitolo.TextColor = selected ? Color.DarkOrange : Color.DarkGray;
                    imgLogo.Source = GetImage();
                }
            }
            catch (Exception e) { App.ManageException(e); }
        }

        private string GetImage()
        {
            try
            {
                var source = Model?.Image;
                var selected = Selected;
                // For example, "sport_grey.png" becomes "sport_orange.png" when selected and
                // changes back when deselected. Every occurrence of the word is replaced. A null
                // Model or Image gives null.
                return selected ? source?.Replace("grey", "orange") : source?.Replace("orange", "grey");
            }
            catch (Exception e){ App.ManageException(e); }
            // Reached only after an exception.
            return null;
        }
        #endregion

        #region Eventi

        public void ShowRisultati(object sender, EventArgs e)
        {
            try
            {
                // A tap on an already selected item does nothing.
                if (!Selected)
                {
                    NavigatorService.AsyncExecute(() =>
                    {
                        // The neutral check runs inside the deferred action, so a neutral item
                        // never changes the selection.
                        if (IsNeutral) return;
                        View?.Select(this);
                        NavigatorService.ViewRicerca?.BindViewRisultati();
                    }, 25);
                }
            }
            catch (Exception exc) { App.ManageException(exc); }
        }

        #endregion
    }
}
