/*
 * Shows one entry of a tabbed menu: a label with the model's title in upper case, colored by
 * whether the entry is selected. Setting Model rewrites the label text, and setting Selected
 * recolors it from the application's resources. A tap hands the model's Sport to the owning
 * MenuTabView, but only while this entry is not selected. Each step catches its exceptions and
 * passes them to App.ManageException instead of letting them propagate.
 */
using Syncfusion.XForms.EffectsView;
using Syncfusion.XForms.TabView;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.MenuTab
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuTabItem : ContentView
    {
        private SharedLayer.Models.MenuTabModel model;
        private bool selected;

        public SharedLayer.Models.MenuTabModel Model
        {
            get => model;
            // The setter rebinds at once, so assigning the same model again still refreshes the
            // label.
            set { model = value; BindView(this.model); }
        }

        public MenuTabView View
        {
            get; set;
        }

        public bool Selected
        {
            get => selected;
            // Every assignment recolors the label, even when the value is unchanged.
            set { selected = value; SetSelected(this.selected); }
        }

        private void SetSelected(bool selected)
        {
            try
            {
                // A missing resource key throws here and goes to ManageException, leaving the
                // label's previous color in place.
                this.lblTitolo.TextColor = selected ? (Color)Application.Current.Resources["EvidenceColor"] : (Color)Application.Current.Resources["LightGrayColor"];
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public MenuTabItem()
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

        public MenuTabItem(SharedLayer.Models.MenuTabModel model, MenuTabView view)
        {
            try
            {
                InitializeComponent();
                // This runs after InitializeComponent because BindView writes to lblTitolo, which
                // exists only once the component is initialized.
                Model = model;
                View = view;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Aggiorna la vista
        /// </summary>
        /// <param name="model"></param>
        private void BindView(SharedLayer.Models.MenuTabModel model)
        {
            try
            {
                // A null model or title leaves the label text null; ToUpper uses the current
                // culture.
                this.lblTitolo.Text = model?.Titolo?.ToUpper();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Metodo richiamato quando si tocca una voce del menu tabbed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ShowAvvenimentiTop(object sender, EventArgs e)
        {
            try
            {
                // A tap on the entry that is already selected makes no call to the view.
                if (!this.Selected)
                {
                    // View is null when the parameterless constructor was used, so the tap is then
                    // ignored.
                    View?.ShowAvvenimentiTop(this.Model?.Sport);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
