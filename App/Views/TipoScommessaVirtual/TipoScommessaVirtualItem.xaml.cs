/*
 * Shows one TipoScommessaModel as a tappable entry: its Descrizione goes into lblDescrizione, and
 * its selection state shows as opacity and bold text. Setting Model rebinds the text, and setting
 * Selected restyles the label. Both steps skip items whose Codice is -999. On tap,
 * ShowAvvenimentiVirtual asks the owning View to select this item and then to show content for
 * Sport and Model.
 */
using System;
using System.Linq;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.TipoScommessaVirtual
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TipoScommessaVirtualItem : ContentView
    {

        #region Poperties

        public SportModel Sport { get; set; }

        public TipoScommessaVirtualView View { get; set; }

        bool selected;
        public bool Selected
        {
            get
            {
                return selected;
            }

            set
            {
                selected = value;
                BindViewSelection();
            }
        }

        public bool IsNeutral
        {
            get
            {
                // A null Model gives false, because null does not equal -999, so an item without a
                // model is treated as a normal item.
                return Model?.Codice == -999;
            }
        }

        void BindViewSelection()
        {
            try
            {
                if (!this.IsNeutral)
                {
                    bool selected = this.Selected;

                    // Unselected items are dimmed to 40% opacity. A neutral item keeps whatever
                    // its XAML defines because the whole block is skipped.
                    this.lblDescrizione.Opacity = selected ? 1.0 : 0.4;
                    this.lblDescrizione.FontAttributes = selected ? FontAttributes.Bold : FontAttributes.None;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        TipoScommessaModel model;
        public TipoScommessaModel Model { 
            get
            {
                return model;
            }

            set
            {
                model = value;
                // Every model assignment rebinds the label at once, including the update path the
                // owning view uses for an existing item.
                BindView();
            }
        }

        #endregion

        public TipoScommessaVirtualItem()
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

        public TipoScommessaVirtualItem(SportModel sport, TipoScommessaModel model, TipoScommessaVirtualView view)
        {
            try
            {
                InitializeComponent();

                this.View = view;

                this.Sport = sport;

                // Model is assigned after InitializeComponent because its setter writes to
                // lblDescrizione, which exists only once the XAML is loaded. Selected is not set
                // here, so the label keeps its XAML styling until the owning view calls Select.
                this.Model = model;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void BindView()
        {
            try
            {
                if (!this.IsNeutral)
                {
                    // On a neutral item the text is never assigned, so it keeps whatever the XAML
                    // gives it.
                    this.lblDescrizione.Text = this.Model?.Descrizione;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ShowAvvenimentiVirtual(object sender, EventArgs e)
        {
            try
            {
                // Tapping the item that is already selected, or a neutral item, does nothing, so
                // content is not reloaded.
                if (!this.Selected && !this.IsNeutral)
                {
                    var tipoScommessa = this.Model;

                    var view = this.View;

                    if(view != null)
                    {
                        // Selecting first means the view's ItemSelected already points at this
                        // item when the content is shown.
                        view.Select(this);

                        view.ShowAvvenimentiVirtual(this.Sport, tipoScommessa);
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
