/*
 * A Syncfusion button that shows a FiltroOpzioneModel's name. On click it raises its own Selected
 * event with itself as sender and leaves any change of selection to the subscriber. Its look comes
 * from BindView, which reads Model.Selected. Model is a plain property, so after changing the
 * model the caller must call BindView again to repaint. FlatMode and IconVisible choose the
 * styling and are read by InitView, so the constructor sets them first.
 */
using App.Interfaces;
using App.Services;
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
    public class FiltroOpzioneMovimentiButton : Syncfusion.XForms.Buttons.SfButton
    {
        /// <summary>
        /// Changing this does not repaint; call BindView afterwards.
        /// </summary>
        public FiltroOpzioneModel Model { get; set; }

        public bool FlatMode { get; set; }
        /// <summary>
        /// Defaults to true, so a button built without arguments keeps the icon option on.
        /// </summary>
        public bool IconVisible { get; set; } = true;

        public delegate void SelectHandler(FiltroOpzioneMovimentiButton sender);
        public event SelectHandler Selected;

        /// <summary>
        /// Applies no styling and attaches no click handler.
        /// </summary>
        public FiltroOpzioneMovimentiButton()
        {

        }

        /// <summary>
        /// The flags are assigned before InitView because InitView reads IconVisible to decide
        /// whether to add the grouping icon.
        /// </summary>
        public FiltroOpzioneMovimentiButton(FiltroOpzioneModel model, bool flatMode = false, bool iconVisible = true)
        {
            try
            {
                FlatMode = flatMode;
                IconVisible = iconVisible;
                Model = model;
                InitView();
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Base look: transparent background and border, black text, 40 high, square corners. The
        /// icon sits on the right only when IconVisible is true.
        /// </summary>
        private void InitView()
        {
            try
            {
                if (IconVisible)
                {
                    this.ImageSource = "icon_ord_grouping_darkblue";
                    this.ImageAlignment = Syncfusion.XForms.Buttons.Alignment.Right;
                }
                this.BorderColor = Color.Transparent;
                this.TextColor = Color.Black;
                this.FontSize = 12;
                this.HeightRequest= 40;
                this.CornerRadius = 0;
                this.VerticalOptions = LayoutOptions.CenterAndExpand;
                this.HorizontalOptions = LayoutOptions.FillAndExpand;
                this.BackgroundColor = Color.Transparent;
                this.Clicked += SetFiltro;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Raises Selected without touching the model; the subscriber decides what a click means.
        /// </summary>
        private void SetFiltro(object sender, EventArgs e)
        {
            try
            {
                if (Selected != null)
                {
                    Selected(this);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Does nothing without a model. In flat mode, a selected option shows the icon, switches
        /// the image suffix from darkblue to orange and colors the text with the EvidenceColor
        /// resource on white. Otherwise only the icon visibility and the background change: light
        /// gray when selected, white smoke when not.
        /// </summary>
        public void BindView()
        {
            try
            {
                if (Model != null)
                {
                    this.Text = Model.Nome;
                    var isIconVisible = IconVisible;
                    if (FlatMode)
                    {
                        if (isIconVisible)
                        {
                            this.ShowIcon = Model.Selected;
                            this.ImageSource = "icon_ord_grouping_" + (Model.Selected ? "orange" : "darkblue");
                        }
                        this.TextColor = Model.Selected ? (Color)Application.Current.Resources["EvidenceColor"] : Color.Black;
                        this.BackgroundColor = Color.White;
                    }
                    else
                    {
                        if (isIconVisible)
                        {
                            this.ShowIcon = Model.Selected;
                        }
                        this.BackgroundColor = Model.Selected ? Color.LightGray : Color.WhiteSmoke;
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
