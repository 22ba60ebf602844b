/*
 * Holds app-wide navigation and UI state as static members, plus helpers for the open-ticket
 * panels, the bet type list view, slip compatibility, slip regrouping, the iOS store review prompt
 * and string-keyed navigation actions. The compatibility checks all start the same way: they keep
 * the slip entries whose match has the same programme, discipline and number as the given one,
 * gather those entries' events, and test the candidate against them with
 * IsEventoNonLegabileConEventiAvvenimento or the older inline rules. PreparingBindViewMultipla and
 * PreparingBindViewSistema rewrite the slip's groups through GetScommessas and SetScommessas for
 * the current TipoCarrello. ShowStoreReview and RequestStoreReview share a stored date that limits
 * how often the review request runs.
 */
using Plugin.StoreReview;
using SharedLayer.BusinessLogic;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using SharedLayer.Models.CaptainUp;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using App.Interfaces;
using App.Models;
using App.ViewModels;
using App.Views;
using System.Collections.ObjectModel;
using System.Collections;
using Syncfusion.SfNumericUpDown.XForms;
using App.Views.Carrello;
using Newtonsoft.Json;
using Microsoft.AspNetCore.SignalR.Client;
using App.Views.TipoScommessa;
using Syncfusion.XForms.Buttons;
using App.Views.Filtro;

namespace App.Services
{
    public partial class NavigatorService
    {
        public static bool FirstShowingMessage { get; set; } = true;

        public class BreadcrumbModel
        {
            public string Name { get; set; }
            public ContentView View { get; set; }
        }

        public static class NavigationState
        {
            public static bool ComingFromStreamingPage { get; set; }
        }

        private static bool StartupWebView = false;

        public static bool NORLEREXRunnerSelection { get; set; } = false;

        public static bool TopTeamIsToggled {  get; set; } = false;
        public static int TopTeamSportId { get; set; } = 0;
        public static int TopTeamManifId { get; set; } = 0;
        public static int TimeoutBetreferral { get; set; } = 15;

        public static int TimeBetreferral { get; set; } = 0;

        public static bool TimerBetreferral { get; set; } = false;

        /// <summary>
        /// Nullable, so besides true and false it can hold a third state; it starts as null.
        /// </summary>
        private static bool? isReferred = null;

        public static CaptainUpModel UserCaptainUpModel { get; set; } = null;

        public static SportModel GlobalSportSelected { get; set; } = null;

        public static bool FromNewConto { get; set; } = false;

        /// <summary>
        /// Starts with an instance, so readers do not meet a null value before anything assigns it.
        /// </summary>
        public static CarrelloState CarrelloBottomSheetHidden { get; set; } = new CarrelloState();

        private static string myIpAddress = "N/A";

        private static bool openingCasinoGioco = false;
        private static bool isAlertDisplayed = false;

        /// <summary>
        /// A public field rather than a property, so callers can change it directly.
        /// </summary>
        public static int ProcessWaitings = 0;

        public static ObservableCollection<MovimentoItemModel> TicketsLive { get; set; } = null;

        #region 2023-09 GESTIONE PUSH TICKETS

        /// <summary>
        /// Stops every cashout task before clearing the ticket list, so no task can write into a
        /// list that is being emptied. Each section is hidden before its panels are refreshed;
        /// at logout (TicketsLive gone) the refresh also hides the headers and their counters.
        /// </summary>
        public static void ResetMovimentoDettaglioOpenTickets()
        {
            try
            {
                TaskManagerCashoutService.StopAllTasks();
                // Reads the view once, so the null check and every later step use the same
                // instance.
                var view = ViewDettaglioAvvenimento;
                if (view != null)
                {
                    view.Movimenti.Clear();
                    view.TicketLiveSectionVisible = false;
                    view.UpdateFilteredMovimenti();
                    view.TicketPrematchSectionVisible = false;
                    view.UpdateFilteredPrematchMovimenti();
                }
            }
            catch (Exception ex)
            {

                App.ManageException(ex);
            }
        }

