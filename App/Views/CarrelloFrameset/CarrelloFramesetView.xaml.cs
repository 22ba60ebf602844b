/*
 * Keeps a compact cart summary strip in sync with the cart state held on the static
 * NavigatorService. The constructor loads the XAML and calls BindView. BindView shows the
 * recent-bets count, stores the ticket count in CountTicket, then calls
 * GetDescrizioneCarrelloFrameset. That method sets which parts are visible and builds the
 * description text from the current cart type, calculation mode, bets and total odds. The
 * constructor, BindView, GetDescrizioneCarrelloFrameset and ShowCarrelloPopup each hand exceptions
 * to App.ManageException instead of letting them propagate.
 */
using SharedLayer.BusinessLogic.Enumeration;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.CarrelloFrameset
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarrelloFramesetView : ContentView
    {
        /// <summary>
        /// Must be set for the description block to run; while it is null,
        /// GetDescrizioneCarrelloFrameset only updates panelBiglietti and the hidden defaults.
        /// </summary>
        public CarrelloView Carrello { get; set; }

        public CarrelloFramesetView()
        {
            try
            {
                InitializeComponent();
                // Runs after InitializeComponent because BindView writes to the named XAML
                // elements it creates.
                InitView();
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitView()
        {
        }
        public void BindView()
        {
            try
            {
                var countUUltimeScommesse = global::App.Services.NavigatorService.CountUltimeScommesse;
                lblCountUltimeScommesse.Text = countUUltimeScommesse.ToString();
                var countTicket = global::App.Services.NavigatorService.GetCountTicket();
                // Stored before the description is built because GetDescrizioneCarrelloFrameset
                // reads CountTicket for the badge text and for panel visibility.
                CountTicket = countTicket;
                GetDescrizioneCarrelloFrameset();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Only read by GetDescrizioneCarrelloFrameset, so after changing it directly, call that
        /// method to update the display.
        /// </summary>
        public int CountTicket { get; set; }

        public void GetDescrizioneCarrelloFrameset()
        {
            try
            {
                var visibilePanel = global::App.Services.NavigatorService.Logged();
                panelBiglietti.IsVisible = visibilePanel;

                // Starts from everything hidden, so these stay hidden when Carrello is null; the
                // branches below turn back on only what applies.
                descrizioneTicket.IsVisible = panelTicket.IsVisible = lblSeparator.IsVisible = frameCountTicket.IsVisible = false;

                // Loops over an array copy of the keys, so the map can change during the loop
                // without breaking the enumeration.
                foreach (var carrello in Views.Carrello.CarrelloState.HiddenMap.Keys.ToArray())
                {
                    // A null bet list counts as zero, and every cart with zero bets gets
                    // SetHidden(carrello, false).
                    var numScommesse = global::App.Services.NavigatorService.GetScommessas(carrello)?.Count() ?? 0;
                    if (numScommesse == 0)
                    {
                        global::App.Services.NavigatorService.CarrelloBottomSheetHidden.SetHidden(carrello, false);
                    }
                }

                if (Carrello != null)
                {

                    var tipo = global::App.Services.NavigatorService.TipoCarrello;
                    var tipoCalcolo = global::App.Services.NavigatorService.TipoCalcolo;
                    var scommesse = global::App.Services.NavigatorService.GetScommessas(tipo);
                    var quota = global::App.Services.NavigatorService.CarrelloQuotaTotale?.Text;

                    var isIppica = tipo == Tipo.Carrello.IppicaNAZ || tipo == Tipo.Carrello.IppicaTOT || tipo == Tipo.Carrello.IppicaQF || tipo == Tipo.Carrello.IppicaSC;

                    var eventi = global::App.Services.NavigatorService.GetEventi(scommesse);
                    var eventiIppica = global::App.Services.NavigatorService.GetEventiIppica(scommesse);
                    // Ippica carts count horse-racing events and other carts count ordinary
                    // events; a null list gives 0.
                    var countEventi = (isIppica ? eventiIppica?.Count : eventi?.Count) ?? 0;
                    var scommesseCount = scommesse?.Count ?? 0;
                    Tipo.Giocata? giocata = null;
                    string serchBar = "TICKET";
                    // With no events, the strip shows the ticket-count badge instead of a bet
                    // description.
                    if (countEventi > 0)
                    {
                        // Only IppicaNAZ and IppicaTOT show a combination count; IppicaQF and
                        // IppicaSC use the play-type logic below.
                        if (tipo == Tipo.Carrello.IppicaNAZ || tipo == Tipo.Carrello.IppicaTOT)
                        {
                            var sistemi = Carrello.BuildSistemiIppica(scommesse);
                            serchBar = $"COMBINAZIONI: {sistemi}";
                        }
                        else
                        {
                            // Sistema mode always gives Sistema. Multipla mode gives Singola for
                            // one bet and Multipla for more. Any other mode gives Singola for one
                            // bet and otherwise falls back to "TICKET".
                            if (tipoCalcolo == Tipo.Calcolo.Sistema)
                            {
                                giocata = Tipo.Giocata.Sistema;
                            }
                            else if (tipoCalcolo == Tipo.Calcolo.Multipla)
                            {
                                if (scommesseCount == 1)
                                {
                                    giocata = Tipo.Giocata.Singola;
                                }
                                else
                                {
                                    giocata = Tipo.Giocata.Multipla;
                                }

                            }
                            else
                            {
                                if (scommesseCount == 1)
                                {
                                    giocata = Tipo.Giocata.Singola;
                                }
                                else
                                {
                                    giocata = null;
                                }
                            }

                            if (giocata == Tipo.Giocata.Singola)
                            {
                                serchBar = $"SINGOLA X {quota}";
                            }
                            else if (giocata == Tipo.Giocata.Multipla)
                            {
                                // Uses the event count, not the bet count. For example, Multipla
                                // mode with 3 bets on 2 events and total odds "5,00" gives
                                // "MULTIPLA A 2 X 5,00". A null odds text leaves the value empty.
                                serchBar = $"MULTIPLA A {countEventi} X {quota}";
                            }
                            else if (giocata == Tipo.Giocata.Sistema)
                            {
                                serchBar = $"SISTEMA";
                            }
                            else
                            {
                                serchBar = $"TICKET";
                            }
                        }

                        frameCountTicket.IsVisible = false;
                        // The separator appears only for a logged-in user.
                        lblSeparator.IsVisible = visibilePanel;
                    }
                    else
                    {
                        lblCountTicket.Text = CountTicket.ToString();
                        frameCountTicket.IsVisible = true;
                    }

                    descrizioneTicket.Text = serchBar;
                    // The description shows only when CountTicket is at least 1, whatever the
                    // event count is.
                    if (CountTicket < 1)
                    {
                        descrizioneTicket.IsVisible = panelTicket.IsVisible = false;
                    }
                    else
                    {
                        descrizioneTicket.IsVisible = panelTicket.IsVisible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowCarrelloPopup(object sender, System.EventArgs e)
        {
            try
            {
                // If MainPage is null, nothing happens.
                global::App.Services.NavigatorService.MainPage?.ShowCarrelloPopup();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
