/*
 * Shows one bet line as a bet description label and a formatted odds label. The parameterized
 * constructor stores the event, bet type and game type, then calls BindView. BindView picks the
 * description source by game type and fills both labels. Exceptions in each step go to
 * App.ManageException instead of propagating.
 */
using static SharedLayer.Models.PrenotazioneModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Prenotazione
{
    using Avvenimento = SharedLayer.Models.PrenotazioneModel.Avvenimento;
    using Evento = SharedLayer.Models.PrenotazioneModel.Evento;
    using TipoScommessa = SharedLayer.Models.PrenotazioneModel.TipoScommessa;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrenotazioneDettaglioItem : ContentView
    {
        public Avvenimento Avvenimento { get; set; }
        public TipoScommessa TipoScommessa { get; set; }
        public Evento Evento { get; set; }
        /// <summary>
        /// Only 0 makes BindView use TipoScommessa; null or any other value uses Avvenimento's
        /// description.
        /// </summary>
        public int? TipoGioco { get; set; }
        /// <summary>
        /// Leaves the properties unset and skips binding, so callers must set them and call
        /// BindView.
        /// </summary>
        public PrenotazioneDettaglioItem()
        {
            try
            {
                InitializeComponent();
            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public PrenotazioneDettaglioItem(Avvenimento avvenimento, TipoScommessa tipoScommessa, Evento evento, int? tipoGioco)
        {
            try
            {
                InitializeComponent();

                this.TipoGioco = tipoGioco;

                this.Avvenimento = avvenimento;
                this.TipoScommessa = tipoScommessa;
                this.Evento = evento;

                // Must follow the assignments above, since BindView reads these properties.
                BindView();
            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void BindView()
        {
            try
            {
                // A null source or Evento turns into an empty piece, e.g. TipoGioco 0,
                // TipoScommessa null and event "1" give ": 1".
                string scommessa = (this.TipoGioco == 0) ? (this.TipoScommessa?.DescrizioneTipoScommessa + ": " + this.Evento?.DescrizioneEvento) : (this.Avvenimento?.DescrizioneTipoScommessa + ": " + this.Evento?.DescrizioneEvento);

                lblScommessa.Text = scommessa;

                // Quota is passed as null when Evento is null.
                lblQuota.Text = global::App.Services.NavigatorService.GetQuotaFormatted(this.Evento?.Quota);
            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
