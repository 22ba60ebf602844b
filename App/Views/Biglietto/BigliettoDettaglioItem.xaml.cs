/*
 * A Xamarin.Forms view that shows one bet line: the bet type and event description, the odds with
 * commas turned into dots, and a status text built from the event's extra key/value info. The
 * three-model constructor fills it through BindView, while the event-only constructor uses
 * BindViewIppica, which also sets the title and hides an empty status. Both bind methods take the
 * status from GetStato. Each constructor and method passes exceptions to App.ManageException
 * instead of letting them propagate.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Biglietto
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BigliettoDettaglioItem : ContentView
    {
        public SharedLayer.Models.MovimentoModel.Avvenimento Avvenimento { get; set; }
        public SharedLayer.Models.MovimentoModel.TipoScommessa TipoScommessa { get; set; }
        public SharedLayer.Models.MovimentoModel.Evento Evento { get; set; }

        public BigliettoDettaglioItem()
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

        /// <summary>
        /// The properties are assigned before BindView runs because it reads TipoScommessa and
        /// Evento; Avvenimento is stored but not read in this class.
        /// </summary>
        public BigliettoDettaglioItem(SharedLayer.Models.MovimentoModel.Avvenimento avvenimento, SharedLayer.Models.MovimentoModel.TipoScommessa tipoScommessa, SharedLayer.Models.MovimentoModel.Evento evento)
        {
            try
            {
                InitializeComponent();
                Avvenimento = avvenimento;
                TipoScommessa = tipoScommessa;
                Evento = evento;
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// In the event-only form the title comes from the event's own DescrizioneAvvenimento, and
        /// Avvenimento and TipoScommessa stay unset.
        /// </summary>
        public BigliettoDettaglioItem(SharedLayer.Models.MovimentoModel.Evento evento)
        {
            try
            {
                InitializeComponent();
                this.Evento = evento;
                BindViewIppica();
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
                string scommessa = TipoScommessa?.DescrizioneTipoScommessa;
                string totScommessa = $"0";
                if (totScommessa == "0")
                {
                    totScommessa = "";
                }

                lblScommessa.Text = scommessa + ": " + Evento?.DescrizioneEvento + " " + totScommessa;
                // The odds are shown with a dot as the decimal mark, so "2,50" becomes "2.50"; a
                // null event or null quota leaves the label null.
                lblQuota.Text = Evento?.Quota?.Replace(",", ".");
                lblStato.Text = GetStato(Evento);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void BindViewIppica()
        {
            try
            {
           
                string scommessa = Evento?.DescrizioneTipoScommessa;
                string totScommessa = $"0";
                if (totScommessa == "0")
                {
                    totScommessa = "";
                }

                lblTitolo.Text = Evento.DescrizioneAvvenimento;
                lblScommessa.Text = scommessa + ": " + Evento?.DescrizioneEvento + " " + totScommessa;
                lblQuota.Text = Evento?.Quota?.Replace(",", ".");
                lblStato.Text = GetStato(Evento);
                // When keys exist but none of them match, GetStato returns two spaces, which is
                // not empty, so the label stays visible.
                lblStato.IsVisible = !string.IsNullOrEmpty(lblStato.Text);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);

            }

        }

        /// <summary>
        /// Keys and values are parallel pipe-separated lists matched by position, so keys
        /// "matchtime|status|score" with values "45'|1T|1-0" give "45' 1T 1-0". Unknown keys are
        /// ignored, a later duplicate key overwrites an earlier one, and a missing key leaves a
        /// blank slot between the spaces.
        /// </summary>
        private string GetStato(SharedLayer.Models.MovimentoModel.Evento evento)
        {
            try
            {
                if (evento != null)
                {
                    var infoAggiuntivaChiavi = evento.InfoAggiuntivaChiavi?.Split('|').ToList();
                    var infoAggiuntivaValori = evento.InfoAggiuntivaValori?.Split('|').ToList();

                    // This check is false when the keys string is null, so an event with no keys
                    // yields null.
                    if (infoAggiuntivaChiavi?.Count >= 1)
                    {
                        string time = null;
                        string status = null;
                        string score = null;

                        for (var index = 0; index < infoAggiuntivaChiavi.Count; index++)
                        {
                            var key = infoAggiuntivaChiavi[index];
                            // The values list needs at least as many entries as the keys list;
                            // otherwise this indexing throws, the catch reports it and null is
                            // returned.
                            var value = infoAggiuntivaValori[index];
                            switch (key)
                            {
                                case "matchtime":
                                    time = value;
                                    break;
                                case "status":
                                    status = value;
                                    break;
                                case "score":
                                    score = value;
                                    break;
                            }
                        }
                        return ($"{time} {status} {score}");
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            // This is reached for a null event, for null keys, or after an exception.
            return null;
        }

        private void ShowStatistics(object sender, EventArgs e)
        {
        }
    }
}
