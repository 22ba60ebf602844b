/*
 * Shows a list of live events for one sport and switch group, keeps it current while it is on
 * screen, and opens the event detail when a row is tapped. The parameterized constructor stores
 * the context, sets the row template, creates the view model and registers the view with
 * NavigatorService. It then starts binding, which loads the first page and subscribes the loaded
 * event ids to a new SignalRService so pushed changes reach the rows. A 15-second timer reloads
 * the list through SynchronizeView, and a second 15-second timer pings the SignalR connection and
 * re-registers the ids if the ping fails. When ParameterService.Optimized is on, scrolling near
 * the bottom loads further pages one at a time, serialized by a semaphore, and the row count kept
 * in NavigatorService.AvvenimentoLiveCount sets how many rows each reload asks for. The methods
 * catch their own exceptions and pass them to App.ManageException instead of rethrowing.
 */
using App.Interfaces;
using App.Models;
using App.Services;
using App.ViewModels;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;

namespace App.Views.AvvenimentoLive
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AvvenimentoLiveView : ContentView, IView
	{
        #region Property

        private ObservableCollection<DataItemModel> itemsSource;
        private SignalRService SignalRService { get; set; }
        /// <summary>
        /// True from the moment a synchronize timer is started until one of its ticks sees
        /// TimerSynchronizer false and ends it; StartTimingSynchronizerLive uses it to avoid
        /// starting a second timer.
        /// </summary>
        private bool isTimerRunning;
        /// <summary>
        /// Public on/off flag for the synchronize timer: setting it to false stops the timer at its
        /// next tick, because the tick returns this value.
        /// </summary>
        public bool TimerSynchronizer { get; set; }
        /// <summary>
        /// Public on/off flag for the keep-alive timer: false stops it at its next tick, and while
        /// it is true StartTimingKeepAliveSignalR starts no new timer.
        /// </summary>
        public bool TimerSignalR { get; set; }

        public ManifestazioneModel Manifestazione { get; set; }
        public GruppoTipoScommessaModel GruppoTipoScommessa { get; set; }
        public AvvenimentoLiveViewModel ViewModel { get; set; }
        public SportModel Sport { get; set; }
        public GruppoSwitchLiveModel GruppoSwitchLive { get; set; }
        public GruppoManifestazioneModel GruppoManifestazione { get; set; }
        public TipoScommessaModel TipoScommessa { get; set; }

        public ObservableCollection<DataItemModel> ItemsSource
        {
            get
            {
                // Reads the list's current collection each time; it is null while the list has no
                // source or holds a collection of another type.
                return listAvvenimenti.ItemsSource as ObservableCollection<DataItemModel>;
            }
        }

        /// <summary>
        /// Page size: the number of rows asked for on the first load and on each further page when
        /// ParameterService.Optimized is on.
        /// </summary>
        private int Take { get; set; } = 30;
        /// <summary>
        /// Distance from the end of the list, in rows, at which _PagingDataViewSafe loads the next
        /// page.
        /// </summary>
        private int Threshold { get; set; } = 15;
        /// <summary>
        /// Set to true by each bind and update, and to false once a page request returns no rows,
        /// which stops further page loads.
        /// </summary>
        private bool Paging { get; set; } = true;
        /// <summary>
        /// One slot, so page loads started by rows appearing run one after another and never
        /// overlap.
        /// </summary>
        private SemaphoreSlim Semaphore { get; set; } = new SemaphoreSlim(1, 1);

        #endregion

        #region Constructor

        /// <summary>
        /// Only builds the XAML; without InitView there is no view model, so the methods that check
        /// ViewModel load nothing.
        /// </summary>
        public AvvenimentoLiveView()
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
        /// Stores the navigation context used by every later load and by the tap handler, then
        /// starts the view.
        /// </summary>
        public AvvenimentoLiveView(SportModel sport, GruppoSwitchLiveModel gruppoSwitchLive, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, GruppoTipoScommessaModel gruppoTipoScommessa, TipoScommessaModel tipoScommessa, [CallerMemberName] string callerName = "")
        {
            try
            {
                InitializeComponent();

                this.Sport = sport;
                this.GruppoSwitchLive = gruppoSwitchLive;
                this.GruppoManifestazione = gruppoManifestazione;
                this.Manifestazione = manifestazione;
                this.GruppoTipoScommessa = gruppoTipoScommessa;
                this.TipoScommessa = tipoScommessa;

                InitView();

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Init

        private void InitView()
        {
            try
            {
                // The row template must be set before BindView assigns an ItemsSource.
                InitLayout();

                // BindViewAvvenimenti loads nothing while ViewModel is null, so the view model is
                // created before binding starts.
                InitViewModel();

                InitNavigator();

                // Not awaited: the constructor returns while the first load is still running.
                _ = BindView();

                RegisterGalritecPageVisitReportEvent(this.Sport);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sends a page-visit report whose destination carries the sport code as a query parameter.
        /// </summary>
        private void RegisterGalritecPageVisitReportEvent(SportModel sport)
        {
            try
            {
                // With sport 7 this gives "cod_disciplina=7"; with a null sport or code the value
                // part is empty.
                string parameter = $"cod_disciplina={sport?.Codice}";
                string destination = $"LiveListaAvvenimenti?{parameter}";

                GalritecService.Shared.PageVisitReportEvent(destination, string.Empty);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitLayout()
        {
            try
            {
                // An ItemTemplate already set, for example in XAML, is left as it is.
                if (listAvvenimenti != null && listAvvenimenti.ItemTemplate == null)
                {
                    listAvvenimenti.ItemTemplate = new ItemTemplateEventoSelector(this.Manifestazione, this, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.Reale, false);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async Task<bool> InitSignalR()
        {
            try
            {
                // The handler is removed from the previous service before it is replaced, so
                // only the current service raises updates for this view.
                if (SignalRService != null)
                {
                    SignalRService.UpdatedEvento -= UpdatedEvento;
                }
                SignalRService = new SignalRService();
                SignalRService.UpdatedEvento += UpdatedEvento;

                // The result of Start is returned; false is also returned when any step throws.
                return await SignalRService.Start();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return false;
        }

        /// <summary>
        /// Handler for pushes from SignalRService; it passes the update and the current collection
        /// back to the service, which changes the matching row.
        /// </summary>
        private void UpdatedEvento(string eventoId, DataSignalRModel.EventoSignalR eventoSignalR)
        {
            try
            {
                // Pushes that arrive while the list has no collection are dropped.
                if (eventoId != null && eventoSignalR != null && ItemsSource != null)
                {
                    SignalRService.UpdateEventoItem(eventoSignalR, ItemsSource);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Stores this instance in NavigatorService so other views can reach it; a later view
        /// replaces it there.
        /// </summary>
        private void InitNavigator()
        {
            try
            {
                NavigatorService.ViewAvvenimentiLive = this;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region StartTimingLive

        public DateTime T1Synchro { get; set; }
        static DateTime T2Synchro { get; set; }

        /// <summary>
        /// Start Timing
        /// </summary>
        private void StartTimingSynchronizerLive()
        {
            try
            {
                // When TimerSynchronizer was set to false from outside but the running timer has
                // not ticked yet, isTimerRunning is still true. Setting the flag back to true here
                // keeps that timer running, so no second timer is started.
                if (isTimerRunning && !TimerSynchronizer)
                {
                    TimerSynchronizer = true;
                }

                // Starts a timer only when none is enabled and none is still running.
                if (!TimerSynchronizer && !isTimerRunning)
                {
                    isTimerRunning = true;

                    T1Synchro = DateTime.Now;

                    TimerSynchronizer = true;

                    // Tick every 15 seconds; the tick returns TimerSynchronizer, so the timer
                    // keeps going while the flag is true and stops once it is false.
                    Device.StartTimer(TimeSpan.FromSeconds(15), () =>
                    {
                        if (!TimerSynchronizer)
                        {
                            isTimerRunning = false;

                            return false;
                        }

                        T2Synchro = DateTime.Now;

                        // Rounded to whole seconds, so a tick that comes 14.6 s after the last
                        // sync counts as 15 and still triggers one.
                        double seconds = Math.Round(T2Synchro.Subtract(T1Synchro).TotalSeconds);
                        // While NavigatorService reports connectivity as broken, ticks skip the
                        // reload and T1Synchro is left unchanged.
                        if (!NavigatorService.ConnectivityBroken && seconds >= 15)
                        {
                            T1Synchro = T2Synchro;

                            // The reload runs on the main thread, and the flag is checked again
                            // there in case the timer was stopped in the meantime.
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                if (TimerSynchronizer)
                                {
                                    await SynchronizeView();
                                }
                            });
                        }

                        return TimerSynchronizer; // True, run forever. False, run once.
                    });
                }
            }
            catch (Exception ex)
            {
                isTimerRunning = false;

                App.ManageException(ex);
            }
        }

        static DateTime T1SignalR { get; set; }
        static DateTime T2SignalR { get; set; }

        /// <summary>
        /// Start Timing
        /// </summary>
        private void StartTimingKeepAliveSignalR()
        {
            try
            {
                // Unlike the synchronize timer, this one is guarded only by its flag.
                if (!TimerSignalR)
                {
                    // DateTime.MinValue makes the first tick's difference very large, so the first
                    // keep-alive runs 15 s after start instead of 30 s.
                    T1SignalR = DateTime.MinValue;

                    TimerSignalR = true;

                    Device.StartTimer(TimeSpan.FromSeconds(15), () =>
                    {
                        T2SignalR = DateTime.Now;

                        // Not rounded: the tick fires once 15 s or more have passed since
                        // T1SignalR.
                        double seconds = (T2SignalR - T1SignalR).TotalSeconds;
                        if (!NavigatorService.ConnectivityBroken && seconds >= 15)
                        {
                            T1SignalR = T2SignalR;

                            Device.BeginInvokeOnMainThread(() =>
                            {
                                if (TimerSignalR)
                                {
                                    _ = KeepAliveSignalR();
                                }
                            });
                        }

                        // Returning TimerSignalR lets an outside reset of the flag end the timer
                        // at its next tick.
                        return TimerSignalR; // True, run forever. False, run once.
                    });
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        public void InitViewModel()
        {
            try
            {
                ViewModel = new AvvenimentoLiveViewModel();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Runs on a background thread: it stops the detail and virtual timers held by
        /// NavigatorService and starts this view's timers, then starts the first load without
        /// waiting for it.
        /// </summary>
        public async Task BindView()
        {
            try
            {
                // Resets paging so the reload can page again after an earlier empty page turned it
                // off.
                Paging = true;

                await Task.Run(() =>
                {
                    NavigatorService.StopTimingKeepAliveSignalRDetail();
                    NavigatorService.StopTimingSynchronizerLiveDetail();
                    NavigatorService.StopTimingSynchronizerVirtual();
                    StartTimingSynchronizerLive();
                    StartTimingKeepAliveSignalR();
                });

                // Not awaited: BindView finishes before the list is filled.
                _ = BindViewAvvenimenti();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Replaces the list with a fresh first page and then registers its events with SignalR.
        /// </summary>
        private async Task BindViewAvvenimenti([CallerMemberName] string callerName = "")
        {
            try
            {
                if (ViewModel != null)
                {
                    var check = ParameterService.Optimized;

                    // With ParameterService.Optimized on this asks for rows 0 to Take-1, for
                    // example 0 and 30; with it off both stay null.
                    int? skip = check ? 0 : (int?)null;
                    int? take = check ? Take : (int?)null;

                    // This is reached only when Optimized is on and Take is 0.
                    if (skip == 0 && take == 0)
                    {
                        return;
                    }

                    NavigatorService.ShowWaiting();

                    // Detaching the source first means the ItemsSource property reads null from
                    // here until the new collection is assigned.
                    listAvvenimenti.ItemsSource = null;
                    ItemsSource?.Clear();

                    await ViewModel.Load(this.Sport, this.GruppoSwitchLive, false, skip, take);

                    var dataItems = ViewModel.Models;
                    ObservableCollection<DataItemModel> itemsSource;
                    if (dataItems != null && dataItems.Count >= 1)
                    {
                        itemsSource = new ObservableCollection<DataItemModel>(dataItems);
                    }
                    else
                    {
                        // Because the source was detached above, ItemsSource is null here, so an
                        // empty result leaves the list without a collection.
                        itemsSource = ItemsSource;
                        itemsSource?.Clear();
                    }

                    // Tap handlers are wired before the collection is shown, so rows are tappable
                    // as soon as they appear.
                    await NavigatorService.CheckExistScommessa(itemsSource);

                    await RegisterEventi(itemsSource);

                    listAvvenimenti.ItemsSource = itemsSource;

                    // SignalR
                    _ = Task.Run(async () =>
                    {
                        await InitSignalR();
                        StartSignalR();
                    });

                    // The count read here is that of the collection just assigned and is later
                    // used by SynchronizeView as its take.
                    NavigatorService.AvvenimentoLiveCount = ItemsSource?.Count ?? 0;

                    // The SignalR setup above runs on a background task and may still be in
                    // progress when the waiting indicator is hidden.
                    NavigatorService.HideWaiting();
                }
            }
            catch (Exception ex)
            {
                // The waiting indicator is hidden on failure too, so a failed load does not leave
                // it on screen.
                NavigatorService.HideWaiting();

                App.ManageException(ex);
            }
        }

        #region Paging

        private int Skip { get; set; }

        //Implement SlowLoad
        private void PagingDataView(object sender, ItemVisibilityEventArgs e)
        {
            try
            {
                // Page loads happen only while paging is on and Optimized is on; otherwise the
                // first load already holds all rows.
                if (!Paging)
                {
                    return;
                }

                if (!ParameterService.Optimized)
                {
                    return;
                }

                var itemsSource = ItemsSource;
                if (itemsSource == null || itemsSource.Count == 0)
                {
                    return;
                }

                int count = itemsSource.Count;
                // Index of the last row: with 30 rows it is 29.
                int item = count - 1;

                // Fires for the last three rows; with 30 rows indexes 27, 28 and 29 each trigger a
                // call, and the semaphore runs them one after another.
                if (e.ItemIndex >= item - 2)
                {
                    _ = Task.Run(() =>
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            PagingDataViewSafe(e.ItemIndex);
                        });
                    });
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Async void because it is invoked from a dispatched action; the semaphore is released in
        /// finally, so a failed load does not block later ones.
        /// </summary>
        private async void PagingDataViewSafe(int itemIndex)
        {
            try
            {
                await Semaphore.WaitAsync();

                await _PagingDataViewSafe(itemIndex);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            finally
            {
                Semaphore.Release();
            }
        }


        /// <summary>
        /// Either appends the next page when the visible row is near the end, or trims the list
        /// back to its first Take rows when the first row is the visible one.
        /// </summary>
        private async Task _PagingDataViewSafe(int itemIndex, [CallerMemberName] string callerName = "")
        {
            try
            {
                // Converts the zero-based index to a one-based position: index 27 becomes row 28.
                int itemVisible = itemIndex + 1;
                int threshold = Threshold;
                int itemsCount = ItemsSource?.Count ?? 0;

                // With 30 rows and Threshold 15, diff is 15, so any visible position above 15
                // loads a page; if an earlier queued call has already added a page, there are 60
                // rows, diff is 45, and position 28 loads nothing.
                int diff = itemsCount - threshold;
                int max = 1;
                if (diff < itemVisible)
                {
                    if (Paging)
                    {
                        // The next page starts right after the rows already shown: with 30 rows it
                        // asks for skip 30, take 30.
                        Skip = itemsCount;

                        var itemsSource = new ObservableCollection<DataItemModel>();

                        // Skip has already been set when Take is 0, but the method returns before
                        // showing the waiting indicator or loading.
                        if (Take == 0) return;

                        NavigatorService.ShowWaiting();

                        await ViewModel.Load(this.Sport, this.GruppoSwitchLive, false, Skip, Take);

                        var dataItems = ViewModel.Models;
                        if (dataItems != null && dataItems.Count >= 1)
                        {
                            itemsSource = new ObservableCollection<DataItemModel>(dataItems);
                        }

                        await NavigatorService.CheckExistScommessa(itemsSource);

                        await RegisterEventi(itemsSource);

                        // New rows are appended to the list's current collection, so rows already
                        // shown stay where they are.
                        if (itemsSource?.Count >= 1)
                        {
                            foreach (var itemSource in itemsSource)
                            {
                                ItemsSource.Add(itemSource);
                            }
                        }
                        else
                        {
                            // An empty page ends paging until BindView or UpdateView sets Paging
                            // back to true.
                            Paging = false;
                        }

                        NavigatorService.AvvenimentoLiveCount = ItemsSource?.Count ?? 0;

                        NavigatorService.HideWaiting();
                    }
                }

                else if (itemVisible <= max && itemsCount > Take)
                {
                    // Returning to the first page turns paging back on so scrolling can load
                    // further pages again.
                    Skip = 0;
                    Paging = true;

                    // Keeps only the first Take rows, for example 30 out of 90, in a new
                    // collection that replaces the list's source.
                    var items = ItemsSource?.Skip(Skip).Take(Take).ToList();
                    listAvvenimenti.ItemsSource = new ObservableCollection<DataItemModel>(items);

                    NavigatorService.AvvenimentoLiveCount = ItemsSource?.Count ?? 0;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Pings the current connection; when the ping reports failure, StartSignalR re-registers
        /// the event ids on the same connection.
        /// </summary>
        private async Task KeepAliveSignalR()
        {
            try
            {
                string connectionId = SignalRService.ConnectionId;

                if (connectionId != null)
                {
                    // No ping is sent while the service has no connection id.
                    var isKeepAliveSignalR = await SignalRService.KeepAliveSignalR(connectionId);
                    if (!isKeepAliveSignalR)
                    {
                        StartSignalR();
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Reloads the rows the user has already loaded and replaces the list's collection, keeping
        /// the scroll length stable.
        /// </summary>
        private async Task SynchronizeView([CallerMemberName] string callerName = "")
        {
            try
            {
                if (ViewModel != null)
                {
                    bool paging = Paging;
                    bool ottimizzazione = ParameterService.Optimized;

                    // With Optimized on and paging still on, the reload starts at row 0; otherwise
                    // skip and take are both passed as null.
                    int? skip = ottimizzazione && paging ? 0 : (int?)null;
                    // Take equals the number of rows shown, so after two pages of 30 the reload
                    // asks for 60 rows.
                    int? take = ottimizzazione && paging ? NavigatorService.AvvenimentoLiveCount : (int?)null;

                    var filtroNazioniLiveView = NavigatorService.FiltroNazioniLiveView;
                    // An empty list, with AvvenimentoLiveCount 0, skips the whole reload,
                    // including the country filter's sync.
                    if (take == 0)
                    {
                        return;
                    }

                    // The country filter is synchronized before the list; this throws if
                    // NavigatorService holds no filter view, and the exception ends the reload.
                    await filtroNazioniLiveView.SynchronizeView();

                    await ViewModel.Load(this.Sport, this.GruppoSwitchLive, true, skip, take);

                    var dataItems = ViewModel.Models;
                    ObservableCollection<DataItemModel> itemsSource;
                    if (dataItems != null && dataItems.Count >= 1)
                    {
                        itemsSource = new ObservableCollection<DataItemModel>(dataItems);
                    }
                    else
                    {
                        // Here the list's current collection is cleared in place and assigned
                        // again, so an empty result leaves an empty list.
                        itemsSource = ItemsSource;
                        itemsSource?.Clear();
                    }

                    await NavigatorService.CheckExistScommessa(itemsSource);

                    await RegisterEventi(itemsSource);

                    // This path does not update AvvenimentoLiveCount or re-register the event ids
                    // with SignalR.
                    listAvvenimenti.ItemsSource = itemsSource;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async Task RegisterEventi(ObservableCollection<DataItemModel> dataItems)
        {
            try
            {
                // The handler wiring loop runs on a thread-pool thread and is awaited, so callers
                // show the collection only once it has finished.
                await Task.Run(() =>
                {
                    RegisterEventiSafe(dataItems);
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Wires the tap handler on every row that uses one of the twelve live templates; other
        /// rows get no handler.
        /// </summary>
        private void RegisterEventiSafe(ObservableCollection<DataItemModel> dataItems)
        {
            try
            {
                if (dataItems != null)
                {
                    foreach (var dataItem in dataItems)
                    {
                        // The same twelve template names are used by StartSignalR to pick the rows
                        // whose events it registers.
                        if (dataItem.TemplateName == "TemplateItemLive11" ||
                            dataItem.TemplateName == "TemplateItemLive22" ||
                            dataItem.TemplateName == "TemplateItemLiveM22" ||
                            dataItem.TemplateName == "TemplateItemLive33" ||
                            dataItem.TemplateName == "TemplateItemLive99" ||
                            dataItem.TemplateName == "TemplateItemLiveM99" ||

                            dataItem.TemplateName == "TemplateItemLiveS11" ||
                            dataItem.TemplateName == "TemplateItemLiveS22" ||
                            dataItem.TemplateName == "TemplateItemLiveSM22" ||
                            dataItem.TemplateName == "TemplateItemLiveS33" ||
                            dataItem.TemplateName == "TemplateItemLiveS99" ||
                            dataItem.TemplateName == "TemplateItemLiveSM99")
                        {
                            // Removing before adding keeps a single subscription per row even when
                            // the same row is registered again by a later load.
                            dataItem.ItemTapped -= ShowDettaglioAvvenimento;
                            dataItem.ItemTapped += ShowDettaglioAvvenimento;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Opens the event detail for the tapped row; rows without an Avvenimento are ignored.
        /// </summary>
        private void ShowDettaglioAvvenimento(object sender)
        {
            try
            {
                if (sender is DataItemModel dataItem)
                {
                    var avvenimento = dataItem?.Avvenimento;
                    if (avvenimento != null)
                    {
                        var sport = this.Sport;
                        var manifestazione = dataItem?.Manifestazione;
                        // The detail gets fixed group models with code 0 and description "LIVE"
                        // instead of values taken from the row.
                        var gruppoManifestazione = new GruppoManifestazioneModel() { Codice = 0, Descrizione = "LIVE" };
                        var gruppoTipoScommessa = new GruppoTipoScommessaModel() { Codice = 0, Descrizione = "LIVE" };

                        // Remembered so UpdateView can scroll back to this row when the list is
                        // shown again; UpdateView then clears it.
                        NavigatorService.AvvenimentoLiveItemSelected = dataItem;

                        // With the live list's stream button on, the detail opens with the event's stream.
                        var streaming = NavigatorService.ViewLive?.GetFiltroLiveStreamingOpzione(NavigatorService.FiltriLive) == true;

                        _ = NavigatorService.ShowDettaglioAvvenimento(sport, gruppoManifestazione, manifestazione, avvenimento, gruppoTipoScommessa, false, true, false, false, streaming);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sends the ids of up to three events from each live-template row to SignalR so pushes for
        /// them reach UpdatedEvento.
        /// </summary>
        private void StartSignalR()
        {
            try
            {
                string connectionId = SignalRService.ConnectionId;

                if (connectionId != null)
                {
                    var listIdEventi = new List<string>();

                    if (SignalRService != null)
                    {
                        // Only rows using the twelve live templates contribute ids; other rows are
                        // not registered.
                        var dataItems = ItemsSource?.Where(q => q.TemplateName == "TemplateItemLive11" ||
                                                                q.TemplateName == "TemplateItemLive22" ||
                                                                q.TemplateName == "TemplateItemLiveM22" ||
                                                                q.TemplateName == "TemplateItemLive33" ||
                                                                q.TemplateName == "TemplateItemLive99" ||
                                                                q.TemplateName == "TemplateItemLiveM99" ||

                                                                q.TemplateName == "TemplateItemLiveS11" ||
                                                                q.TemplateName == "TemplateItemLiveS22" ||
                                                                q.TemplateName == "TemplateItemLiveSM22" ||
                                                                q.TemplateName == "TemplateItemLiveS33" ||
                                                                q.TemplateName == "TemplateItemLiveS99" ||
                                                                q.TemplateName == "TemplateItemLiveSM99").ToList();


                        // A row adds one id for each of Evento1, Evento2 and Evento3 that is set,
                        // so two rows with all three give six ids.
                        if (dataItems?.Count >= 1)
                        {
                            foreach (var dataItem in dataItems)
                            {
                                if (dataItem.Evento1 != null)
                                {
                                    listIdEventi.Add(dataItem.Evento1.Id);
                                }

                                if (dataItem.Evento2 != null)
                                {
                                    listIdEventi.Add(dataItem.Evento2.Id);
                                }

                                if (dataItem.Evento3 != null)
                                {
                                    listIdEventi.Add(dataItem.Evento3.Id);
                                }
                            }
                        }
                    }

                    // The list is always created above, so an empty list is still sent when no
                    // rows match.
                    if (connectionId != null && listIdEventi != null)
                    {
                        SignalRService.RegisterEventi(connectionId, listIdEventi);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Copies the synced row's values into the row shown; the three event slots go through
        /// UpdateEvento with the name of each slot instead of being replaced.
        /// </summary>
        private void UpdateItemRealTime(DataItemModel itemSource, DataItemModel itemSourceSync)
        {
            try
            {
                if (itemSourceSync != null && itemSource != null)
                {
                    itemSource.Avvenimento = itemSourceSync.Avvenimento;
                    itemSource.TipoScommessa = itemSourceSync.TipoScommessa;
                    itemSource.TemplateName = itemSourceSync.TemplateName;
                    itemSource.UpdateEvento(itemSourceSync.Evento1, "Evento1");
                    itemSource.UpdateEvento(itemSourceSync.Evento2, "Evento2");
                    itemSource.UpdateEvento(itemSourceSync.Evento3, "Evento3");
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Returns true when the two objects differ in any scalar property, or when exactly one of
        /// them is null; it returns false when both are null or all values match.
        /// </summary>
        private bool HasUpdates(object source, object destination)
        {
            try
            {
                if (source != null && destination != null)
                {
                    var properties = source.GetType().GetProperties()?.Where(q => IsScalarProperty(q))?.ToList();
                    if (properties?.Count >= 1)
                    {
                        foreach (var property in properties)
                        {
                            // Values are compared as strings, and null turns into "", so a null
                            // value and an empty string count as equal, while ints 3 and 4 give
                            // "3" and "4" and differ.
                            string valSource = property.GetValue(source)?.ToString() ?? "";
                            string valDest = property.GetValue(destination)?.ToString() ?? "";

                            // The first difference ends the check; properties come from the
                            // source's type, so a destination lacking them makes GetValue throw
                            // and the method return false.
                            if (valSource != valDest)
                            {
                                return true;
                            }
                        }
                    }
                }

                else if ((source != null && destination == null) || (source == null && destination != null))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return false;
        }

        /// <summary>
        /// Treats value types, enums, interfaces not matching the list below, and string as scalar;
        /// other classes and collection-like types are not scalar.
        /// </summary>
        private bool IsScalarProperty(System.Reflection.PropertyInfo property)
        {
            try
            {
                if (property != null)
                {
                    var ptype = property.PropertyType;
                    // string is a class but is counted as a value here so its text is compared.
                    bool isClass = ptype.GetTypeInfo().IsClass && ptype != typeof(string);
                    // The check is on the type name: IEnumerable`1 contains "IEnumerable" and is
                    // excluded, while int or DateTime are kept.
                    bool isEnumerable = new[] { "ICollection", "IEnumerable", "IList" }.Any(q => ptype.Name.Contains(q));
                    return !isClass && !isEnumerable;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return false;
        }

        #region Select

        /// <summary>
        /// Marks the LIVE section as selected in NavigatorService and switches the cart type to
        /// Reale.
        /// </summary>
        public void Select()
        {
            try
            {
                NavigatorService.Select("LIVE");

                NavigatorService.SetTipoCarrello(SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.Reale, false);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region UpdateView

        /// <summary>
        /// Brings the list up to date when the view is shown again, without clearing it first as
        /// BindView does.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                // Turns paging back on in case an earlier empty page turned it off.
                Paging = true;

                NavigatorService.StopTimingSynchronizerLiveDetail();
                NavigatorService.StopTimingSynchronizerVirtual();
                // When the synchronize timer is still running, this only re-enables it instead of
                // starting a second one.
                StartTimingSynchronizerLive();

                _ = Task.Run(async () =>
                {
                    // The reload and scroll run on the main thread while the SignalR setup below
                    // continues on the background task, so the two are not ordered.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await SynchronizeView();

                        // Scrolls back to the row tapped before the detail was opened, then clears
                        // it so a later update does not scroll again.
                        var item = NavigatorService.GetAvvenimentoItemSelected(NavigatorService.AvvenimentoLiveItemSelected, listAvvenimenti);
                        if (item != null)
                        {
                            NavigatorService.SetScrollTop(sender: item, listAvvenimenti: listAvvenimenti);

                            NavigatorService.AvvenimentoLiveItemSelected = null;
                        }
                    });

                    // A new SignalRService replaces the old one, and the ids registered come from
                    // the rows present at that moment.
                    await InitSignalR();
                    StartSignalR();
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region RefreshView

        /// <summary>
        /// Pull-to-refresh handler: it reloads nothing and only ends the refresh indicator, on the
        /// main thread.
        /// </summary>
        private void RefreshView(object sender, EventArgs e)
        {
            try
            {
                _ = Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (listAvvenimenti != null)
                        {
                            listAvvenimenti.IsRefreshing = false;
                        }
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        public void ResetView()
        {

        }
    }
}
