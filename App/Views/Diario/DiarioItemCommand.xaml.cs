/*
 * Shows one command tile: setting Model copies its uppercased title and background colour (gray
 * when null) into the controls, and ShowItem runs the model's action; exceptions go to
 * App.ManageException instead of propagating.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using App.ViewModels;
using Syncfusion.XForms.Buttons;
using SharedLayer.Helpers;
using SharedLayer.Models;

namespace App.Views.Diario
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DiarioItemCommand : ContentView
    {
        private DiarioCommandModel model;

        public DiarioCommandModel Model
        {
            get => model;
            // Every assignment rebinds, so setting null clears the title and turns the button
            // gray.
            set
            {
                model = value;
                BindView(model); }
        }

        private void BindView(DiarioCommandModel model)
        {
            try
            {
                lblTitolo.Text = model?.Titolo?.ToUpper();
                btnCommand.BackgroundColor = model?.BackgroundColor ?? Color.Gray;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }


        /// <summary>
        /// Controls stay unbound until Model is assigned.
        /// </summary>
        public DiarioItemCommand()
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

        public DiarioItemCommand(DiarioCommandModel model)
        {
            try
            {
                InitializeComponent();

                // Must follow InitializeComponent, because BindView writes to lblTitolo and
                // btnCommand, which are null before it runs.
                Model = model;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowItem(object sender, EventArgs e)
        {
            try
            {
                // Does nothing when the model or its action is null.
                Model?.Action?.Invoke();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
