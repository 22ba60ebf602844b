/*
 * A switch for one live filter option that keeps a FiltroOpzioneModel's Selected flag in step with
 * IsToggled. Toggling runs Select, which writes the model. When the switch is turned on, Select
 * gives it to its FiltroLiveItem's UnselectAll. It then rebinds the filter view of
 * NavigatorService.ViewLive.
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
    public class FiltroOpzioneSwitch : Switch, IFiltroLiveOption
    {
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
            }
        }
        public FiltroLiveItem Item { get; set; }
        /// <summary>
        /// Cache only; every read of Selected reloads it from the model.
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
        /// IsToggled is written even with no model. Changing it raises Toggled, so a programmatic
        /// Selected change also runs Select, its UnselectAll and the rebind.
        /// </summary>
        private void SetSelected(bool selected)
        {
            try
            {
                if (Model != null)
                {
                    Model.Selected = selected;
                }
                this.IsToggled = selected;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public FiltroOpzioneSwitch()
        {

        }

        /// <summary>
        /// The starting state is applied before InitView attaches Toggled, so building the switch
        /// does not run Select.
        /// </summary>
        public FiltroOpzioneSwitch(FiltroOpzioneModel model, FiltroLiveItem item)
        {
            try
            {
                Model = model;
                Item = item;
                this.IsToggled = model?.Selected ?? false;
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
                // The negative top margin shifts the switch up by 10 units.
                this.Margin = new Thickness(0, -10, 0, 0);
                this.HorizontalOptions = LayoutOptions.Start;
                this.Toggled += Select;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }


        /// <summary>
        /// Uses the switch's present IsToggled value. Turning it off updates the model and rebinds
        /// but does not call UnselectAll.
        /// </summary>
        private void Select(object sender, ToggledEventArgs e)
        {
            try
            {
                var isToggled = this.IsToggled;
                if (Model != null)
                {
                    Model.Selected = isToggled;
                }
                if (isToggled)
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
    }
}
