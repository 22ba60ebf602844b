/*
 * Shows one switch-live group's description in a Xamarin.Forms view, with white text when selected
 * and gray otherwise. Setting Model or Selected redraws the label through BindView. A tap asks the
 * live view held by NavigatorService to select this item and then rebind its header and event
 * list. Exceptions go to App.ManageException instead of propagating.
 */
using App.Services;
using Syncfusion.XForms.Border;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.GruppoSwitchLive
{
    [XamlCompilation(XamlCompilationOptions.Compile)]    
    public partial class GruppoSwitchLiveItem : ContentView
    {
        SharedLayer.Models.GruppoSwitchLiveModel model;
        public SharedLayer.Models.GruppoSwitchLiveModel Model
        {
            get { return model; }
            set
            {
                model = value;
                // The parameterless constructor never calls BindView, so the label keeps its XAML
                // state until Model or Selected is assigned.
                BindView();
            }
        }
        bool selected;
        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                BindView();
            }
        }

        public GruppoSwitchLiveItem()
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
        public GruppoSwitchLiveItem(SharedLayer.Models.GruppoSwitchLiveModel model)
        {
            try
            {
                InitializeComponent();
                // Assigned after InitializeComponent so BindView finds the label already created.
                Model = model;  
            }
            catch (Exception ex)
            {

                App.ManageException(ex);
            }
        }


        public void BindView()
        {
            try
            {
                bool selected = Selected;
                // A null Model leaves the label empty instead of throwing.
                lblDescrizione.Text = Model?.Descrizione;

                lblDescrizione.TextColor = selected ? Color.White : Color.Gray;
            }
            catch (Exception ex)
            {

                App.ManageException(ex);
            }
        }


        void SelectGruppoSwitchLive(object sender, EventArgs e)
        {
            try
            {
                var liveview = NavigatorService.ViewLive;
                // With no live view registered, the tap does nothing.
                if (liveview != null)
                {
                    liveview.SelectGruppoSwitchLive(this);
                    liveview.BindViewGruppiSwitchLiveHeader();
                    liveview.BindViewAvvenimentiLive(force: false);

                }

            }
            catch (Exception ex)
            {



                App.ManageException(ex);
            }
        }
    }
}
