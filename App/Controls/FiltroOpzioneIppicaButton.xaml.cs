/*
 * A button for one horse-racing filter option that displays a FiltroOpzioneModel's name and
 * toggles the model's Selected flag when clicked. Colors follow the model. Selected always rereads
 * Model.Selected, and setting it writes the model and repaints. On a click that turns the option
 * on, the button hands itself to its FiltroIppicaItem's UnselectAll. After any click,
 * NavigatorService.ViewLive rebinds its filter view.
 */
using App.Interfaces;
using App.Services;
using App.Views.Filtro;
using SharedLayer.Models;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Controls
{
    [DesignTimeVisible(true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public class FiltroOpzioneIppicaButton : Button, IFiltroLiveOption
    {
        /// <summary>
        /// Setting the model updates the caption and the selection colors straight away.
        /// </summary>
        private FiltroOpzioneModel model;
        public FiltroOpzioneModel Model
        {
            get
            {
                return model;
            }
            set
            {
                model = value;
                BindView();
                BindViewSelection();
            }
        }
        public FiltroIppicaItem Item { get; set; }

        /// <summary>
        /// Cached copy only; each read of Selected replaces it with the model's flag.
        /// </summary>
        private bool selected;
        public bool Selected
        {
            get
            {
                selected = Model?.Selected ?? false;
                return selected;
            }
            set
            {
                selected = value;
                SetSelected(selected);
            }
        }

        /// <summary>
        /// Without a model the call is a no-op, so the button stays unselected in appearance and
        /// state.
        /// </summary>
        private void SetSelected(bool selected)
        {
            try
            {
                if (Model != null)
                {
                    Model.Selected = selected;
                    BindViewSelection();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Leaves the button unstyled and without a Clicked handler.
        /// </summary>
        public FiltroOpzioneIppicaButton()
        {

        }

        /// <summary>
        /// The model is assigned first, which paints the caption and colors. Then the item is
        /// stored and InitView wires the click.
        /// </summary>
        public FiltroOpzioneIppicaButton(FiltroOpzioneModel model, FiltroIppicaItem item)
        {
            try
            {
                Model = model;
                Item = item;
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
                this.HorizontalOptions = LayoutOptions.FillAndExpand;
                this.FontSize = 10;
                this.Clicked += Select;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }


        /// <summary>
        /// Example: a click on an unselected option sets it true, calls UnselectAll(this) and
        /// rebinds the filter view. Clicking again clears it, and UnselectAll is not called.
        /// </summary>
        private void Select(object sender, EventArgs e)
        {
            try
            {
                Selected = !Selected;
                if (Selected)
                {
                    Item?.UnselectAll(this);
                }
                NavigatorService.ViewLive?.BindViewFiltro();

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }




        private void BindView()
        {
            try
            {
                this.Text = Model?.Nome;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Selected uses the EvidenceColor resource with white text; unselected uses light gray
        /// with black text.
        /// </summary>
        private void BindViewSelection()
        {
            try
            {
                this.BackgroundColor = model?.Selected ?? false ? (Color)Application.Current.Resources["EvidenceColor"] : Color.LightGray;
                this.TextColor = model?.Selected ?? false ? Color.White : Color.Black;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
