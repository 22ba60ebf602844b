/*
 * A switch for one horse-racing filter option that keeps a FiltroOpzioneModel's Selected flag
 * equal to IsToggled. Each toggle reaches Select, which writes the model. When the switch turns
 * on, Select passes it to its FiltroIppicaItem's UnselectAll. It then asks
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
    public class FiltroOpzioneIppicaSwitch : Switch, IFiltroLiveOption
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
        public FiltroIppicaItem Item { get; set; }
        /// <summary>
        /// A cache refreshed from the model on every read of Selected.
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
        /// Sets IsToggled even without a model. A change of IsToggled raises Toggled, so setting
        /// Selected from code also runs Select, with its UnselectAll and rebind.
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

        public FiltroOpzioneIppicaSwitch()
        {

        }

        /// <summary>
        /// IsToggled is set before InitView subscribes Toggled, so the initial state does not
        /// trigger Select.
        /// </summary>
        public FiltroOpzioneIppicaSwitch(FiltroOpzioneModel model, FiltroIppicaItem item)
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
                // The negative top margin moves the switch up by 10 units.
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
        /// Reads the switch's current IsToggled state instead of the event arguments. UnselectAll
        /// runs only when the switch turns on.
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
