/*
 * Shows one event as a group: a header with the sport image, the date and competition, and an
 * uppercase title, followed by one PrenotazioneDettaglioItem row for each outcome across all bet
 * types. Setting Model calls BindView, so TipoGioco must be set before Model. Exceptions go to
 * App.ManageException rather than propagating.
 */
using SharedLayer.Models;
using SharedLayer.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SharedLayer.Helpers;
using static SharedLayer.Models.PrenotazioneModel;
using Newtonsoft.Json.Linq;

namespace App.Views.Prenotazione
{
    using Avvenimento = SharedLayer.Models.PrenotazioneModel.Avvenimento;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrenotazioneDettaglioItemGroup : ContentView
    {
        Avvenimento model;

		public int? TipoGioco { get; set; }

		public Avvenimento Model
		{
			get => model; set
			{
				// Assigning Model rebuilds the whole view at once, using whatever TipoGioco holds
				// at that moment.
				model = value;
                BindView();
			}
		}

		/// <summary>
		/// Nothing is displayed until Model is assigned.
		/// </summary>
		public PrenotazioneDettaglioItemGroup()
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

		public PrenotazioneDettaglioItemGroup(Avvenimento model, int? tipoGioco)
        {
            try
            {
                InitializeComponent();
                // TipoGioco comes before Model because Model's setter runs BindView, which passes
                // TipoGioco on to each child row.
                TipoGioco = tipoGioco;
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
                var tipoGioco = TipoGioco;
                if (Model != null)
                {
                    var isDesktop = false;
                    var handicap = (int?)null;
                    if (isDesktop)
                        handicap = -ParserHelper.SafeParseInt(("0".Replace("0", ""))?.Replace("0", ""), 0);
                    // For example, "Roma - Lazio" with Fissa 1 gives "ROMA - LAZIO*". A null
                    // description with any other Fissa gives an empty string, because
                    // concatenation treats null as empty.
                    var descrizioneCompletaEvento = Model?.DescrizioneAvvenimento?.ToUpper() + ((Model?.Fissa == (int?)1) ? "*" : null);

                    imgLogo.Source = Model?.ImageSport;
                    lblDataOra.Text = (Model?.DataAvvenimento + " " + Model?.DescrizioneManifestazione);

                    // Because isDesktop is false, both bracketed parts are empty and the title
                    // equals descrizioneCompletaEvento.
                    lblTitolo.Text =  (isDesktop ? "(" + handicap + ")" : "") + descrizioneCompletaEvento + (isDesktop ? "(" + (-handicap) + ")" : "");

                    // Clearing first stops repeated BindView calls from adding duplicate rows.
                    panelEventi.Children.Clear();

                    var scommesse = Model.TipiScommesse;

                    // A null or empty list adds no rows, but the header is still filled in.
                    if (scommesse?.Count >= 1)
                    {
                        foreach (var sc in scommesse)
                        {

                            var eventi = sc.Eventi;

                            if (eventi?.Count >= 1)
                            {
                                foreach (var ev in eventi)
                                {
                                    // Two bet types with three outcomes each give six rows, in
                                    // list order.
                                    var itemEvento = new PrenotazioneDettaglioItem(Model, sc, ev, tipoGioco);
                                    panelEventi.Children.Add(itemEvento);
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
    }
}