        public static void CheckTicketsLiveEnabled()
        {
            try
            {
                // Turns the flag on in TicketLiveManagerService on every call; nothing is read or
                // tested first.
                TicketLiveManagerService.TicketsOpenLiveEnabled = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion 2023-09 GESTIONE PUSH TICKETS
        #region LEGABILITÀ 2024-11
        /// <summary>
        /// Configures the shared TipoScommessaLista view and shows it. Filters are applied before
        /// the list is loaded, and the view is made visible only after both succeed. There is no
        /// null check on the view here, so a missing view ends in the catch and stays hidden.
        /// </summary>
        public static void ShowTipoScommessaListaView(GruppoTipoScommessaModel gruppoTipoScommessaModel, FiltroTipoScommessaView filtri, IList<TipoScommessaModel> tipiScommesse, TipoScommessaModel tipoScommessaSelected, bool ignoreSelectionChanged = true)
        {
            try
            {
                var view = TipoScommessaLista;
                // The flag is set before SetListaScommesse runs, so the view already holds the
                // caller's choice while the list and the selected bet type are loaded.
                view.ignoreSelectionChanged = ignoreSelectionChanged;
                view.SetFiltriListaScommesse(filtri);
                view.SetListaScommesse(gruppoTipoScommessaModel, tipiScommesse, tipoScommessaSelected);
                view.IsVisible = true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static void HideTipoScommessaListaView()
        {
            try
            {
                var view = TipoScommessaLista;
                if (view != null)
                {
                    view.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Returns false when the check throws, for example when TipoScommessaLista is null, after
        /// reporting the exception.
        /// </summary>
        public static bool IsTipoScommessaListaVisible()
        {
            try
            {
                return TipoScommessaLista.IsVisible;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }


        /// <summary>
        /// Joins the parts of a slip description with single spaces, leaving out the ones that do
        /// not apply. For example, anagrafica "Team", description "1X2", extraInfo 2.5 formatted
        /// "2.5" and handicap false give "Team 1X2 2.5". The same inputs with anagrafica null,
        /// empty or "0" give "1X2 2.5".
        /// </summary>
        public static string GetDescTipoScommessaCarrello(string anagrafica, string descrizioneTipoScommessa, decimal extraInfo, string extraInfoFormatted, bool handicap, string extraHandicap)
        {
            try
            {
                // A null anagrafica makes the null-conditional comparison false, so it is dropped
                // like an empty one. A zero extraInfo drops the formatted text even when that text
                // is present.
                return (anagrafica?.Length >= 1 && anagrafica != "0" ? anagrafica + " " : "") +
                     descrizioneTipoScommessa +
                     (extraInfo != 0 ? " " + extraInfoFormatted : "") +
                     (handicap ? " " + extraHandicap : "");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Older rule set that the shown methods do not call. It returns true when the event is
        /// virtual or shares the match with a multiple bet, and true when the event has no
        /// compatibility groups. It also returns true when no group is shared by every slip event.
        /// With the feature flag off, it reduces to Virtual or Multipla == 1, as in
        /// IsEventoNonLegabile.
        /// </summary>
        public static bool IsEventoNonLegabileLEGACY(AvvenimentoModel avvenimento, EventoItemModel evento)
        {
            if (!ParameterService.Legabilita30Enabled)
            {
                return evento.Virtual || (evento.Multipla == 1 && !evento.Virtual);
            }

            if (Scommessas == null || Scommessas.Count == 0)
            {
                return false;
            }

            if (evento.Virtual)
            {
                return true;
            }

            var scomesseStessoEvento = Scommessas.Where(s => s.Avvenimento?.CodiceProgramma == avvenimento.CodiceProgramma
                                                             && s.Avvenimento?.CodiceDisciplina == avvenimento.CodiceDisciplina
                                                             && s.Avvenimento?.NumeroAvvenimento == avvenimento.NumeroAvvenimento).ToList();

            //se evento non sta nel carrello
            if (scomesseStessoEvento == null || !scomesseStessoEvento.Any())
            {
                return false;
            }

            //se c'è un multipla nel carrello è sempre compatibile
            if (evento.Multipla == 1)
            {
                return true;
            }
            // Looks at the bet types' Multipla flag, whereas the newer method looks at the events
            // gathered from Items.
            if (scomesseStessoEvento.Any(x => x.TipoScommessas.Any(x => x.Multipla == 1)))
            {
                return true;
            }

            var eventiCarrello = new List<EventoModel>();
            foreach (var scommessa in scomesseStessoEvento)
            {
                if (scommessa.Items != null)
                {
                    eventiCarrello.AddRange(scommessa.Items.Select(x => x.Model));
                }
            }

            if (evento.GruppiLegabilita == null || evento.GruppiLegabilita.Count == 0)
            {
                return true;
            }

            //loop su xGruppi appartengono a evento e appartengono anche a eventozCarrello
            foreach (var gruppo in evento.GruppiLegabilita)
            {
                // Only the first candidate group held by every slip event is evaluated, and its
                // outcome is returned at once. Later groups are never tried, even if they would
                // give a different answer.
                if (eventiCarrello.All(e => e.GruppiLegabilita != null && e.GruppiLegabilita.Contains(gruppo)))
                {
                    // With FlagListaReale set, the match is decided by anagrafica: an empty one
                    // fails, and an equal one on any slip event passes. Otherwise, sharing the bet
                    // type code with any slip event is enough.
                    if (evento.FlagListaReale == 1) //x prendere in considerazione anagrafica
                    {
                        if (evento.Anagrafica == null || evento.Anagrafica == "")
                        {
                            return false;
                        }
                        if (eventiCarrello.Any(x => x.Anagrafica == evento.Anagrafica))
                        {
                            return true;
                        }
                    }
                    else if (eventiCarrello.Any(x => evento.CodiceTipoScommessa == x.CodiceTipoScommessa)) // x non prendere in considerazione anagrafica
                    {
                        return true;
                    }

                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when the event shares a compatibility group with every event in
        /// eventiCarrello and is not an exact duplicate of one of them. It returns false for
        /// virtual events and for events without groups. Example: slip events with groups {3,5} and
        /// {5}, and a candidate with groups {1,5} and a different bet type code. Group 1 is
        /// skipped, group 5 is in both, and the result is true.
        /// </summary>
        private static bool IsEventoNonLegabileConEventiAvvenimento(EventoModel evento, List<EventoModel> eventiCarrello)
        {
            //se evento è virtuale è sempre compatibile ed è gestito a monte 
            if (evento.Virtual)
            {
                return false;
            }
            //if compatibili to iterate
            if (evento.GruppiLegabilita == null || evento.GruppiLegabilita.Count == 0)
            {
                return false;
            }
            // Groups are tried in list order. The first one present in every slip event decides
            // the result, and groups not shared by all slip events are skipped.
            foreach (var gruppo in evento.GruppiLegabilita)
            {
                //if all events in carrelli compatibiles
                if (eventiCarrello.All(e => e.GruppiLegabilita != null && e.GruppiLegabilita.Contains(gruppo)))
                {
                    //if I have evento uguale compatibile
                    if (eventiCarrello.Any(x => x.CodiceTipoScommessa == evento.CodiceTipoScommessa && x.NumeroAvvenimento == evento.NumeroAvvenimento && x.Anagrafica == evento.Anagrafica))
                    {
                        return false;
                    }
                    // Same bet type code and event number but a different anagrafica: the event's
                    // own IsInfoAggLegabilita flag decides.
                    if (eventiCarrello.Any(x => x.CodiceTipoScommessa == evento.CodiceTipoScommessa && x.NumeroAvvenimento == evento.NumeroAvvenimento))
                    {
                        //if I have stesso evento con partner è compatibile 
                        return evento.IsInfoAggLegabilita;
                    }
                    //in questo caso evento è un partner di tutti gli eventi degli scommesse nel carrello
                    return true;
                }

                //se non lo è continuo a iterare su prossimo gruppo
            }
            return false;
        }
        /// <summary>
        /// Returns true when the candidate may not be added next to the slip's bets on the same
        /// match, and false when it may. With the feature flag off, only virtual or Multipla == 1
        /// events are blocked. Under system calculation, on an empty slip, or when the match is not
        /// in the slip, nothing is blocked. A virtual or multiple candidate, or any multiple event
        /// already there for that match, is blocked. Otherwise the result is the negation of the
        /// group test.
        /// </summary>
        public static bool IsEventoNonLegabile(AvvenimentoModel avvenimento, EventoItemModel eventoItem)
        {
            if (!ParameterService.Legabilita30Enabled) {
                return eventoItem.Virtual || (eventoItem.Multipla == 1 && !eventoItem.Virtual);
            }

            // This test comes before the slip is read, so under system calculation the slip
            // contents never affect the answer.
            if(TipoCalcolo == SharedLayer.BusinessLogic.Enumeration.Tipo.Calcolo.Sistema)
            {
                return false;
            }

            // As in the older version, a null or empty slip is never blocked.
            if (Scommessas == null || Scommessas.Count == 0)
            {
                return false;
            }

            //if evento è virtuale è sempre compatibile ed è gestito a monte 
            if (eventoItem.Virtual)
            {
                return true;
            }

            // Matches compare programme, discipline and number; a slip entry without Avvenimento
            // never matches, because of the null-conditional accesses.
            var scomesseStessoEvento = Scommessas.Where(s => s.Avvenimento?.CodiceProgramma == avvenimento.CodiceProgramma
                                                             && s.Avvenimento?.CodiceDisciplina == avvenimento.CodiceDisciplina
                                                             && s.Avvenimento?.NumeroAvvenimento == avvenimento.NumeroAvvenimento).ToList();

            //if evento non sta nel carrello
            if (scomesseStessoEvento == null || scomesseStessoEvento.Count == 0)
            {
                return false;
            }

            //if c'è un multipla nel carrello è sempre compatibile
            if (eventoItem.Multipla == 1)
            {
                return true;
            }


            // Events come from each entry's Items models; entries whose Items is null add nothing.
            var eventiCarrello = new List<EventoModel>();
            foreach (var scommessa in scomesseStessoEvento)
            {
                if (scommessa.Items != null)
                {
                    eventiCarrello.AddRange(scommessa.Items.Select(x => x.Model));
                }
            }

            //if c'è un multipla nel carrello è sempre compatibile
            if (eventiCarrello.Any(e => e.Multipla == 1))
            {
                return true;
            }

            return !IsEventoNonLegabileConEventiAvvenimento(eventoItem, eventiCarrello);
        }

        /// <summary>
        /// Returns true as soon as one slip event for this match fails the group test against all
        /// the other events of that match. Unlike IsEventoNonLegabile, it reads the events from the
        /// bet types' Eventos, and it checks neither the feature flag nor the calculation type.
        /// </summary>
        public static bool HasCarrelloEventiNonLegabili(AvvenimentoModel avvenimento)
        {
            var scomesseStessoEvento = Scommessas?.Where(s => s.Avvenimento?.CodiceProgramma == avvenimento.CodiceProgramma
                                                             && s.Avvenimento?.CodiceDisciplina == avvenimento.CodiceDisciplina
                                                             && s.Avvenimento?.NumeroAvvenimento == avvenimento.NumeroAvvenimento).ToList();

            //if evento non sta nel carrello
            if (scomesseStessoEvento == null || scomesseStessoEvento.Count == 0)
            {
                return false;
            }

            var eventiCarrello = new List<EventoModel>();
            foreach (var scommessa in scomesseStessoEvento)
            {
                if (scommessa != null)
                {
                    eventiCarrello.AddRange(scommessa.TipoScommessas?.SelectMany(x => x.Eventos));
                }
            }

            foreach (var evento in eventiCarrello)
            {
                // Events are compared by Id, so two entries with the same Id exclude each other.
                // An event that is alone for its match has nothing to test and is skipped.
                var newEventi = eventiCarrello.Where(e => e.Id != evento.Id).ToList();

                if (newEventi.Count == 0)
                {
                    continue;
                }

                // A virtual or groupless event makes the test false, so such an event among others
                // for the same match makes the result true.
                if (!IsEventoNonLegabileConEventiAvvenimento(evento, newEventi))
                {
                    return true;
                }
            }


            return false;
        }

        /// <summary>
        /// Splits every slip group into one group per bet type, each reusing the original group's
        /// match, items, race and horse bet types, as well as its Manifestazione and Sport.
        /// Example: one group with bet types A and B becomes two groups holding [A] and [B]. It
        /// runs only with the feature flag on and the Scommesse slip type, and replaces the slip
        /// through SetScommessas.
        /// </summary>
        public static void PreparingBindViewMultipla()
        {
            if (!ParameterService.Legabilita30Enabled)
            {
                return;
            }

            if(TipoCarrello != SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.Scommesse)
            {
                return;
            }

            Console.WriteLine("PreparingBindViewMultipla ==> " + GetScommessas(TipoCarrello).Count);
            var scomesse = new List<ScommessaGroupModel>();
            foreach (var scommessa in GetScommessas(TipoCarrello))
            {
                foreach (var tipoScommessa in scommessa.TipoScommessas)
                {
                    scomesse.Add(new ScommessaGroupModel(scommessa.Avvenimento, new List<TipoScommessaModel> { tipoScommessa }, scommessa.Items, scommessa.Corsa, scommessa.TipoScommessaIppicas)
                    {
                        Manifestazione = scommessa.Manifestazione,
                        Sport = scommessa.Sport,
                    });
                }
            }
            SetScommessas(scomesse, TipoCarrello);

            Console.WriteLine("PreparingBindViewMultipla (result) ==> " + GetScommessas(TipoCarrello).Count);
        }
        /// <summary>
        /// Merges the slip groups that share match number and programme into the first group of
        /// each set, appending the bet types of the others to it. Example: three groups for match
        /// 12 and programme 7 with one bet type each become one group with three. The discipline is
        /// not part of the key, unlike the filters used by the compatibility checks.
        /// </summary>
        public static void PreparingBindViewSistema()
        {
            if (!ParameterService.Legabilita30Enabled)
            {
                return;
            }
            if (TipoCarrello != SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.Scommesse)
            {
                return;
            }

            Console.WriteLine("PreparingBindViewSistema ==> " + GetScommessas(TipoCarrello).Count);
            // Reads Avvenimento without a null check, so every group in this slip type is expected
            // to have one.
            var scommesseGrouped = GetScommessas(TipoCarrello).GroupBy(s => string.Format("{0}-{1}", s.Avvenimento.NumeroAvvenimento, s.Avvenimento.CodiceProgramma))
              .ToDictionary(g => g.Key, g => g.ToList());

            var scomesse = new List<ScommessaGroupModel>();

            foreach (var group in scommesseGrouped)
            {
                var scommessaFored = group.Value.Cast<ScommessaGroupModel>().ToList();

                // The first group of each set is changed in place, so its TipoScommessas list
                // grows by the bet types of the groups that follow it.
                var scommessa = scommessaFored[0];

                for (var i = 1; i < scommessaFored.Count; i++)
                {
                    foreach (var tipoScommessa in scommessaFored[i].TipoScommessas)
                    {
                        scommessa.TipoScommessas.Add(tipoScommessa);
                    }
                }
                scomesse.Add(scommessa);
            }

            SetScommessas(scomesse, TipoCarrello);

            Console.WriteLine("PreparingBindViewSistema (result) ==> " + GetScommessas(TipoCarrello).Count);
        }
        #endregion LEGABILITÀ 2024-11

        /// <summary>
        /// On iOS only, it schedules a review request five seconds later when the parameter allows
        /// it and the current UTC time is past the stored date. When nothing is stored, today's
        /// date is used, so the first request depends only on the parameter and the clock. DateTime
        /// comparison ignores Kind, so a stored local date is measured against UTC ticks.
        /// </summary>
        public static void ShowStoreReview()
        {
            try
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    bool show = ParameterService.StoreReviewAfterSendScommessaVisible;
                    DateTime date = StorageService.GetValue<DateTime?>(ParameterService.StoreReviewPopupDateKey) ?? DateTime.Today;
                    var isAfterDate = DateTime.UtcNow > date;
                    if (show && isAfterDate)
                    {
                        // Returning false from the callback runs the timer once. The request is
                        // then marshalled to the main thread because it drives UI.
                        Device.StartTimer(TimeSpan.FromSeconds(5), () =>
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                RequestStoreReview();
                            });

                            return false; // stop the timer
                        });
                    }
                }

            }
            catch (Exception ex)
            {

                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Requests the review and stores today plus seven days. ShowStoreReview then schedules
        /// nothing until UTC time passes that date. If RequestReview throws, the date is not
        /// written and the next check may try again.
        /// </summary>
        internal static void RequestStoreReview()
        {
            try
            {
                CrossStoreReview.Current.RequestReview(false);

                //залежно від чого обрано => записати дату + 7 і ставити в ну дату дату
                DateTime daysAhead = DateTime.Today.AddDays(7);
                StorageService.SetValue<DateTime?>(ParameterService.StoreReviewPopupDateKey, daysAhead);
            }
            catch (Exception ex)
            {

                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Maps string keys to navigation actions. Lambdas are used where the target needs
        /// arguments or may be absent. For example, "prematch" calls ShowGruppiManifestazioni with
        /// null and false, and "logout" does nothing when MainPage is null. A key that is not
        /// listed is not present in the dictionary.
        /// </summary>
        public static readonly Dictionary<string, Action> FunctionMappings = new Dictionary<string, Action>
        {
            { "versione_app", ShowVersioneApp
            },
            { "chi_siamo", () => ShowChiSiamo()
            },
            { "assistenza", () => ShowAssistenza()
            },
            {"tipzone", ShowVideoLive},
            { "verifica_ticket", ShowVerificaTicket},
            { "ricarica_pay", ShowRicaricaNORLEREXPay},
            {"prenotazioni", ShowPrenotazioni},
            {"prematch", ()=>ShowGruppiManifestazioni(null, false)},
            {"live", ShowLive},
            {"casino", () => ShowCasinoView(null)},
            {"virtual", ShowVirtual},
            {"ippica", ShowIppica},
            {"home", ShowHome},
            {"preferite", ShowManifestazioniPreferite},
            {"tickets", ShowUltimeScommesse},
            {"logout", () => MainPage?.Logout()},
            {"close", () => HideTemplateImageTitleTextActionPage()},
            {"totocalcio", ShowTotocalcio},
            {"adrenalinik", ShowAdrenalinik},
        };

        /// <summary>
        /// Maps a page name to an action that receives the menu item, so the page can be built from
        /// that item's data.
        /// </summary>
        public static readonly Dictionary<string, Action<HamburgerMenuItemModel>> PageCustomMappings = new Dictionary<string, Action<HamburgerMenuItemModel>>
        {
            { "TemplateImageTitleTextActionPage", param => ShowTemplateImageTitleTextActionPage(param)
            }
        };
    }
}
