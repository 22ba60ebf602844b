/*
 * Drives the cart view's controls from the shared state in NavigatorService and computes the
 * combinations used for system bets. The BindView methods read the user info, the bets of the
 * current cart type and the selected calculation type, then set visibility, enabled states and
 * selections. BindViewTipoCalcoloCarrello also writes the enabled states back to NavigatorService.
 * The combination helpers number the events 1..n across the bets in list order. They build every
 * k-sized subset of those positions and filter the subsets by multi-event and fixed bets.
 * GetCombinazioni then maps positions back to event models. Each method catches its own exceptions
 * and passes them to App.ManageException, returning null, 0 or false instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Controls;
using App.Interfaces;
using App.Models;
using App.Services;
using App.ViewModels;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;
using Enumeration = SharedLayer.BusinessLogic.Enumeration;

namespace App.Views
{
    public partial class CarrelloView : ContentView, IView
    {
        /// <summary>
        /// Builds the cart's layout from CarrelloView.xaml; MainPage makes the one instance that
        /// the bottom sheet, frameset and popup share.
        /// </summary>
        /// <summary>
        /// The system totals of the slip, which the popup writes into.
        /// </summary>
        public Label LblImportoTotaleSistema => lblImportoTotaleSistema;

        /// <summary>
        /// Exposes the XAML-named label read-only, so code outside the view can set the number of
        /// combinations without reaching the generated field itself.
        /// </summary>
        public Label LblNumeroCombinazioni => lblNumeroCombinazioni;

        public CarrelloView()
        {
            try
            {
                // InitializeComponent creates the named controls from the XAML, so it must run
                // before InitView or anything that touches them; an exception from either is
                // handled here, leaving a partly built view instead of a throw.
                InitializeComponent();
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #region ViewSettings (true o false)

        /// <summary>
        /// Applies the login state to the cart. A null UserInfo counts as not authenticated, which
        /// hides the quota-smart panel and can show the booking buttons.
        /// </summary>
        public void BindViewUserInfo()
        {
            try
            {
                var scommessas = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);
                var tipoCalcolo = NavigatorService.TipoCalcolo;
                var tipoCarrello = NavigatorService.TipoCarrello;

                var userInfo = NavigatorService.UserInfo;
                var authenticated = userInfo?.Authenticated ?? false;

                // The quota-smart panel needs all of these: a logged-in user, the multiple
                // calculation, at least one bet, and a cart that is neither virtual nor any of the
                // four horse-racing types. For example, an authenticated Multipla cart of type
                // Reale with two bets shows it, while the same bets in an IppicaSC cart hide it.
                panelQuoteSmart.IsVisible = authenticated &&
                                            tipoCalcolo == Tipo.Calcolo.Multipla &&
                                            scommessas != null &&
                                            scommessas.Count >= 1 &&
                                              (tipoCarrello != Tipo.Carrello.Virtuale &&
                                               tipoCarrello != Tipo.Carrello.IppicaQF &&
                                               tipoCarrello != Tipo.Carrello.IppicaSC &&
                                               tipoCarrello != Tipo.Carrello.IppicaTOT &&
                                               tipoCarrello != Tipo.Carrello.IppicaNAZ);

                // Booking is offered only to users who are not authenticated and only on the Reale
                // cart; both booking buttons follow the same rule.
                btnSendPrenotazioneMultipla.IsVisible = !authenticated && tipoCarrello == Tipo.Carrello.Reale;
                btnSendPrenotazioneSistema.IsVisible = !authenticated && tipoCarrello == Tipo.Carrello.Reale;

                // The multiple panel is 50 units taller in the not-authenticated case, the only
                // case in which the booking buttons above can become visible.
                panelCalcoloMultipla.HeightRequest = authenticated ? 230 : 280;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void BindViewFlagBW()
        {
            try
            {
                var userInfo = NavigatorService.UserInfo;
                // The lifted comparison yields false, not null, when UserInfo is missing, so the
                // gold bonus is then disabled and hidden.
                var enableGoldBonus = userInfo?.FlagWagering >= 1;
                var flagBWActive = userInfo?.FlagBW == 1;
                chkGoldBonus.IsEnabled = enableGoldBonus;
                panelGoldBonus.IsVisible = enableGoldBonus;
                imgSeparatorGoldBonus.IsVisible = enableGoldBonus;

                // The switch shows FlagBW only when the bonus is available; otherwise it is forced
                // off, so a hidden switch never stays on from an earlier bind.
                if (enableGoldBonus)
                {
                    chkGoldBonus.IsToggled = flagBWActive;
                }
                else
                {
                    chkGoldBonus.IsToggled = false;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void BindViewQuotaSmart()
        {
            try
            {
                var userInfo = NavigatorService.UserInfo;

                var quotaSmart = userInfo?.QuotaSmart;
                var accettaRiduzioneImporto = userInfo?.AccettaRiduzioneImporto;

                // All four options are cleared first, so a value matching none of the cases leaves
                // nothing checked rather than keeping the previous selection.
                optQuotaSmartNo.IsChecked = false;
                optQuotaSmartMaggiore.IsChecked = false;
                optQuotaSmart20.IsChecked = false;
                optQuotaSmartSi.IsChecked = false;

                string descrizione = null;

                // quotaSmart is a nullable int compared against the enum cast to int; null or an
                // unknown value matches no branch, so descrizione stays null and the label is
                // emptied.
                if (quotaSmart == (int)Enumeration.QuotaSmart.No)
                {
                    optQuotaSmartNo.IsChecked = true;
                    descrizione = "La scommessa non sarà piazzata in automatico in caso di cambio quota. Rimane il comportamento classico";
                }
                else if (quotaSmart == (int)Enumeration.QuotaSmart.MaggioreOuguaglianTotale)
                {
                    optQuotaSmartMaggiore.IsChecked = true;
                    descrizione = "La scommessa sara piazzata automaticamete solo se la quota totale aggiornata sarà superiore a quella inserita nel carrello";
                }
                else if (quotaSmart == (int)Enumeration.QuotaSmart.Si20)
                {
                    optQuotaSmart20.IsChecked = true;
                    descrizione = "La scommessa sarà piazzata automaticamente se la quota netta totale è variata non più del 20%. Esempi: se la quota originale è 1.15, la variazione accettata è compresa tra 1.12 e 1.18; con quota 2.00, variazione accettata 1.80-2.20; con quota 5.00, variazione accettata 4.20-5.80";
                }
                else if (quotaSmart == (int)Enumeration.QuotaSmart.Si)
                {
                    optQuotaSmartSi.IsChecked = true;
                    descrizione = "Scelta consigliata: la scommessa sarà piazzata automaticamente con la quota aggiornata. E' l'opzione che garantisce la migliore esperienza di gioco";
                }

                lblDescrizioneQuotaSmart.Text = descrizione;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Chooses between the multiple and system calculation for the current cart and enables the
        /// matching labels. It starts from NavigatorService.TipoCalcolo, and each rule below can
        /// only override it. SetTipoCalcolo applies the result.
        /// </summary>
        public void BindViewTipoCalcoloCarrello()
        {
            try
            {
                var scommessas = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);
                var tipoCalcolo = NavigatorService.TipoCalcolo;
                var tipoCarrello = NavigatorService.TipoCarrello;

                var existMultiEvento = false;

                // IppicaSC carts use their own multi-event check; every other cart type uses the
                // NavigatorService one.
                if (tipoCarrello == Tipo.Carrello.IppicaSC)
                {
                    existMultiEvento = IppicaSCService.ExistMultiEventoIppicaSC(scommessas);
                }
                else
                {
                    existMultiEvento = NavigatorService.ExistMultiEvento(scommessas);
                }

                // A multi-event bet forces the system calculation and disables the multiple label.
                // lblSistema is left as it was in this branch.
                if (existMultiEvento)
                {
                    tipoCalcolo = Tipo.Calcolo.Sistema;
                    lblMultiple.IsEnabled = false;
                }
                else if (tipoCarrello == Tipo.Carrello.Reale || tipoCarrello == Tipo.Carrello.Virtuale)
                {
                    var sportEventi = NavigatorService.GetEventi(scommessas);
                    // A null event list makes the lifted comparison false, keeping the current
                    // calculation. For example, a Reale cart with one bet on one event gets Count
                    // 1 and is switched to Multipla, with both labels enabled.
                    if (sportEventi?.Count < 2)
                    {
                        tipoCalcolo = Tipo.Calcolo.Multipla;
                    }
                    lblMultiple.IsEnabled = true;
                    lblSistema.IsEnabled = true;
                }
                else if (tipoCarrello == Tipo.Carrello.IppicaQF || tipoCarrello == Tipo.Carrello.IppicaSC)
                {
                    // Horse-racing carts of types QF and SC count their events with the ippica
                    // helper. IppicaTOT and IppicaNAZ carts without multi-event bets match no
                    // branch, so their labels keep their earlier state.
                    var ippicaEventi = NavigatorService.GetEventiIppica(scommessas);
                    if (ippicaEventi?.Count < 2)
                    {
                        tipoCalcolo = Tipo.Calcolo.Multipla;
                    }
                    lblMultiple.IsEnabled = true;
                    lblSistema.IsEnabled = true;
                }

                //Controllo di validazione di sistema per le quote virtuali
                if (tipoCarrello == Tipo.Carrello.Virtuale && tipoCalcolo == Tipo.Calcolo.Sistema)
                {
                    // For virtual carts, a system choice survives only if
                    // ValidationCarrelloVirtuale accepts the bets; otherwise it falls back to
                    // Multipla. This check also runs after the multi-event branch has forced
                    // Sistema.
                    var enableCarrelloSistema = NavigatorService.ValidationCarrelloVirtuale(tipoCarrello, scommessas);

                    if (!enableCarrelloSistema)
                    {
                        tipoCalcolo = Tipo.Calcolo.Multipla;
                    }
                }

                //Settiamo il calcolo selezionato
                SetTipoCalcolo(tipoCalcolo, tipoCarrello);

                // The enabled states are stored after SetTipoCalcolo, so other code reading
                // NavigatorService sees the same availability the labels show.
                NavigatorService.TipoCalcoloMultiplaEnabled = lblMultiple.IsEnabled;
                NavigatorService.TipoCalcoloSistemaEnabled = lblSistema.IsEnabled;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
        /// <summary>
        /// Collects the bet types of every bet marked Fissa that have at least one event. It
        /// returns an empty list when no bet is fixed, and null for a null or empty input or on an
        /// exception.
        /// </summary>
        private IList<TipoScommessaModel> GetTipiScommessaFissa(IList<ScommessaGroupModel> scommessas)
        {
            try
            {
                if (scommessas != null && scommessas.Count >= 1)
                {
                    var tipiScommessa = new List<TipoScommessaModel>();

                    foreach (var scommessa in scommessas)
                    {
                        if (scommessa.Fissa)
                        {
                            var tiposScommessa = scommessa.TipoScommessas;

                            if (tiposScommessa != null && tiposScommessa.Count >= 1)
                            {
                                foreach (var tipoScommessa in tiposScommessa)
                                {
                                    if (tipoScommessa.Eventos?.Count >= 1)
                                    {
                                        tipiScommessa.Add(tipoScommessa);
                                    }
                                }
                            }
                        }
                    }
                    return tipiScommessa;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        #region Bind View Sistema

        public void UpdateViewSistema()
        {
        }

        /// <summary>
        /// Counts the combinations of a horse-racing system. It groups the horse numbers of the
        /// non-excluded events by map 1 to 5 and hands them, with the system code, to
        /// MapsCombinationService. It returns 0 when nothing is left or on an exception.
        /// </summary>
        public int BuildSistemiIppica(IList<ScommessaGroupModel> scommessas)
        {
            try
            {
                var eventiIppica = NavigatorService.GetEventiIppica(scommessas);
                // Excluded runners are dropped before anything else, so they neither supply the
                // system code nor fill a map. A null list from GetEventiIppica makes Where throw,
                // which ends in the catch with a result of 0.
                eventiIppica = eventiIppica.Where(x => !x.Esclusa).ToList();

                if (eventiIppica != null && eventiIppica.Count >= 1)
                {
                    // Only the first remaining event's SiglaSistema is passed on.
                    var sistema = eventiIppica?.FirstOrDefault()?.SiglaSistema;
                    var mappe = eventiIppica?.Select(q => q.Mappa)?.Distinct()?.ToList();

                    if (mappe?.Count >= 1)
                    {
                        var mapsCombinationService = new MapsCombinationService();

                        int[] rete1 = null;
                        int[] rete2 = null;
                        int[] rete3 = null;
                        int[] rete4 = null;
                        int[] rete5 = null;

                        foreach (var mappa in mappe)
                        {
                            // For example, events on map 1 with horses 3 and 5 and one on map 2
                            // with horse 7 give rete1 = [3,5] and rete2 = [7], and leave the other
                            // maps null.
                            var cavalli = eventiIppica?.Where(q => q.Mappa == mappa)?.Select(q => q.NumeroCavallo)?.ToArray();

                            // Map values outside 1 to 5 have no case, so their horses are left out
                            // of the count.
                            switch (mappa)
                            {
                                case 1:
                                    rete1 = cavalli;
                                    break;

                                case 2:
                                    rete2 = cavalli;
                                    break;

                                case 3:
                                    rete3 = cavalli;
                                    break;

                                case 4:
                                    rete4 = cavalli;
                                    break;

                                case 5:
                                    rete5 = cavalli;
                                    break;
                            }
                        }

                        return mapsCombinationService.GetCombinazioni(sistema, rete1, rete2, rete3, rete4, rete5);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return 0;
        }

        internal bool IsVisibleSoftKeyboard()
        {
            try
            {
                // Reports whether the on-screen keypad panel is showing; an exception yields
                // false.
                return panelSoftKeyboard.IsVisible;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// Turns position lists into combination models. Positions are 1-based, so [1,3] over
        /// events A, B, C gives [A, C]. A position of 0 or above the event count throws, the catch
        /// discards everything, and the result is null. Null is also returned when either input is
        /// null or empty.
        /// </summary>
        internal IList<CombinazioneModel> GetCombinazioni(List<List<int>> combinazioniPosizionali, IList<EventoModel> eventos)
        {
            try
            {
                if (combinazioniPosizionali?.Count >= 1 && eventos != null && eventos.Count >= 1)
                {
                    var combinazioni = new List<CombinazioneModel>();
                    CombinazioneModel combinazione;

                    foreach (var combinazionePosizionale in combinazioniPosizionali)
                    {
                        var eventiCombinazione = new List<EventoModel>();
                        foreach (var pos in combinazionePosizionale)
                        {
                            var evento = eventos[pos - 1];
                            eventiCombinazione.Add(evento);
                        }

                        combinazione = new CombinazioneModel
                        {
                            Eventi = eventiCombinazione
                        };
                        combinazioni.Add(combinazione);
                    }
                    return combinazioni;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Returns the allowed system combinations as 1-based event positions, grouped by size. It
        /// builds every subset of sizes 1..n and drops the subsets that pair two events of one
        /// multi-event bet. It keeps only subsets touching every fixed bet. A size group that ends
        /// up empty or larger than the cart's maximum is removed whole.
        /// </summary>
        internal List<List<List<int>>> GetSistemiPosizionali(IList<ScommessaGroupModel> scommessas, IList<EventoModel> eventos)
        {
            try
            {
                if (scommessas != null && scommessas.Count >= 1 &&
                    eventos != null && eventos.Count >= 1)
                {
                    // The limit comes from NavigatorService for the current cart type and applies
                    // to each size group separately, not to the total.
                    var numeroCombinazioneMax = NavigatorService.GetNumeroCombinazioniMax(NavigatorService.TipoCarrello);
                    var numeroEventi = eventos?.Count ?? 0;

                    //Preleviamo le scommesse fisse
                    var fisse = GetFissePosizionali(scommessas);
                    //Preleviamo le scommesse multievento
                    var multiEvento = GetMultiEventiPosizionali(scommessas);

                    var eventiSistema = new List<int>();
                    for (var i = 1; i <= numeroEventi; i++)
                    {
                        eventiSistema.Add(i);
                    }

                    var combinazioniSpecifiche = new List<List<List<int>>>();
                    // Entry k-1 holds all C(n,k) ascending subsets of size k, 2^n - 1 subsets in
                    // total. For n = 3: [1],[2],[3]; [1,2],[1,3],[2,3]; [1,2,3].
                    for (var i = 1; i <= numeroEventi; i++)
                    {
                        var combinazioni = GetKCombinazioni(eventiSistema, i);
                        combinazioniSpecifiche.Add(combinazioni);
                    }

                    var combinazioniSpecifiche2 = new List<List<List<int>>>();
                    foreach (var combinazioneSingola in combinazioniSpecifiche)
                    {
                        // A subset is kept if there are no multi-event bets, if it is a single, or
                        // if it shares at most one position with every multi-event group. With
                        // multiEvento [[1,2]] and n = 3, size 2 keeps [1,3] and [2,3], and size 3
                        // loses [1,2,3] and becomes empty.
                        var combinazioniEliminate = combinazioneSingola.Where(q => multiEvento.Count == 0 ||
                                                                                   q.Count == 1 ||
                                                                                   (multiEvento.Count >= 1 &&
                                                                                   !multiEvento.Any(r => r.Intersect(q).Count() >= 2))).ToList();

                        // Empty size groups are not added, so from here on a group's index no
                        // longer has to equal its size minus one.
                        if (combinazioniEliminate.Count >= 1)
                        {
                            combinazioniSpecifiche2.Add(combinazioniEliminate);
                        }
                    }

                    var combinazioniSpecifiche3 = new List<List<List<int>>>();
                    foreach (var combinazioneSingola in combinazioniSpecifiche2)
                    {
                        // Every fixed group must have at least one of its positions in the subset.
                        // Continuing the example with fisse [[3]], only [3], [1,3] and [2,3]
                        // remain.
                        var combinazioniEliminate = combinazioneSingola.Where(q => fisse.Count == 0 ||
                                                                                   (fisse.Count >= 1 &&
                                                                                   fisse.All(r => r.Any(z => q.Contains(z))))).ToList();

                        // A group over the limit is dropped entirely, not cut down to the limit.
                        if (combinazioniEliminate.Count <= numeroCombinazioneMax && combinazioniEliminate.Count >= 1)
                        {
                            combinazioniSpecifiche3.Add(combinazioniEliminate);
                        }
                    }

                    return combinazioniSpecifiche3;
                }

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Binomial coefficient n! / (k! (n-k)!) computed from full factorials. For 5 and 2, 120 /
        /// (2 * 6) = 10. Since 21! does not fit in a long, results only hold for numeroEventi up to
        /// 20.
        /// </summary>
        private long GetNumeroCombinazioni(int numeroEventi, int numeroCombinazione)
        {
            try
            {
                var fNumeroEventi = GetFattoriale(numeroEventi);
                var fNumeroCombinazione = GetFattoriale(numeroCombinazione);
                var fResult = GetFattoriale(numeroEventi - numeroCombinazione);

                //M= Numero Eventi
                //C= Numero Eventi da Combinare

                // = M! / (C! * (M-C)!)

                return fNumeroEventi / (fNumeroCombinazione * fResult);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return 0;
        }

        /// <summary>
        /// Recursive factorial; any value of 1 or less, negatives included, gives 1, so 4 yields 4
        /// * 3 * 2 * 1 = 24. The trailing 0 is reached only after an exception.
        /// </summary>
        private long GetFattoriale(long numero)
        {
            try
            {
                if (numero <= 1)
                {
                    return 1;
                }
                else if (numero > 1)
                {
                    return numero * GetFattoriale(numero - 1);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return 0;
        }

        /// <summary>
        /// Lists, for each fixed bet, the positions of its events. Non-fixed bets only advance the
        /// counter by their event count. Bets A (2 events, not fixed) and B (1 event, fixed) give
        /// [[3]].
        /// </summary>
        private List<List<int>> GetFissePosizionali(IList<ScommessaGroupModel> scommessas)
        {
            try
            {
                if (scommessas != null && scommessas.Count >= 1)
                {
                    var posizioneEvento = 1;
                    var fissePosizionali = new List<List<int>>();

                    foreach (var scommessa in scommessas)
                    {
                        //Retrieve All Events
                        var eventiScommessa = NavigatorService.GetEventi(scommessa);
                        // A bet whose event list is null counts as having no events; if it is
                        // fixed, it adds an empty list.
                        var numeroEventi = eventiScommessa?.Count ?? 0;

                        if (scommessa.Fissa)
                        {
                            var posizioniFisseEventi = new List<int>();

                            for (var i = 1; i <= numeroEventi; i++)
                            {
                                posizioniFisseEventi.Add(posizioneEvento);
                                posizioneEvento += 1;
                            }

                            fissePosizionali.Add(posizioniFisseEventi);
                        }
                        else
                        {
                            posizioneEvento += numeroEventi;
                        }
                    }
                    return fissePosizionali;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Lists the positions of each bet with more than one event; every other bet advances the
        /// counter by one. Bets with 2, 1 and 3 events give [[1,2],[4,5,6]].
        /// </summary>
        private List<List<int>> GetMultiEventiPosizionali(IList<ScommessaGroupModel> scommessas)
        {
            try
            {
                if (scommessas != null && scommessas.Count >= 1)
                {
                    int posizioneEvento = 1;
                    var multiEventoPosizionali = new List<List<int>>();

                    foreach (var scommessa in scommessas)
                    {
                        var eventiScommessa = NavigatorService.GetEventi(scommessa);
                        var multiEventoPosizionale = new List<int>();

                        var numeroEventi = eventiScommessa?.Count ?? 0;

                        if (numeroEventi > 1)
                        {
                            for (var i = 1; i <= numeroEventi; i++)
                            {
                                multiEventoPosizionale.Add(posizioneEvento);
                                posizioneEvento += 1;
                            }

                            multiEventoPosizionali.Add(multiEventoPosizionale);
                        }
                        else
                        {
                            posizioneEvento += 1;
                        }
                    }

                    return multiEventoPosizionali;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Builds all combinations of the given size recursively. Each combination of length-1 is
        /// extended by every element comparing greater than its last one, so each result is
        /// strictly ascending and equal elements never pair up. For [1,2,3] and length 2: [1,2],
        /// [1,3], [2,3]. The recursion stops only at 1, so length must be at least 1.
        /// </summary>
        public List<List<T>> GetKCombinazioni<T>(List<T> eventi, int length) where T : IComparable
        {
            try
            {
                if (length == 1)
                {
                    return eventi.Select(t => new List<T> { t }).ToList();
                }

                return GetKCombinazioni(eventi, length - 1)
                         .SelectMany(t => eventi.Where(o => o.CompareTo(t.Last()) > 0),
                                     (t1, t2) => t1.Concat(new List<T> { t2 }).ToList())
                         .ToList();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Keeps the combinations that contain, for every fixed bet type, at least one of that
        /// type's events. With no fixed types, all are kept. Null is returned for a null or empty
        /// input.
        /// </summary>
        private IList<CombinazioneModel> GetReducedCombinationsFissa(IList<CombinazioneModel> combinazioni, IList<ScommessaGroupModel> scommessas)
        {
            try
            {
                if (combinazioni != null && combinazioni.Count >= 1 &&
                    scommessas != null && scommessas.Count >= 1)
                {
                    var tipiScommessa = GetTipiScommessaFissa(scommessas);
                    var combinazioniEliminate = new List<CombinazioneModel>();

                    foreach (var combinazione in combinazioni)
                    {
                        var isOk = true;
                        foreach (var tipoScommessa in tipiScommessa)
                        {
                            var isTipoScommessaOk = false;
                            foreach (var eventoFissa in tipoScommessa.Eventos)
                            {
                                // Events are matched by Id, not by reference. For a fixed type
                                // with events X and Y, [X,Z] passes and [Z,W] is dropped.
                                var count = combinazione.Eventi?.Count(x => x.Id == eventoFissa.Id) ?? 0;

                                if (count >= 1)
                                {
                                    isTipoScommessaOk = true;
                                }
                            }
                            if (!isTipoScommessaOk)
                            {
                                isOk = false;
                            }
                        }
                        if (isOk)
                        {
                            combinazioniEliminate.Add(combinazione);
                        }

                    }
                    return combinazioniEliminate;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Gets the combinations of size numero from the event-list overload of GetCombinazioni,
        /// reduces them with GetReducedCombinations and wraps each in a CombinazioneModel. No
        /// combinations yields an empty list; invalid input yields null.
        /// </summary>
        private IList<CombinazioneModel> BuildCombinazioni(IList<EventoModel> eventos, int numero)
        {
            try
            {
                if (eventos != null && eventos.Count >= 1 && numero >= 1)
                {
                    var numeroEventi = eventos.Count;
                    var combinazioni = new List<CombinazioneModel>();

                    var listOfIEnumerable = GetCombinazioni(eventos, numero)?.ToList();
                    if (listOfIEnumerable?.Count >= 1)
                    {
                        var combinazioniRidotte = GetReducedCombinations(listOfIEnumerable);

                        foreach (var combinazione in combinazioniRidotte)
                        {
                            var combinazioneModel = new CombinazioneModel
                            {
                                Eventi = combinazione?.ToList()
                            };
                            combinazioni.Add(combinazioneModel);
                        }
                    }

                    return combinazioni;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Filters combinations in order. Each one is checked by Exist against those already kept
        /// and must have no repeated event Id. Kept entries are stored as new lists made by ToList.
        /// </summary>
        private List<IEnumerable<EventoModel>> GetReducedCombinations(List<IEnumerable<EventoModel>> combinations)
        {
            try
            {
                var reducedCombinations = new List<IEnumerable<EventoModel>>();

                foreach (var combination in combinations)
                {
                    var exist = Exist(combination, reducedCombinations);
                    var unique = IsUnique(combination);

                    if (!exist & unique)
                    {
                        reducedCombinations.Add(combination?.ToList());
                    }
                }

                return reducedCombinations;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// True when no two events share an Id; a null combination gives false. For events with Ids
        /// 1, 2, 1, the distinct count is 2 against a length of 3, so the result is false.
        /// </summary>
        private bool IsUnique(IEnumerable<EventoModel> combination)
        {
            try
            {
                if (combination != null)
                {
                    var count = combination?.Select(x => x.Id)?.Distinct()?.Count();
                    var length = combination.Count();
                    return count == length;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }
        #endregion
    }
}
