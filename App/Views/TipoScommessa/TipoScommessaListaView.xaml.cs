/*
 * Lists the bet types of one group, preselects the current one, and passes the user's pick to the
 * events view held by NavigatorService. SetListaScommesse binds the list and, on the main thread,
 * selects and centres the item matching the given choice. A selection change sends the picked item
 * to the events view and hides this view; closing clears the selection and hides it too.
 * Exceptions in every method go to App.ManageException.
 */
using App.Services;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.TipoScommessa
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TipoScommessaListaView : ContentView
    {

        /// <summary>
        /// When true, the next selection whose item matches the events view's current type (same
        /// Codice, InfoAggiuntiva compared ignoring case) is dropped and the flag goes back to
        /// false; a non-matching item is still handled normally.
        /// </summary>
        public bool ignoreSelectionChanged = false;
        public TipoScommessaModel TipoScommessaSelected { get; set; }
        public GruppoTipoScommessaModel GruppoTipoScommessa { get; set; } 
        public TipoScommessaListaView()
        {
            InitializeComponent();

        }
        public void Close_Clicked(object sender, EventArgs e)
        {
            try
            {
                ignoreSelectionChanged=false;
                // Clearing the selection raises SelectionChanged with nothing selected, which
                // TipoScommessaSelectionChange ignores.
                this.ScommesseCollectionView.SelectedItem =null;
                NavigatorService.HideTipoScommessaListaView();
                
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        public void SetListaScommesse(GruppoTipoScommessaModel gruppoTipoScommessa, IList<TipoScommessaModel> tipiScommesse, TipoScommessaModel tipoScommessaSelected)
        {
            try 
            {
                TipoScommessaSelected = tipoScommessaSelected;
                this.GruppoTipoScommessa = gruppoTipoScommessa;
                tipiScommesseLista = tipiScommesse;
                this.ScommesseCollectionView.ItemsSource = tipiScommesse;
                if (tipoScommessaSelected != null && tipiScommesse != null)
                {
                    // InfoAggiuntiva is compared lower-cased, so "X" matches "x", and two null
                    // values also match.
                    var toSelect = tipiScommesse.FirstOrDefault(x => x.Codice == tipoScommessaSelected.Codice
                        && tipoScommessaSelected?.InfoAggiuntiva?.ToLower() == x.InfoAggiuntiva?.ToLower()
                    );
                    if (toSelect != null)
                    {
                        // Setting SelectedItem raises TipoScommessaSelectionChange, which forwards
                        // this item to the events view and hides the list unless
                        // ignoreSelectionChanged is true and the item matches.
                        Device.BeginInvokeOnMainThread(() => {
                            this.ScommesseCollectionView.SelectedItem = toSelect;
                            this.ScommesseCollectionView.ScrollTo(toSelect, null, ScrollToPosition.Center, false);

                        });
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        

        public void SetFiltriListaScommesse(global::App.Views.Filtro.FiltroTipoScommessaView filtriView)
        {
            try
            {
                this.panelFiltriTipiScommesse.Children.Clear();
                if (filtriView != null)
                {
                    this.panelFiltriTipiScommesse.Children.Add(filtriView);
                }
                // A null filter view or null Items gives null, and null >= 1 is false, so the
                // panel is hidden.
                this.panelFiltroTipoScommessaContainer.IsVisible = filtriView?.Items?.Count >= 1;

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }


        public void TipoScommessaSelectionChange(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var view =  NavigatorService.ViewAvvenimenti;
                // An empty selection or an item of another type ends here with no effect.
                var sel = e?.CurrentSelection?.FirstOrDefault() as TipoScommessaModel;
                if (sel == null)
                {
                    return;
                }
                if(ignoreSelectionChanged == true)
                {
                    if(view?.TipoScommessa?.Codice == sel?.Codice)
                    {
                        if(view?.TipoScommessa?.InfoAggiuntiva?.ToLower() == sel?.InfoAggiuntiva?.ToLower())
                        {
                            ignoreSelectionChanged =false;
                            return;
                        }

                    }
                }

                // The events view gets the type first, then selects it, then shows the events for
                // this group and type.
                if (view != null)
                {
                    view.TipoScommessa = sel;
                    view.SelectTipoScommessa(sel);
                    view.ShowAvvenimenti(this.GruppoTipoScommessa, sel);
                }
                this.ScommesseCollectionView.SelectedItem =null;
                NavigatorService.HideTipoScommessaListaView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

        }


    }

    

}
