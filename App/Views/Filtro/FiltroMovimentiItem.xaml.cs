/*
 * Shows one filter option as a tappable label and reports taps through the Selected event, passing
 * itself. BindView styles the label from Model.Selected, but a tap never changes the model, so a
 * subscriber has to update the selection and call BindView again to restyle it.
 */
using System;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Filtro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FiltroMovimentiItem : ContentView
    {
        public FiltroOpzioneModel Model { get; set; }

        public delegate void SelectHandler(FiltroMovimentiItem sender);
        public event SelectHandler Selected;


        /// <summary>
        /// Leaves Model null, so the label stays unset until Model is assigned and BindView is
        /// called.
        /// </summary>
        public FiltroMovimentiItem()
        {

            try
            {
                InitializeComponent();
            }
            catch (Exception ex) { App.ManageException(ex); }
        }

        public FiltroMovimentiItem(FiltroOpzioneModel model)
        {

            try
            {
                InitializeComponent();
                this.Model = model;
                BindView();
            }
            catch (Exception ex) { App.ManageException(ex); }
        }

        public void BindView()
        {
            try
            {
                var section = Model;
                lblName.Text = section?.Nome;
                // A selected option is bold, 14 points and in the EvidenceColor resource;
                // otherwise it is normal, 12 points and black. A null model counts as unselected.
                lblName.FontAttributes = section?.Selected == true ? FontAttributes.Bold : FontAttributes.None;
                lblName.FontSize = section?.Selected == true ? 14 : 12;
                lblName.TextColor = section?.Selected == true ? (Color)Application.Current.Resources["EvidenceColor"] : Color.Black;
            }
            catch (Exception ex) { App.ManageException(ex); }
        }


        void SetFiltro(object sender, EventArgs e)
        {
            try
            {
                // Does nothing when no handler is attached.
                if (this.Selected != null) this.Selected(this);
            }
            catch (Exception ex) { App.ManageException(ex); }
        }
    }
}
