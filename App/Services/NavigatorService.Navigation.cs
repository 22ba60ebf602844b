/*
 * Handles screen navigation for the app's main area. ShowViewMain pushes a breadcrumb for a view
 * and hands the view to ShowView. The GoBack overloads pop breadcrumbs and redisplay an earlier
 * view without pushing it again. When ShowView swaps the content of a container, it also stops
 * background work that the incoming view does not need (cashout tasks, SignalR engines and
 * keep-alive timers, radio) and sets the screen orientation. The Breadcrumbs list, CurrentView and
 * cached views such as ViewDettaglioPrenotazione are static state shared across the partial class.
 * Most methods catch their exceptions, report them through App.ManageException and return a
 * neutral value such as -1, null or false.
 */
using App.Models;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;
using Plugin.StoreReview;
using SharedLayer;
using SharedLayer.BusinessLogic;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using Syncfusion.XForms.TabView;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace App.Services
{
    public partial class NavigatorService
    {
        /// <summary>
        /// Returns the position of the item in itemsSource that matches dataItem, or -1 when there
        /// is no match, the input is null or empty, or an exception occurs. The index is taken in
        /// the full itemsSource and not in the filtered sequence. For example, with [header,
        /// comboA, comboB] where comboB matches, the result is 2.
        /// </summary>
        private static int GetIndex(DataItemModel dataItem, ObservableCollection<DataItemModel> itemsSource)
        {
            int result;
            try
            {

                if (dataItem != null && itemsSource?.Count >= 1)
                {
                    // The current bet-group tab chooses the matching rule. Outside Marcatori, an
                    // item matches on event number and bet-type code. In Marcatori, it must also
                    // match on Evento1.Anagrafica, because several marker rows share the same
                    // event and bet type.
                    if (TabGruppiTipiScommesse != TipoTabGruppiTipiScommesse.Marcatori)
                    {
                        string[] templateNames = new string[] { "TemplateItemComboCasaOspiti", "TemplateItemComboSelezioneQuota" };

                        // Only rows built from the two combo templates are candidates. If
                        // dataItem.Avvenimento or dataItem.TipoScommessa is null, the predicate
                        // throws for the first candidate row, and the catch turns that into -1.
                        DataItemModel itemFound = itemsSource?.Where(q => templateNames.Contains(q.TemplateName))?.FirstOrDefault(q => q.Avvenimento != null && q.Avvenimento.NumeroAvvenimento == dataItem.Avvenimento.NumeroAvvenimento && q.TipoScommessa != null && q.TipoScommessa.Codice == dataItem.TipoScommessa.Codice);
                        if (itemFound != null)
                        {
                            return itemsSource.IndexOf(itemFound);
                        }
                    }
                    else
                    {
                        string[] templateNames = new string[] { "TemplateItemComboSelezioneQuotaMarcatore" };

                        // Marker rows come from one template only. Evento1 on dataItem is
                        // dereferenced inside the predicate, so a null value ends in the catch and
                        // -1.
                        DataItemModel itemFound = itemsSource?.Where(q => templateNames.Contains(q.TemplateName))?.FirstOrDefault(q => q.Avvenimento != null && q.Avvenimento.NumeroAvvenimento == dataItem.Avvenimento.NumeroAvvenimento &&
                                                                  q.TipoScommessa != null && q.TipoScommessa.Codice == dataItem.TipoScommessa.Codice &&
                                                                  q.Evento1 != null && q.Evento1.Anagrafica == dataItem.Evento1.Anagrafica);
                        if (itemFound != null)
                        {
                            return itemsSource.IndexOf(itemFound);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            // Reached on every path that did not return an index, including the path after an
            // exception has been reported.
            result = -1;
            return result;
        }

        /// <summary>
        /// List-based twin of the ObservableCollection overload above, with the same tab-dependent
        /// matching rules. It also returns -1 on a miss, on null or empty input, or on an
        /// exception.
        /// </summary>
        private static int GetIndex(DataItemModel dataItem, List<DataItemModel> itemsSource)
        {
            int result;
            try
            {

                if (dataItem != null && itemsSource?.Count >= 1)
                {
                    if (TabGruppiTipiScommesse != TipoTabGruppiTipiScommesse.Marcatori)
                    {
                        string[] templateNames = new string[] { "TemplateItemComboCasaOspiti", "TemplateItemComboSelezioneQuota" };

                        DataItemModel itemFound = itemsSource?.Where(q => templateNames.Contains(q.TemplateName))?.FirstOrDefault(q => q.Avvenimento != null && q.Avvenimento.NumeroAvvenimento == dataItem.Avvenimento.NumeroAvvenimento && q.TipoScommessa != null && q.TipoScommessa.Codice == dataItem.TipoScommessa.Codice);
                        if (itemFound != null)
                        {
                            return itemsSource.IndexOf(itemFound);
                        }
                    }
                    else
                    {
                        string[] templateNames = new string[] { "TemplateItemComboSelezioneQuotaMarcatore" };

                        DataItemModel itemFound = itemsSource?.Where(q => templateNames.Contains(q.TemplateName))?.FirstOrDefault(q => q.Avvenimento != null && q.Avvenimento.NumeroAvvenimento == dataItem.Avvenimento.NumeroAvvenimento &&
                                                                  q.TipoScommessa != null && q.TipoScommessa.Codice == dataItem.TipoScommessa.Codice &&
                                                                  q.Evento1 != null && q.Evento1.Anagrafica == dataItem.Evento1.Anagrafica);
                        if (itemFound != null)
                        {
                            return itemsSource.IndexOf(itemFound);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            result = -1;
            return result;
        }

        /// <summary>
        /// Maps a bet state code to its display literal: 1 gives "SOSPESA", 2 gives "APERTA" and 3
        /// gives "CHIUSA". Null or any other code falls through to null, so callers must handle a
        /// missing label.
        /// </summary>
        internal static string GetDescrizioneStatoScommessa(int? codiceStato)
        {
            try
            {
                if (codiceStato.HasValue && codiceStato == 1)
                {
                    return "SOSPESA";
                }
                else if (codiceStato.HasValue && codiceStato == 3)
                {
                    return "CHIUSA";
                }
                else if (codiceStato.HasValue && codiceStato == 2)
                {
                    return "APERTA";
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return null;
        }

        /// <summary>
        /// True only when UserInfo exists and its Authenticated flag is exactly true. A null
        /// UserInfo gives false.
        /// </summary>
        internal static bool Logged()
        {
            try
            {
                return NavigatorService.UserInfo?.Authenticated == true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return false;
        }

        /// <summary>
        /// Replaces the contents of viewContainer with view and applies the side effects tied to a
        /// screen change. Each guard below lists the view types that keep a given piece of state
        /// alive, so adding a new screen that needs that state means adding its type to the
        /// matching guard. If view is null, the container is still emptied, and CurrentView and all
        /// background work are left as they were.
        /// </summary>
        private static void ShowView(StackLayout viewContainer, ContentView view)
        {
            try
            {

                if (viewContainer != null)
                {
                    // Clearing has its own try so that a failure while removing old children is
                    // reported without stopping the new view from being added.
                    try
                    {
                        viewContainer.Children.Clear();
                    }
                    catch (Exception ex)
                    {
                        App.ManageException(ex);
                    }

                    if (view != null)
                    {
                        // FromNewConto survives only while moving among the QR top-up, favourite,
                        // video-live and movement screens. Any other view resets it.
                        if (view.GetType() != typeof(global::App.Views.QRCode.RicaricaNORLEREXPay) &&
                            view.GetType() != typeof(global::App.Views.ManifestazionePreferita.ManifestazionePreferitaView) &&
                            view.GetType() != typeof(global::App.Views.VideoLive.VideoLiveView) &&
                            view.GetType() != typeof(global::App.Views.Movimento.MovimentoView) &&
                            view.GetType() != typeof(global::App.Views.Movimento.MovimentoDettaglioView))
                        {
                            NavigatorService.FromNewConto = false;
                        }

                        // FillAndExpand makes the view take the remaining vertical space of the
                        // StackLayout container.
                        view.VerticalOptions = LayoutOptions.FillAndExpand;
                        viewContainer.Children.Add(view);

                        // Leaving for anything other than the movement-detail screen stops all
                        // cashout tasks. This lets the detail screen keep the tasks started by the
                        // list that opened it.
                        if (view.GetType() != typeof(global::App.Views.Movimento.MovimentoDettaglioView))
                        {
                            TaskManagerCashoutService.StopAllTasks();
                        }

                        // Menu items of the home view are disposed whenever a non-home view is
                        // shown. They are disposed in place and not removed from
                        // HomePageItemModels.
                        if (view.GetType() != typeof(global::App.Views.HomeViewAdvanced))
                        {
                            if (ViewHome != null && ViewHome.HomePageItemModels != null)
                            {
                                foreach (HomePageMenuItemModel item in ViewHome.HomePageItemModels)
                                {
                                    item.Dispose();
                                }
                            }
                        }

                        // Event detail, live and cart views rely on the SignalR connections. Every
                        // other view stops both engines and all four keep-alive timers.
                        if (view.GetType() != typeof(global::App.Views.AvvenimentoDetail.AvvenimentoDetailView) &&
                            view.GetType() != typeof(global::App.Views.LiveView) &&
                            view.GetType() != typeof(global::App.Views.CarrelloView)
                            )
                        {
                            StopSignalREngine();
                            StopSignalRCEngine();
                            StopTimingKeepAliveSignalR();
                            StopTimingKeepAliveSignalRDetail();
                            StopTimingKeepAliveSignalRStreamingPage();
                            StopTimingKeepAliveSignalRCarrello();
                        }

                        // Views outside this exclusion get the cart frameset rebound on the main
                        // page and are forced to portrait.
                        if (view.GetType() != typeof(global::App.Views.VideoLive.VideoLiveView) &&
                            view.GetType() != typeof(global::App.Views.QRCode.RicaricaNORLEREXPay) &&
                            view.GetType() != typeof(global::App.Views.QRCode.VerificaTicketView))
                        {
                            // MainPage may be null early in startup. The null-conditional call
                            // skips the rebind in that case, and portrait is still locked.
                            MainPage?.BindViewCarrelloFrameset();

                            CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Portrait);
                        }
                        else
                        {
                            // This branch is only reached for VideoLiveView, RicaricaNORLEREXPay and
                            // VerificaTicketView, so the VideoLiveView case runs its own rotation
                            // check and the other two fall to the portrait lock at the end.
                            if (view.GetType() == typeof(global::App.Views.AvvenimentoDetail.AvvenimentoDetailView))
                            {
                                (view as global::App.Views.AvvenimentoDetail.AvvenimentoDetailView).CheckStreamingRotation();
                            }
                            else if (view.GetType() == typeof(global::App.Views.CorsaDetail.CorsaDetailView))
                            {
                                (view as global::App.Views.CorsaDetail.CorsaDetailView)?.CheckStreamingRotation();
                            }
                            else if (view.GetType() == typeof(global::App.Views.Video.VideoView))
                            {
                                (view as global::App.Views.Video.VideoView)?.CheckStreamingRotation();
                            }
                            else if (view.GetType() == typeof(global::App.Views.VideoLive.VideoLiveView))
                            {
                                (view as global::App.Views.VideoLive.VideoLiveView)?.CheckStreamingRotation();
                            }
                            else
                            {
                                CrossDeviceOrientation.Current.LockOrientation(DeviceOrientations.Portrait);
                            }
                        }

                        // Radio playback continues only while IppicaView is the displayed view.
                        if (view.GetType() != typeof(global::App.Views.IppicaView))
                        {
                            ViewIppica?.StopRadio();
                        }

                        // CurrentView is updated last, so it changes only after the view has been
                        // added and all side effects have run. This also applies when the
                        // container is the bottom menu one.
                        CurrentView = view;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Opens the booking detail under the "Conto" selection. A single PrenotazioneDettaglioView
        /// instance is cached in ViewDettaglioPrenotazione and reused with each new model.
        /// </summary>
        internal static async void ShowDettaglioPrenotazione(PrenotazioneModel.Prenotazione model)
        {
            try
            {
                // Selection happens before the view is built, so the "Conto" entry is highlighted
                // even if building the view then fails.
                NavigatorService.Select("Conto");
                var view = ViewDettaglioPrenotazione;

                TaskManagerCashoutService.StopAllTasks();

                // First use builds the view with the model and caches it. Later uses assign Model
                // and await BindView so that the cached instance shows the new booking before it
                // is pushed.
                if (view == null)
                {
                    view = new global::App.Views.Prenotazione.PrenotazioneDettaglioView(model);
                    ViewDettaglioPrenotazione = view;
                }
                else
                {
                    view.Model = model;
                    await view.BindView();
                }

                // Pushes a breadcrumb and displays the view. Because the method is async void, a
                // failure here is seen only through App.ManageException.
                NavigatorService.ShowViewMain(view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Builds a new movement-detail view on each call. The view is pushed and shown only once
        /// it raises ViewLoadEnd, so the screen changes after its data has loaded and not at call
        /// time.
        /// </summary>
        internal static async void ShowDettaglioMovimento(MovimentoItemModel model, bool scommessaAperta = false, bool share = false)
        {
            var view = new global::App.Views.Movimento.MovimentoDettaglioView(model, scommessaAperta, share);
            // ShowView keeps cashout tasks and FromNewConto untouched for MovimentoDettaglioView,
            // so the work of the calling screen survives this navigation.
            view.ViewLoadEnd += async (sender, args) =>
            {
                NavigatorService.ShowViewMain(view);
            };
        }

        /// <summary>
        /// Returns the list row for the same event as itemSelected, matched on discipline code,
        /// program code and event number. This can give the instance actually held by the list,
        /// even when itemSelected is a different object.
        /// </summary>
        internal static object GetAvvenimentoItemSelected(DataItemModel itemSelected, ListView listView)
        {
            try
            {
                if (itemSelected?.Avvenimento != null && listView != null && listView.ItemsSource != null)
                {
                    // Only an ObservableCollection<DataItemModel> source is searched. Any other
                    // collection type gives null, as does a missing match.
                    return (listView.ItemsSource as ObservableCollection<DataItemModel>)?.FirstOrDefault(q => q.Avvenimento != null && q.Avvenimento.CodiceDisciplina == itemSelected.Avvenimento.CodiceDisciplina &&
                                                                                                     q.Avvenimento.CodiceProgramma == itemSelected.Avvenimento.CodiceProgramma &&
                                                                                                     q.Avvenimento.NumeroAvvenimento == itemSelected.Avvenimento.NumeroAvvenimento);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return null;
        }

        /// <summary>
        /// CollectionView counterpart of the overload above, with identical matching and null
        /// results.
        /// </summary>
        internal static object GetAvvenimentoItemSelected(DataItemModel itemSelected, CollectionView listView)
        {
            try
            {
                if (itemSelected?.Avvenimento != null && listView != null && listView.ItemsSource != null)
                {
                    return (listView.ItemsSource as ObservableCollection<DataItemModel>)?.FirstOrDefault(q => q.Avvenimento != null && q.Avvenimento.CodiceDisciplina == itemSelected.Avvenimento.CodiceDisciplina &&
                                                                                                     q.Avvenimento.CodiceProgramma == itemSelected.Avvenimento.CodiceProgramma &&
                                                                                                     q.Avvenimento.NumeroAvvenimento == itemSelected.Avvenimento.NumeroAvvenimento);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return null;
        }


        /// <summary>
        /// Horse-racing variant that matches on the Corsa of the row, using program code, meeting
        /// code and event number.
        /// </summary>
        internal static object GetAvvenimentoItemSelected(DataItemIppicaModel itemSelected, ListView listView)
        {
            try
            {
                if (itemSelected?.Corsa != null && listView != null && listView.ItemsSource != null)
                {
                    // The source must be an ObservableCollection<DataItemIppicaModel>. Otherwise
                    // the result is null.
                    return (listView.ItemsSource as ObservableCollection<DataItemIppicaModel>)?.FirstOrDefault(q => q.Corsa != null &&
                                                                                                     q.Corsa.CodiceProgramma == itemSelected.Corsa.CodiceProgramma &&
                                                                                                     q.Corsa.CodiceRiunione == itemSelected.Corsa.CodiceRiunione &&
                                                                                                     q.Corsa.NumeroAvvenimento == itemSelected.Corsa.NumeroAvvenimento);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return null;
        }

        /// <summary>
        /// Forward navigation: records the view as the newest breadcrumb, displays it in the main
        /// container, then runs Select and UpdateView for it. A null view does nothing.
        /// </summary>
        public static void ShowViewMain(ContentView view)
        {
            try
            {
                if (view != null)
                {
                    IList<BreadcrumbModel> breadcrumbs = NavigatorService.Breadcrumbs;
                    // A missing breadcrumb list is replaced by a new one, which is written back to
                    // NavigatorService.Breadcrumbs below.
                    if (breadcrumbs == null)
                    {
                        breadcrumbs = new List<BreadcrumbModel>();
                    }

                    BreadcrumbModel breadcrumbModel = new BreadcrumbModel()
                    {
                        Name = view.GetType().FullName,
                        View = view
                    };

                    // The breadcrumb stores the view instance itself, so going back redisplays
                    // that same object with its current state.
                    breadcrumbs.Add(breadcrumbModel);
                    NavigatorService.Breadcrumbs = breadcrumbs;

                    // The breadcrumb is recorded before ShowView runs. If ShowView fails and
                    // reports an error, the entry stays in the history.
                    NavigatorService.ShowView(ViewMainContainer, view);
                    NavigatorService.Select(view);

                    NavigatorService.UpdateView(view);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Back navigation: discards the newest breadcrumb and shows the one below it. For example,
        /// with [Home, List, Detail] it removes Detail, shows List and leaves [Home, List]. With a
        /// single entry the list becomes empty and nothing is shown.
        /// </summary>
        public static void GoBack()
        {
            try
            {
                // While the soft keyboard is visible, the back action only closes the keyboard and
                // history is untouched.
                if (NavigatorService.IsVisibleSoftKeyboard == false)
                {
                    IList<BreadcrumbModel> breadcrumbs = NavigatorService.Breadcrumbs;
                    if (breadcrumbs != null && breadcrumbs.Count >= 1)
                    {
                        BreadcrumbModel itemRemove = breadcrumbs?.LastOrDefault();
                        breadcrumbs.Remove(itemRemove);
                        NavigatorService.Breadcrumbs = breadcrumbs;

                        // The entry that is now on top is the destination. It stays in the list
                        // because it remains the current screen.
                        BreadcrumbModel itemBack = breadcrumbs?.LastOrDefault();
                        if (itemBack != null)
                        {
                            // false stops the other overload from removing a second breadcrumb,
                            // since one has already been popped here.
                            NavigatorService.GoBack(itemBack?.View, false);
                        }
                    }
                }
                else
                {
                    CloseSoftKeyboard();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Drops the newest breadcrumb, if any, and writes the list back. An empty or null list is
        /// left as is.
        /// </summary>
        private static void RemoveLastBreadcrumb()
        {
            try
            {
                IList<BreadcrumbModel> breadcrumbs = NavigatorService.Breadcrumbs;
                if (breadcrumbs != null && breadcrumbs.Count >= 1)
                {
                    BreadcrumbModel itemRemove = breadcrumbs?.LastOrDefault();
                    breadcrumbs.Remove(itemRemove);
                    NavigatorService.Breadcrumbs = breadcrumbs;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sums the Y offsets of element and its ancestors, stopping below the App root. For
        /// example, an element with Y 10 inside parents with Y 50 and 20, whose next parent is App,
        /// gives 80.
        /// </summary>
        internal static double GetTop(VisualElement element)
        {
            try
            {
                double top = element.Y;
                VisualElement parent;

                // If the direct parent is App, the element's own Y is returned unchanged.
                if (element.Parent.GetType() != typeof(App))
                {
                    parent = (VisualElement)element.Parent;
                    while (parent != null)
                    {
                        top += parent.Y;
                        // A null Parent or a parent that is not a VisualElement throws here, and
                        // the method then returns 0 through the catch.
                        parent = parent.Parent.GetType() != typeof(App) ? (VisualElement)parent.Parent : null;
                    }
                }

                return top;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return 0;
        }

        /// <summary>
        /// Redisplays a given view in the main container without pushing a new breadcrumb. By
        /// default it also pops the newest breadcrumb, which fits a caller going back to a view
        /// already in the history. Null views are ignored.
        /// </summary>
        public static void GoBack(ContentView view, bool removeBreadcrumb = true)
        {
            try
            {
                if (NavigatorService.IsVisibleSoftKeyboard == false)
                {
                    if (view != null)
                    {
                        // GoBack() passes false here because it has already popped the entry
                        // itself.
                        if (removeBreadcrumb)
                        {
                            RemoveLastBreadcrumb();
                        }

                        NavigatorService.ShowView(ViewMainContainer, view);
                        NavigatorService.Select(view);

                        NavigatorService.UpdateView(view);
                    }
                }
                else
                {
                    CloseSoftKeyboard();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Builds the bet-type group of an event from the code and description carried by its first
        /// Evento. Null is returned when the event is null or has no Eventos.
        /// </summary>
        internal static GruppoTipoScommessaModel GetGruppoTipoScommessa(AvvenimentoModel avvenimento)
        {
            try
            {
                if (avvenimento != null)
                {
                    EventoModel evento = avvenimento.Eventos?.FirstOrDefault();
                    if (evento != null)
                    {
                        return new GruppoTipoScommessaModel()
                        {
                            Codice = evento.CodiceGruppoTipoScommessa,
                            Descrizione = evento.DescrizioneGruppoTipoScommessa
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return null;
        }

        /// <summary>
        /// Creates a new bottom menu on each call and places it through ShowView. This means the
        /// orientation, SignalR, cashout and radio rules there run as well, and CurrentView becomes
        /// this menu view.
        /// </summary>
        public static void ShowMenuBottom()
        {
            try
            {
                var view = new global::App.Views.MenuBottom.MenuBottomView();
                NavigatorService.ShowView(ViewMenuBottomContainer, view);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Reports whether the given cart type currently holds bets, read from the matching static
        /// flag. incomplete changes the answer only for IppicaSC, where it reads the flag for
        /// incomplete bets. It is ignored for the other cart types.
        /// </summary>
        public static bool ExistScommessa(Carrello tipoCarrello, bool incomplete = false)
        {
            try
            {
                bool existValue = false;

                // Checked before the plain IppicaSC branch. Otherwise the incomplete request would
                // never be reached.
                if (incomplete == true && tipoCarrello == Carrello.IppicaSC)
                {
                    existValue = NavigatorService.ExistScommesseIppicaSC_Incomplete;
                }
                else if (tipoCarrello == Carrello.Reale)
                {
                    existValue = NavigatorService.ExistScommesseReale;
                }
                else if (tipoCarrello == Carrello.Virtuale)
                {
                    existValue = NavigatorService.ExistScommesseVirtuale;
                }
                else if (tipoCarrello == Carrello.IppicaQF)
                {
                    existValue = NavigatorService.ExistScommesseIppicaQF;
                }
                else if (tipoCarrello == Carrello.IppicaSC)
                {
                    existValue = NavigatorService.ExistScommesseIppicaSC;
                }
                else if (tipoCarrello == Carrello.IppicaTOT)
                {
                    existValue = NavigatorService.ExistScommesseIppicaTOT;
                }
                else if (tipoCarrello == Carrello.IppicaNAZ)
                {
                    existValue = NavigatorService.ExistScommesseIppicaNAZ;
                }

                // A cart type not listed above leaves existValue false.
                return existValue;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return false;
        }

        /// <summary>
        /// True when the event item appears among the events of the bets in the current cart
        /// (NavigatorService.TipoCarrello). Matching is by Id only.
        /// </summary>
        public static bool ExistScommessa(EventoItemModel eventoItem)
        {
            try
            {
                if (eventoItem != null)
                {
                    IList<ScommessaGroupModel> scommYourBetGroupModels = GetScommessas(NavigatorService.TipoCarrello);
                    if (scommYourBetGroupModels != null && scommYourBetGroupModels.Count >= 1)
                    {
                        // GetEventi turns the bet groups into their event items, so the lookup
                        // runs over events and not over groups.
                        var eventiYourBetGroupModels = GetEventi(scommYourBetGroupModels);

                        // A null event collection makes the comparison false, not an error.
                        return eventiYourBetGroupModels?.Count(q => q.Id == eventoItem.Id) >= 1;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return false;
        }

        /// <summary>
        /// Horse-racing variant. With incomplete it looks only at the incomplete SC bets, whatever
        /// the current cart type. Otherwise it uses the current cart.
        /// </summary>
        public static bool ExistScommessa(EventoItemIppicaModel eventoItem, bool incomplete = false)
        {
            try
            {
                if (eventoItem != null)
                {
                    IList<ScommessaGroupModel> scommYourBetGroupModels;

                    if (incomplete == true)
                    {
                        scommYourBetGroupModels = GetScommesseSCIncomplete();
                    }
                    else
                    {
                        scommYourBetGroupModels = GetScommessas(NavigatorService.TipoCarrello);
                    }

                    if (scommYourBetGroupModels != null && scommYourBetGroupModels.Count >= 1)
                    {
                        var eventiYourBetGroupModels = GetEventiIppica(scommYourBetGroupModels);

                        return eventiYourBetGroupModels?.Count(q => q.Id == eventoItem.Id) >= 1;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return false;
        }

        /// <summary>
        /// True when any bet group in the current cart belongs to the same event, compared on
        /// program code, discipline code and event number. Groups with no Avvenimento never match.
        /// </summary>
        public static bool ExistScommessa(AvvenimentoModel avvenimento)
        {
            try
            {
                if (avvenimento != null)
                {
                    IList<ScommessaGroupModel> scommYourBetGroupModels = GetScommessas(NavigatorService.TipoCarrello);
                    if (scommYourBetGroupModels != null && scommYourBetGroupModels.Count >= 1)
                    {
                        return scommYourBetGroupModels?.Count(q => q.Avvenimento?.CodiceProgramma == avvenimento.CodiceProgramma &&
                                                            q.Avvenimento?.CodiceDisciplina == avvenimento.CodiceDisciplina &&
                                                            q.Avvenimento?.NumeroAvvenimento == avvenimento.NumeroAvvenimento) >= 1;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return false;
        }
    }
}
