/*
 * Shows one sport as a tappable item with a title, a counter and a logo, and opens either the
 * virtual or the live event list when tapped. Setting Model fills the labels through BindView, and
 * setting Selected recolours the title and swaps the logo through SetImage; each reads the other
 * property, so the logo follows the latest pair. An item whose Codice is -999 is drawn as a blank,
 * narrow spacer. Each method sends its exceptions to App.ManageException instead of letting them
 * propagate.
 */
using App.Resources;
using App.Services;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.SportLive
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SportLiveItem : ContentView
    {
        SportModel model;
        bool selected;
        public SportLiveView View { get; set; }
        public SportModel Model {
            get { return model; }
            set
            {
                model = value;
                BindView();
            }
        }

        public bool Selected {
            get { return selected; }
            set
            {
                selected = value;
                SetImage();
            }
        }

        public bool IsNeutral {
            // A null Model compares null with -999, which is false, so an item with no model is
            // not treated as neutral.
            get { return Model?.Codice == -999; }
        }
        
        public SportLiveItem()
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
        /// Model is set before View, so BindView runs while View is still null; BindView does not
        /// use View.
        /// </summary>
        public SportLiveItem(SportModel model, SportLiveView view) : this()
        {
            Model = model;
            View = view;
        }

        private void BindView()
        {
            try
            {
                if (!IsNeutral)
                {
                    var model = Model;
                    lblTitolo.Text = model?.Descrizione;
                    // Virtual sports show the fixed text VR instead of their Counter.
                    lblCounter.Text = model?.FromVirtual == true ? "VR" : model?.Counter.ToString();
                    imgLogo.Source = GetImage();
                }
                else
                {
                    lblTitolo.IsVisible = false;
                    imgLogo.IsVisible = false;
                    lblCounter.IsVisible = false;
                    // Both the width and the minimum width are set to 30, so the spacer keeps a
                    // narrow footprint in the row.
                    panelItem.WidthRequest = 30;
                    panelItem.MinimumWidthRequest = 30;
                }

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void SetImage()
        {
            try
            {
                // Neutral items keep their parts hidden, so selecting one changes nothing visible.
                if (!IsNeutral)
                {
                    var selected = Selected;
                    lblTitolo.TextColor = selected ? Color.DarkOrange : Color.DarkGray;
                    imgLogo.Source = GetImage();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private string GetImage()
        {
            try
            {
                var model = Model;
                var selected = Selected;
                // The logo is switched by text replacement: a selected item with Image
                // "soccer_grey.png" gets "soccer_orange.png", and deselecting turns it back. A
                // path with neither word comes back unchanged, and a null Image gives null.
                var res = selected ? model?.Image?.Replace("grey", "orange") : model?.Image?.Replace("orange", "grey");
                return res;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        public void ShowAvvenimentiLive(object sender, EventArgs e)
        {
            try
            {
                // Virtual sports skip the Selected check, so tapping an already selected virtual
                // item reports and navigates again.
                if(model?.FromVirtual == true)
                {
                    RegisterGalritecPageVisitReportEvent(model);
                    // The deferred lambda reads the model field when it runs, not when the tap
                    // happens.
                    NavigatorService.AsyncExecute(() =>
                    {
                        var viewVirtual = NavigatorService.ViewVirtual;
                        if (viewVirtual != null)
                        {
                            NavigatorService.ShowVirtual();
                            viewVirtual.BindViewSports(model);
                            viewVirtual.BindViewAvvenimentiVirtualWithSport(model);
                        }
                    }, 25);
                }
                else
                {
                    // The country filter is cleared before the Selected check, so a tap on the
                    // already selected sport still resets it and does nothing else.
                    NavigatorService.FiltriNazioniLive = null;
                    if (!Selected)
                        NavigatorService.AsyncExecute(() =>
                        {
                            // Neutral is checked inside the deferred action, so a spacer tap
                            // clears FiltriNazioniLive but never selects or rebinds.
                            if (!IsNeutral)
                            {
                                // The parent view selects this item first; then the live list
                                // drops its filters, hides the group switch and rebinds its
                                // events.
                                View?.Select(this);
                                var view = NavigatorService.ViewLive;
                                if (view != null)
                                {
                                    view.ClearFiltriLive();
                                    view.ShowHideGruppiSwitchLive(false);
                                    view.BindViewAvvenimenti(true, "ShowAvvenimentiLive");
                                }
                            }
                        }, 25);
                }

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void RegisterGalritecPageVisitReportEvent(SportModel sport)
        {
            try
            {
                // For Codice 5 the location becomes LiveListaAvvenimenti?cod_discplina=5, and a
                // null sport leaves the value empty.
                var s1 = $"cod_discplina={sport?.Codice}";
                var location = @"LiveListaAvvenimenti?" + s1;
                Interfaces.GalritecService.Shared.PageVisitReportEvent(location, string.Empty);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

    }
}
