/*
 * Built with the sport, competition group, competition and bet type group it belongs to, plus the
 * TipoScommessaView it reports to. Setting Model redraws the label and setting Selected redraws
 * the highlight, each from its property setter. The fields should therefore change only through
 * those properties. A tap hands the item to the view's Select and then asks the view for the
 * events of its bet type.
 */
using App.Services;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.TipoScommessa
{
    /// <summary>
    /// One bet type of the strip of TipoScommessaView; a tap selects it and shows the events
    /// with its odds.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TipoScommessaItem : ContentView
    {
        public TipoScommessaView View { get; set; }
        public SportModel Sport { get; set; }
        public GruppoManifestazioneModel GruppoManifestazione { get; set; }
        public ManifestazioneModel Manifestazione { get; set; }
        public GruppoTipoScommessaModel GruppoTipoScommessa { get; set; }

        bool selected;
        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                BindViewSelection();
            }
        }

        TipoScommessaModel model;
        public TipoScommessaModel Model
        {
            get { return model; }
            set
            {
                model = value;
                BindView();
            }
        }

        /// <summary>
        /// The parameterless constructor leaves every property null and Selected false; without a
        /// View, a tap does nothing.
        /// </summary>
        public TipoScommessaItem()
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

        public TipoScommessaItem(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, GruppoTipoScommessaModel gruppoTipoScommessa, TipoScommessaModel model, TipoScommessaView view)
        {
            try
            {
                InitializeComponent();

                Sport = sport;
                GruppoManifestazione = gruppoManifestazione;
                Manifestazione = manifestazione;
                GruppoTipoScommessa = gruppoTipoScommessa;
                View = view;
                // Set after InitializeComponent because the Model setter writes lblDescrizione
                // immediately.
                Model = model;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The description, followed by the extra info that tells apart the types of one code
        /// (e.g. the line of an under/over).
        /// </summary>
        void BindView()
        {
            try
            {
                string infoAggiuntiva = Model?.InfoAggiuntiva;
                // With no extra info the description stands alone; otherwise a space joins them,
                // e.g. Under/Over and 2.5 give "Under/Over 2.5". A null Model gives a null text.
                lblDescrizione.Text = string.IsNullOrWhiteSpace(infoAggiuntiva) ? Model?.Descrizione : $"{Model?.Descrizione} {infoAggiuntiva}";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void BindViewSelection()
        {
            try
            {
                // Unselected items are dimmed to 40% opacity, not bold, with a transparent
                // background.
                lblDescrizione.Opacity = Selected ? 1.0 : 0.4;
                lblDescrizione.FontAttributes = Selected ? FontAttributes.Bold : FontAttributes.None;
                btnTipoScommessa.BackgroundColor = Selected ? Color.FromRgb(15, 19, 21) : Color.Transparent;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// A type already selected is not loaded again.
        /// </summary>
        private void SelectTipoScommessa(object sender, EventArgs e)
        {
            try
            {
                // Also returns when no View is set.
                if (Selected || View == null)
                    return;
                // Select is called before ShowAvvenimenti, so the item is marked as chosen before
                // the events for Model are requested.
                View.Select(this);
                View.ShowAvvenimenti(Model);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
