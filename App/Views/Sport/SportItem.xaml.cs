/*
 * A tile for one sport that shows a title, a counter and a logo, and swaps the logo between its
 * grey and orange variants to match the selection state. Setting Model fills the tile, and setting
 * Selected only recolours the title and swaps the image. A tap asks the owning SportView to select
 * this item and then to show its groups. A model whose Codice is -999 is a neutral tile with its
 * labels hidden. The methods catch exceptions and pass them to App.ManageException instead of
 * throwing.
 */
using System;
using Xamarin.Essentials;
using System.Threading.Tasks;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Sport
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SportItem : ContentView
    {
        SportModel model;

        public SportView View { get; set; }

        public SportModel Model
        {
            get { return model; }
            set
            {
                model = value;
                // BindView reads IsNeutral from Model, so the field must be assigned before this
                // call.
                BindView();
            }
        }

        bool selected;
        public bool Selected {
            get {
                return selected;
            }
            set {
                selected = value;
				// Only the colour and the image change here; the title and counter text are not
				// rebound.
				SetImage();
            }
        }

        public bool IsNeutral {
            // A null Model gives false, so a tile without a model takes the normal path.
            get { return Model?.Codice == -999; }
        }

        public SportItem()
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

		public SportItem(SportModel model, SportView view)
		{
            try
            {
                InitializeComponent();
                Model = model;
                View = view;
                lblTitolo.MaxLines = 2;
                lblTitolo.LineBreakMode = LineBreakMode.TailTruncation;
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
                SportModel model = Model;

                //Mostro sport normale
                if (!IsNeutral)
                {
                    bool sel = Selected;
                    lblTitolo.Text = model?.Descrizione;
                    lblCounter.Text = model?.Counter.ToString();
                    imgLogo.Source = GetImage();
                }

                else {
                    lblTitolo.IsVisible = lblCounter.IsVisible = false;
                    // On the neutral path the logo is never assigned, so the tile keeps whatever
                    // the XAML defines.
                    panelItem.WidthRequest = panelItem.MinimumWidthRequest = 30;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

		void SetImage()
		{
            try
            {
                if (!IsNeutral)
                {
                    bool isSelected = Selected;
                    lblTitolo.TextColor = isSelected ? Color.DarkOrange : Color.DarkGray;
                    imgLogo.Source = GetImage();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        string GetImage()
        {
            try
            {
                // Replacing in both directions lets Model.Image store either variant. For example,
                // "ball_grey.png" becomes "ball_orange.png" when selected, and back again when
                // deselected.
                return Selected ? Model?.Image?.Replace("grey", "orange") : Model?.Image?.Replace("orange", "grey");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            // This is reached only after an exception, and it leaves the image source null.
            return null;
        }

		public void ShowGruppiManifestazioni(object sender, EventArgs e)
		{
            try
            {
                // Taps on an already selected or neutral tile are ignored.
                if(!Selected && !IsNeutral){
                    Select();
                    // The returned Task is not awaited, and its failures are handled inside the
                    // method.
                    ShowGruppiManifestazioni();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        async Task ShowGruppiManifestazioni()
        {
            try
            {
                SportView view = View;
                SportModel selectedModel = Model;

                // Without a View, a tap has no further effect.
                if (view != null)
                    await view.ShowGruppiManifestazioni(selectedModel);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

		void Select()
		{
            try
            {
                SportView view = View;
                if (view != null)
                    view.Select(this);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
	}
}
