/*
 * A button for one filter option that shows a FiltroOpzioneModel's name and flips the model's
 * Selected flag on each click, repainting to match. The model holds the state: the Selected getter
 * rereads Model.Selected, and the setter writes it back before recoloring. When a click selects
 * it, the button passes itself to its FiltroLiveItem's UnselectAll. Every click then asks
 * NavigatorService.ViewLive to rebind its filter view.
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
    public class FiltroOpzioneButton : Button, IFiltroLiveOption
    {
        /// <summary>
        /// Assigning a model refreshes the caption and the colors at once.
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
        public FiltroLiveItem Item { get; set; }

        /// <summary>
        /// Only a cache; the getter overwrites it from the model on each read.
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
        /// With no model nothing is stored, so Selected keeps reading false and a click changes
        /// nothing.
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
        /// Skips InitView, so no click handler is attached and the font and layout keep their
        /// defaults.
        /// </summary>
        public FiltroOpzioneButton()
        {

        }

        /// <summary>
        /// Model is set before Item, so the first repaint happens before the item is known.
        /// InitView then subscribes Clicked.
        /// </summary>
        public FiltroOpzioneButton(FiltroOpzioneModel model, FiltroLiveItem item)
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
        /// Example: a click on an unselected option makes Selected true, calls UnselectAll(this),
        /// then rebinds the filter view. A second click sets it false and skips UnselectAll.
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
        /// Selected options use the EvidenceColor application resource with white text; the others
        /// are light gray with black text.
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
