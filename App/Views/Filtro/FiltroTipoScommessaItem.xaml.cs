/*
 * One chip of the bet-type filter list. Its Selected setter repaints it at once, so the parent can
 * switch chips off just by setting the property. A tap toggles the chip, calls the parent with
 * this chip, then filters the shared bet-type list by the chip's code, or by null to clear the
 * filter when the chip was switched off.
 */
using App.Services;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Filtro
{
    /// <summary>
    /// One bet-type filter of FiltroTipoScommessaView: a tap keeps in the bet-type list only the
    /// types of its code, a second tap shows them all again. At most one filter is on.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FiltroTipoScommessaItem : ContentView
    {
        public FiltroTipoScommessaView View { get; set; }
        public GruppoTipoScommessaModel GruppoTipoScommessa { get; set; }
        public FiltroTipoScommessaModel Model { get; set; }

        bool selected;
        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                BindViewSelection();
            }
        }

        /// <summary>
        /// Builds only the layout; with no Model, a tap filters by null.
        /// </summary>
        public FiltroTipoScommessaItem()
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

        public FiltroTipoScommessaItem(GruppoTipoScommessaModel gruppoTipoScommessa, FiltroTipoScommessaModel model, FiltroTipoScommessaView view)
        {
            try
            {
                InitializeComponent();
                GruppoTipoScommessa = gruppoTipoScommessa;
                Model = model;
                View = view;
                lblDescrizione.Text = Model?.Descrizione;
                // The setter is not run here, so the initial paint is called directly and shows
                // the chip unselected.
                BindViewSelection();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void BindViewSelection()
        {
            try
            {
                frameFiltro.BackgroundColor = Selected ? (Color)Application.Current.Resources["EvidenceColor"] : Color.WhiteSmoke;
                lblDescrizione.TextColor = Selected ? Color.White : Color.Black;
                lblDescrizione.FontAttributes = Selected ? FontAttributes.Bold : FontAttributes.None;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void SetFiltro(object sender, EventArgs e)
        {
            try
            {
                // Toggled before the other calls so that they see the new state.
                Selected = !Selected;
                View?.UnselectFiltriTipiScommesse(this);
                // Nothing is filtered when no bet-type list is registered in NavigatorService.
                NavigatorService.TipoScommessaLista?.FiltraListaScommesse(Selected ? Model?.Codice : null);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
