/*
 * Displays one MovimentoModel.Avvenimento: header labels, a statistics button, and one
 * MovimentoDettaglioItem row for each event under each bet type. Assigning Model runs BindView,
 * which fills the labels and rebuilds the rows. The parameterised constructor sets
 * StatisticheVisible before Model because BindView reads that flag. ShowStatistics builds one of
 * two scoreboard URLs from the model and opens it through NavigatorService. Exceptions are passed
 * to App.ManageException.
 */
using System;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using App.Services;

namespace App.Views.Movimento
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MovimentoDettaglioItemGroup : ContentView
    {
        public String IdTicket { get; set; }
        public bool StatisticheVisible { get; set; }
        /// <summary>
        /// Backing field that BindView and ShowStatistics read directly.
        /// </summary>
        SharedLayer.Models.MovimentoModel.Avvenimento model;
        public SharedLayer.Models.MovimentoModel.Avvenimento Model
        {
            get { return model; }
            // Every assignment rebinds the view; a null value leaves the previous labels and rows
            // in place, because BindView does nothing on null.
            set
            {
                model = value;
                BindView();
            }
        }
        public MovimentoDettaglioItemGroup()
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
        public MovimentoDettaglioItemGroup(SharedLayer.Models.MovimentoModel.Avvenimento model, String idTicket, bool statisticheVisible)
        {
            try
            {
                InitializeComponent();
                this.IdTicket = idTicket;
                // This must come before Model, since the Model setter runs BindView. With the
                // default constructor, setting StatisticheVisible after Model does not re-evaluate
                // the button.
                this.StatisticheVisible = statisticheVisible;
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
                var AvvenimentoData = model;
                if (AvvenimentoData != null)
                {
                    this.imgLogo.Source = AvvenimentoData?.ImageSport;
                    this.lblManifestazione.Text = AvvenimentoData?.DescrizioneManifestazioneProgramma;
                    // When Fissa is true, an asterisk is appended, so "A - B" becomes "A - B*".
                    this.lblAvvenimento.Text = AvvenimentoData?.DescrizioneAvvenimento + (AvvenimentoData?.Fissa == true ? "*" : "");
                    this.lblScore.Text = AvvenimentoData?.Score;
                    // Day/month/year with 24-hour time.
                    this.lblDataAvvenimento.Text = AvvenimentoData?.DataAvvenimento.ToString("dd/MM/yyyy HH:mm");
                    this.lblStatus.Text = AvvenimentoData?.Status;
                    // A null or empty CodiceMatch makes the lifted comparison false, so the button
                    // stays hidden.
                    this.btnStatistics.IsVisible = (StatisticheVisible == true
                        && AvvenimentoData?.CodiceMatch?.Length >= 1);
                    // Clearing first stops repeated Model assignments from stacking duplicate
                    // rows.
                    this.panelEventi.Children.Clear();
                    var tipiScommesse = AvvenimentoData.TipiScommesse;
                    // A null or empty list compares false and is skipped.
                    if (tipiScommesse?.Count >= 1)
                    {
                        foreach (var scommessa in tipiScommesse)
                        {
                            var filtriEventi = scommessa.Eventi;
                            if (filtriEventi?.Count >= 1)
                            {
                                foreach (var evento in filtriEventi)
                                {
                                    // One row per event; bet types without events add no rows.
                                    var item = new MovimentoDettaglioItem(AvvenimentoData, scommessa, evento);
                                    panelEventi.Children.Add(item);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
          void ShowStatistics(object sender, EventArgs e)
        {
            try
            {
                var CodiceDisciplina = Model?.CodiceDisciplina;
                var codiceMatch = Model?.CodiceMatch;
                var siglaSport = model?.SiglaSport;
                var codiceProgramma = model?.CodiceProgramma;
                var numeroAvvenimento = model?.NumeroAvvenimento;
                // A non-blank SiglaSport takes precedence. For example, programma 12 and numero 3
                // append "12-3" to the virtual scoreboard base.
                if (!String.IsNullOrWhiteSpace(siglaSport)) //caso virtuali
                {
                    global::App.Services.NavigatorService.OpenUrl(global::App.Services.ParameterService.UrlScoreboardVirtual + codiceProgramma + "-" + numeroAvvenimento,true,false);
                }
                else if (CodiceDisciplina.HasValue && codiceMatch?.Length >= 1)
                {
                    // For example, disciplina 1 and match "abc" give
                    // "...?sport=1&br_match_id=abc&mode=2".
                    var url =  global::App.Services.ParameterService.UrlService + "/mobile/scoreboard_movimenti.php?sport=" + CodiceDisciplina + "&br_match_id=" + codiceMatch + "&mode=2";
                    global::App.Services.NavigatorService.OpenUrl(url,true,false);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
