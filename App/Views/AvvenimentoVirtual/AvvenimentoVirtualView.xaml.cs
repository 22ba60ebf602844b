/*
 * Shows virtual-sport events in the list control listAvvenimenti, loading them through
 * AvvenimentoVirtualViewModel.Load and rebinding the list after full loads, while paged loads
 * append to the bound collection. The constructor that takes a sport and bet type builds the
 * layout, creates the view model, registers with NavigatorService and binds. Binding starts a
 * 15-second timer that reloads through SynchronizeView, and item-visibility events page in further
 * rows when ParameterService.Optimized is true. For league sports (FlagLeague == 1) the loaded
 * rows are kept in ItemsSourceCache while the list shows a subset chosen by FilterItemsSource from
 * each row's expansion state, which UpdateItemsSource carries over between loads. Taps are routed
 * by template name to detail navigation or expand/collapse handlers.
 */
using App.Interfaces;
using App.Models;
using App.Services;
using App.ViewModels;
using Newtonsoft.Json;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.AvvenimentoVirtual
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvvenimentoVirtualView : ContentView, IView
    {

        #region Init

        /// <summary>
        /// Set to true when the sync timer starts. The timer callback returns this value, so
        /// setting it to false ends the timer at its next tick. While it is true,
        /// StartTimingSynchronizer does not start a second timer.
        /// </summary>
        public bool TimerSynchronizer { get; set; }

        public AvvenimentoVirtualViewModel ViewModel { get; set; }

        /// <summary>
        /// Passed to every Load call. FlagLeague == 1 on this model selects the league path, which
        /// adds caching, expansion carry-over and filtering.
        /// </summary>
        public SportModel Sport { get; set; }
        public TipoScommessaModel TipoScommessa { get; set; }

        /// <summary>
        /// Holds the loaded rows before filtering. It is assigned only on the league path. The
        /// expand/collapse handlers and IsWidgetExpanded read it, and paging appends to it.
        /// </summary>
        public ObservableCollection<DataItemModel> ItemsSourceCache { get; set; }

        private ObservableCollection<DataItemModel> itemsSource;
        public ObservableCollection<DataItemModel> ItemsSource
        {
            get
            {
                // Re-reads the list control's current source on each get, so the property reports
                // whatever listAvvenimenti is bound to. It is null when the list is null or its
                // source is not an ObservableCollection<DataItemModel>.
                itemsSource = listAvvenimenti?.ItemsSource as ObservableCollection<DataItemModel>;
                return itemsSource;
            }
            set
            {
                itemsSource = value;
            }
        }

        /// <summary>
        /// Page size for optimized loads. It is also the row count the list is cut back to when the
        /// first row reappears and more than this many rows are loaded.
        /// </summary>
        private int Take { get; set; } = 30;
        /// <summary>
        /// Paging starts when the appearing row is among the last Threshold rows of the bound list.
        /// </summary>
        private int Threshold { get; set; } = 15;
        /// <summary>
        /// Cleared when a page adds no rows, which stops further paging. The scroll-to-top branch
        /// and UpdateView set it back to true.
        /// </summary>
        private bool Paging { get; set; } = true;
        /// <summary>
        /// One slot, so only one _PagingDataViewSafe runs at a time and overlapping visibility
        /// events wait their turn.
        /// </summary>
        private SemaphoreSlim Semaphore { get; set; } = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Builds only the XAML. No sport, view model or timer is set up, so BindViewAvvenimenti
        /// and SynchronizeView do nothing for this instance until ViewModel is assigned.
        /// </summary>
        public AvvenimentoVirtualView()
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

        public AvvenimentoVirtualView(SportModel sport, TipoScommessaModel tipoScommessa)
        {
            try
            {
                InitializeComponent();
                this.Sport = sport;
                this.TipoScommessa = tipoScommessa;
                // Sport and TipoScommessa must be set before InitView, because the first Load
                // inside it reads them.
                this.InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The order matters. The list template is set before any rows are bound. The view model is
        /// created before BindView, because BindViewAvvenimenti skips its work when ViewModel is
        /// null. BindView's task is not awaited here, so the constructor returns while the first
        /// load is still running.
        /// </summary>
        private void InitView()
        {
            try
            {
                InitLayout();
                InitViewModel();
                InitNavigator();
                BindView();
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
                // The selector is installed only when the XAML has not already supplied an item
                // template.
                if (listAvvenimenti.ItemTemplate == null)
                {
                    listAvvenimenti.ItemTemplate = new ItemTemplateEventoSelector(null, this, Tipo.Carrello.Virtuale, false);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitNavigator()
        {
            try
            {
                // Stores this instance in NavigatorService's static slot. Any later instance that
                // runs InitView replaces it.
                NavigatorService.ViewAvvenimentiVirtual = this;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Static, so every instance shares these values. T1Synchro is the time of the last queued
        /// sync, and T2Synchro is the time of the current tick.
        /// </summary>
        private static DateTime T1Synchro { get; set; }
        private static DateTime T2Synchro { get; set; }
        private void StartTimingSynchronizer()
        {
            try
            {
                if (!this.TimerSynchronizer)
                {
                    // MinValue makes the first tick's elapsed time huge, so the first tick always
                    // queues a sync.
                    T1Synchro = DateTime.MinValue;
                    this.TimerSynchronizer = true;
                    Device.StartTimer(TimeSpan.FromSeconds(15), () =>
                    {
                        T2Synchro = DateTime.Now;
                        // Ticks arrive about every 15 s, so this is normally true. Example: with
                        // T1 at 100 s and a tick at 115 s, the difference is 15 ≥ 15 and a sync
                        // runs. Because T1 is shared across instances, another instance's recent
                        // sync can make this false.
                        bool timeOut = T2Synchro.Subtract(T1Synchro).TotalSeconds >= 15;
                        // While connectivity is broken, T1 is not advanced. The first tick after
                        // the connection returns therefore still sees a timeout and syncs.
                        if (!NavigatorService.ConnectivityBroken && timeOut)
                        {
                            T1Synchro = T2Synchro;
                            // SynchronizeView rebinds the list control, so it is marshalled to the
                            // main thread. Its task is not awaited by the timer.
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                this.SynchronizeView();
                            });
                        }
                        // Device.StartTimer keeps repeating while the callback returns true.
                        // Returning TimerSynchronizer lets other code end the loop.
                        return this.TimerSynchronizer;
                    });
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void InitViewModel()
        {
            try
            {
                this.ViewModel = new AvvenimentoVirtualViewModel();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async Task BindView()
        {
            try
            {
                // Stops the live list and live-detail synchronizers first, so their timers are not
                // running alongside this view's timer.
                NavigatorService.StopTimingSynchronizerLive();
                NavigatorService.StopTimingSynchronizerLiveDetail();
                this.StartTimingSynchronizer();
                await this.BindViewAvvenimenti();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async Task BindViewAvvenimenti()
        {
            try
            {
                if (this.ViewModel != null)
                {
                    // The waiting indicator shown here is hidden at the end of the load or in the
                    // catch block.
                    NavigatorService.ShowWaiting(false, 30);

                    // The currently bound rows are captured before Load replaces the data.
                    // UpdateItemsSource needs them to copy expansion states onto the new rows.
                    ObservableCollection<DataItemModel> itemsSourceOld = this.ItemsSource;
                    // When Optimized is true, only the first page is requested (skip 0, take Take
                    // = 30). Otherwise both arguments are null and paging is left to Load.
                    await this.ViewModel.Load(this.Sport, this.TipoScommessa, true, ParameterService.Optimized == true ? 0 : (int?)null, ParameterService.Optimized == true ? this.Take : (int?)null);
                    var avvenimenti = this.ViewModel.Models;

                    ObservableCollection<DataItemModel> itemsSource = null;
                    // With no rows returned, the existing bound collection is cleared in place so
                    // the list empties. That collection may itself be null if nothing has been
                    // bound yet.
                    if (avvenimenti != null && avvenimenti.Count >= 1)
                    {
                        itemsSource = new ObservableCollection<DataItemModel>(avvenimenti);
                    }
                    else
                    {
                        itemsSource = this.ItemsSource;
                        itemsSource?.Clear();
                    }

                    // Only league sports get expansion carry-over, the cache and filtering. Other
                    // sports bind every loaded row.
                    bool isLeague = this.Sport?.FlagLeague == 1 ? true : false;
                    if (isLeague)
                    {
                        if (itemsSource?.Count >= 1)
                        {
                            this.UpdateItemsSource(itemsSource, itemsSourceOld);
                            // When no row is expanded, the first row is expanded.
                            // FilterItemsSource then has at least one description to match, and
                            // the matching rows stay visible.
                            if (itemsSource?.Where(q => q.Expanded)?.Count() < 1)
                            {
                                itemsSource[0].Expanded = true;
                            }
                            // The cache takes the full row set before itemsSource is replaced by
                            // the visible subset. The subset is null when nothing passes the
                            // filter.
                            this.ItemsSourceCache = itemsSource;
                            itemsSource = this.FilterItemsSource(itemsSource);
                        }
                    }

                    await NavigatorService.CheckExistScommessa(itemsSource);
                    // Both the bound rows and the cache are passed on. On the non-league path the
                    // cache is whatever an earlier league load left, or null.
                    await NavigatorService.CheckExistScommessa(this.ItemsSourceCache);

                    // The handler registration runs on a thread-pool task and is not awaited, so
                    // binding continues while handlers are being attached.
                    this.RegisterEventi(itemsSource);
                    this.BindingContext = itemsSource;
                    listAvvenimenti.ItemsSource = itemsSource;
                    this.ItemsSource = itemsSource;
                    if (itemsSource?.Count >= 1)
                    {
                        // After a full reload, the list is scrolled back to its first row without
                        // animation.
                        listAvvenimenti.ScrollTo(itemsSource?.FirstOrDefault(), ScrollToPosition.Start, false);
                    }
                    // League mode reports the cache count, meaning all loaded rows, not the
                    // filtered ones shown. Example: 40 cached rows with 12 visible gives 40.
                    // SynchronizeView later uses this count as its Take.
                    NavigatorService.AvvenimentoVirtualCount = isLeague == false ? this.ItemsSource?.Count ?? 0 : this.ItemsSourceCache?.Count ?? 0;

                    NavigatorService.HideWaiting();

                    itemsSourceOld = null;
                    itemsSource = null;
                }
            }
            catch (Exception ex)
            {
                NavigatorService.HideWaiting();

                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Offset for the next page. In league mode it comes from the cache, because the bound list
        /// holds only filtered rows.
        /// </summary>
        private int Skip { get; set; }
        /// <summary>
        /// Acts only when Optimized is true. The paging work is queued onto the main thread, so
        /// this event handler returns at once.
        /// </summary>
        private void PagingDataView(object sender, ItemVisibilityEventArgs e)
        {
            try
            {
                if (ParameterService.Optimized == true)
                {
                    Task.Run(() => Device.BeginInvokeOnMainThread(() => { this.PagingDataViewSafe(e.ItemIndex); }));
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// async void, so every exception has to be caught here. The semaphore makes overlapping
        /// calls run one after another.
        /// </summary>
        private async void PagingDataViewSafe(int itemIndex)
        {
            try
            {
                await this.Semaphore.WaitAsync();
                await this._PagingDataViewSafe(itemIndex);
                this.Semaphore.Release();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        private async Task _PagingDataViewSafe(int itemIndex)
        {
            try
            {
                // One-based position of the appearing row.
                int position = itemIndex + 1;
                int threshold = this.Threshold;
                int count = this.ItemsSource?.Count ?? 0;
                // Example: with 30 bound rows and Threshold 15, the test is 15 < position. Any row
                // with itemIndex 15 or more therefore triggers the next page.
                if (count - threshold < position)
                {
                    if (this.Paging)
                    {
                        // Example: in league mode with 30 cached rows and 12 visible, Skip is 30.
                        // If the cache is null, the bound count is used instead.
                        this.Skip = this.Sport?.FlagLeague == 1 ? this.ItemsSourceCache?.Count ?? count : count;

                        ObservableCollection<DataItemModel> itemsSourceOld = this.ItemsSource;
                        // Starts empty, so an empty load leaves zero rows to append and paging is
                        // switched off below.
                        ObservableCollection<DataItemModel> itemsSource = new ObservableCollection<DataItemModel>();

                        NavigatorService.ShowWaiting(false, 30);
                        // Requests the next Take rows starting after the rows already loaded.
                        await this.ViewModel.Load(this.Sport, this.TipoScommessa, true, this.Skip, this.Take);

                        var avvenimenti = this.ViewModel.Models;
                        if (avvenimenti != null && avvenimenti.Count >= 1)
                        {
                            itemsSource = new ObservableCollection<DataItemModel>(avvenimenti);
                        }

                        bool isLeague = this.Sport?.FlagLeague == 1 ? true : false;
                        if (isLeague)
                        {
                            if (itemsSource?.Count >= 1)
                            {
                                // The old rows are the bound, filtered list, so expansion states
                                // are copied only from rows that were on screen.
                                this.UpdateItemsSource(itemsSource, itemsSourceOld);
                                if (itemsSource?.Where(q => q.Expanded)?.Count() < 1)
                                {
                                    itemsSource[0].Expanded = true;
                                }
                                // The first league page becomes the cache itself. Later pages are
                                // concatenated into a new collection holding the earlier rows plus
                                // the new ones.
                                this.ItemsSourceCache = this.ItemsSourceCache == null ? itemsSource : new ObservableCollection<DataItemModel>(this.ItemsSourceCache.Concat(itemsSource));
                                // Only the new page is filtered, so the expanded descriptions come
                                // from this page's rows alone.
                                itemsSource = this.FilterItemsSource(itemsSource);
                            }
                        }

                        await NavigatorService.CheckExistScommessa(itemsSource);
                        await NavigatorService.CheckExistScommessa(this.ItemsSourceCache);

                        this.RegisterEventi(itemsSource);
                        // The rows are appended to the collection the list is already bound to, so
                        // the list grows through collection-change notifications without being
                        // rebound.
                        if (itemsSource?.Count >= 1)
                        {
                            foreach (var item in itemsSource)
                            {
                                this.ItemsSource.Add(item);
                            }
                        }
                        else
                        {
                            // Paging also stops when a league page has rows but none of them pass
                            // the filter, because FilterItemsSource returns null in that case.
                            this.Paging = false;
                        }
                        NavigatorService.AvvenimentoVirtualCount = isLeague == false ? this.ItemsSource?.Count ?? 0 : this.ItemsSourceCache?.Count ?? 0;

                        NavigatorService.HideWaiting();

                        itemsSourceOld = null;
                        itemsSource = null;
                    }
                }
                else if (position <= 1 && count > this.Take)
                {
                    // Reached when the first row appears and more rows are bound than one page
                    // holds. The list is cut back to its first Take rows and paging restarts.
                    // Example: 75 rows bound and row 0 appears gives 30 kept, Skip 0, Paging true.
                    this.Skip = 0;
                    this.Paging = true;

                    var itemSourceOld = this.ItemsSource;
                    // Skip is 0 here, so this takes the first Take rows of the bound list. That is
                    // more than Take, so the list cannot be null at this point.
                    var itemsSourceRemove = this.ItemsSource?.Skip(this.Skip)?.Take(this.Take)?.ToList();
                    ObservableCollection<DataItemModel> itemsSource = new ObservableCollection<DataItemModel>(itemsSourceRemove);
                    // The trimmed copy is assigned to the backing field first; the list itself is
                    // rebound with the resulting rows further down.
                    this.ItemsSource = new ObservableCollection<DataItemModel>(itemsSource);

                    bool isLeague = this.Sport?.FlagLeague == 1 ? true : false;
                    if (isLeague)
                    {
                        if (itemsSource?.Count >= 1)
                        {
                            this.UpdateItemsSource(itemsSource, itemSourceOld);
                            if (itemsSource?.Where(q => q.Expanded)?.Count() < 1)
                            {
                                itemsSource[0].Expanded = true;
                            }
                            // The cache is replaced by a copy of the trimmed rows, so the next
                            // page's Skip is based on their count.
                            this.ItemsSourceCache = new ObservableCollection<DataItemModel>(itemsSource);
                            itemsSource = this.FilterItemsSource(itemsSource);
                        }
                    }

                    await NavigatorService.CheckExistScommessa(itemsSource);
                    await NavigatorService.CheckExistScommessa(this.ItemsSourceCache);

                    this.RegisterEventi(itemsSource);
                    this.BindingContext = itemsSource;
                    listAvvenimenti.ItemsSource = itemsSource;
                    this.ItemsSource = itemsSource;
                    NavigatorService.AvvenimentoVirtualCount = isLeague == false ? this.ItemsSource?.Count ?? 0 : this.ItemsSourceCache?.Count ?? 0;

                    itemsSource = null;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Returns a new collection of the rows to show, or null when the input is empty, nothing
        /// matches or an exception occurs. Manifestazione header rows always pass. Live rows pass
        /// when they start within the live timeout and their description is expanded. Widget rows
        /// pass when their Manifestazione is expanded. Any other non-header row passes when its
        /// Avvenimento's description is expanded.
        /// </summary>
        private ObservableCollection<DataItemModel> FilterItemsSource(ObservableCollection<DataItemModel> itemsSource)
        {
            try
            {
                if (itemsSource?.Count >= 1)
                {
                    var now = DateTime.Now;
                    var timeoutLive = ParameterService.TimeoutVirtualLive;
                    var templateNameManifestazione = DataItemModel.TemplateName_.TemplateItemVirtualManifestazione;
                    var templateNameLive = DataItemModel.TemplateName_.TemplateItemVirtualLive;
                    var templateNameWidget = DataItemModel.TemplateName_.TemplateItemVirtualWidget;
                    // Collects the description of every expanded row, whatever its template.
                    // Toggling a header row therefore shows or hides all rows that share its
                    // description.
                    var descrizioniManifestazioniExpanded = itemsSource.Where((q) => q.Expanded)?.Select(q => q.DescrizioneManifestazione)?.ToList();
                    // The start time minus now is compared in milliseconds, so events that have
                    // already started give a negative value and pass. Example: with a timeout of
                    // 60000, a live row starting in 45 s passes (45000 ≤ 60000), and one starting
                    // in 90 s is dropped.
                    var itemsSourceFilter = itemsSource.Where((q) => (q.TemplateName == templateNameManifestazione ||
                                                                      (q.TemplateName == templateNameLive && q.DataManifestazione != null && (q.DataManifestazione?.Subtract(now).TotalMilliseconds <= timeoutLive) && descrizioniManifestazioniExpanded.Contains(q.DescrizioneManifestazione)) ||
                                                                      (q.TemplateName == templateNameWidget && q.Manifestazione != null && q.Manifestazione.Expanded)) ||
                                                                      (q.TemplateName != templateNameManifestazione && q.Avvenimento != null && descrizioniManifestazioniExpanded.Contains(q.Avvenimento.DescrizioneManifestazione)))?.ToList();
                    if (itemsSourceFilter?.Count >= 1)
                    {
                        return new ObservableCollection<DataItemModel>(itemsSourceFilter);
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
        /// Copies expansion state from the previous rows onto freshly loaded ones by changing the
        /// new items in place. Header rows are matched by DescrizioneManifestazione. Live and
        /// widget rows are matched by their Manifestazione's Data and Descrizione.
        /// </summary>
        private void UpdateItemsSource(ObservableCollection<DataItemModel> itemsSource, ObservableCollection<DataItemModel> itemsSourceOld)
        {
            try
            {
                if (itemsSource?.Count >= 1)
                {
                    // Manifestazione
                    var templateNameManifestazione = DataItemModel.TemplateName_.TemplateItemVirtualManifestazione;
                    var itemsSourceManifestazione = itemsSource.Where(q => q.TemplateName == templateNameManifestazione)?.ToList();
                    if (itemsSourceManifestazione?.Count >= 1 && itemsSourceOld?.Count >= 1)
                    {
                        foreach (var dataItem in itemsSourceManifestazione)
                        {
                            var descrizioneManifestazione = dataItem.DescrizioneManifestazione;
                            // Takes the first old header with the same description. Headers that
                            // are new in this load keep the Expanded value they were loaded with.
                            DataItemModel dataItemOld = itemsSourceOld.FirstOrDefault(q => q.TemplateName == templateNameManifestazione && q.DescrizioneManifestazione == descrizioneManifestazione);
                            if (dataItemOld != null)
                            {
                                dataItem.Expanded = dataItemOld.Expanded;
                            }
                        }
                    }
                    // Live e widget
                    var templateNameLive = DataItemModel.TemplateName_.TemplateItemVirtualLive;
                    var templateNameWidget = DataItemModel.TemplateName_.TemplateItemVirtualWidget;
                    var itemsSourceWidget = itemsSource.Where(q => q.TemplateName == templateNameWidget || q.TemplateName == templateNameLive)?.ToList();
                    if (itemsSourceWidget?.Count >= 1 && itemsSourceOld?.Count >= 1)
                    {
                        foreach (var dataItem in itemsSourceWidget)
                        {
                            var manifestazione = dataItem.Manifestazione;
                            // Old live and widget rows for the same event are found by comparing
                            // both Data and Descrizione of their Manifestazione.
                            var dataItemOldSource = itemsSourceOld.Where(q => (q.TemplateName == templateNameWidget || q.TemplateName == templateNameLive) && q.Manifestazione != null && q.Manifestazione.Data == manifestazione.Data && q.Manifestazione.Descrizione == manifestazione.Descrizione)?.ToList();
                            if (dataItemOldSource?.Count() >= 1)
                            {
                                // Each matching old row assigns its state in turn, so when there
                                // are several matches the last one decides.
                                foreach (var dataItemOld in dataItemOldSource)
                                {
                                    var manifestazioneOld = dataItemOld.Manifestazione;
                                    if (manifestazioneOld != null)
                                    {
                                        // Manifestazione
                                        manifestazione.Expanded = manifestazioneOld.Expanded;
                                        // Live e widget
                                        dataItem.ExpandedVirtual = manifestazione?.Expanded ?? false;
                                    }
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

        /// <summary>
        /// Reloads and rebinds in place, for the timer, pull-to-refresh and UpdateView. With paging
        /// active, it requests rows 0 to AvvenimentoVirtualCount in one call, covering everything
        /// loaded so far. Example: after two pages the count is 60, so it calls Load with skip 0
        /// and take 60.
        /// </summary>
        private async Task SynchronizeView()
        {
            try
            {
                if (this.ViewModel != null)
                {
                    ObservableCollection<DataItemModel> itemsSourceOld = this.ItemsSource;
                    await this.ViewModel.Load(this.Sport, this.TipoScommessa, true, this.Paging == true && ParameterService.Optimized == true ? 0 : (int?)null, this.Paging == true && ParameterService.Optimized == true ? NavigatorService.AvvenimentoVirtualCount : (int?)null);
                    var avvenimenti = this.ViewModel.Models;

                    ObservableCollection<DataItemModel> itemsSource = null;
                    if (avvenimenti != null && avvenimenti.Count >= 1)
                    {
                        itemsSource = new ObservableCollection<DataItemModel>(avvenimenti);
                    }
                    else
                    {
                        itemsSource = this.ItemsSource;
                        itemsSource?.Clear();
                    }

                    bool isLeague = this.Sport?.FlagLeague == 1 ? true : false;
                    if (isLeague)
                    {
                        if (itemsSource?.Count >= 1)
                        {
                            this.UpdateItemsSource(itemsSource, itemsSourceOld);
                            if (itemsSource?.Where(q => q.Expanded)?.Count() < 1)
                            {
                                itemsSource[0].Expanded = true;
                            }
                            // The cache is replaced by the full reload, not appended to.
                            this.ItemsSourceCache = itemsSource;
                            itemsSource = this.FilterItemsSource(itemsSource);
                        }
                    }

                    await NavigatorService.CheckExistScommessa(itemsSource);
                    await NavigatorService.CheckExistScommessa(this.ItemsSourceCache);

                    this.RegisterEventi(itemsSource);
                    // While any widget in the refreshed cache is expanded, the new rows are not
                    // bound. The list keeps its current collection, even though the cache and the
                    // rows' expansion states have already been refreshed.
                    if (!this.IsWidgetExpanded())
                    {
                        this.BindingContext = itemsSource;
                        listAvvenimenti.ItemsSource = itemsSource;
                        this.ItemsSource = itemsSource;
                    }

                    itemsSourceOld = null;
                    itemsSource = null;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// True when any widget row in the cache has an expanded Manifestazione. It is false when
        /// the cache is null or empty, which includes every non-league sport, or when an exception
        /// occurs.
        /// </summary>
        private bool IsWidgetExpanded()
        {
            try
            {
                bool isWidgetExpanded = false;
                var itemsSource = this.ItemsSourceCache;
                if (itemsSource?.Count >= 1)
                {
                    var templateNameWidget = DataItemModel.TemplateName_.TemplateItemVirtualWidget;
                    isWidgetExpanded = itemsSource.Count(q => q.TemplateName == templateNameWidget && q.Manifestazione != null && q.Manifestazione.Expanded) >= 1 ? true : false;
                }
                return isWidgetExpanded;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        private async Task RegisterEventi(ObservableCollection<DataItemModel> dataItems)
        {
            try
            {
                // The loop runs on the thread pool and the caller does not wait for it to finish.
                await Task.Run(() => { this.RegisterEventiSafe(dataItems); });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Removing a handler before adding it leaves exactly one subscription per item, even when
        /// the same rows are registered again after each rebind. Event and bet rows open the detail
        /// view, live rows toggle the widget, and header rows toggle their group. Rows with other
        /// templates get no handler.
        /// </summary>
        private void RegisterEventiSafe(ObservableCollection<DataItemModel> dataItems)
        {
            try
            {
                if (dataItems != null)
                {
                    foreach (var dataItem in dataItems)
                    {
                        if (dataItem.TemplateName == DataItemModel.TemplateName_.TemplateItemVirtualAvvenimento || dataItem.TemplateName == DataItemModel.TemplateName_.TemplateItemVirtualScommesse)
                        {
                            dataItem.ItemTapped -= new DataItemModel.ItemTappedHandler(ShowDettaglioAvvenimento);
                            dataItem.ItemTapped += new DataItemModel.ItemTappedHandler(ShowDettaglioAvvenimento);
                        }
                        else if (dataItem.TemplateName == DataItemModel.TemplateName_.TemplateItemVirtualLive)
                        {
                            dataItem.ItemTapped -= new DataItemModel.ItemTappedHandler(ShowHideWidgetVirtualLive);
                            dataItem.ItemTapped += new DataItemModel.ItemTappedHandler(ShowHideWidgetVirtualLive);
                        }
                        else if (dataItem.TemplateName == DataItemModel.TemplateName_.TemplateItemVirtualManifestazione)
                        {
                            dataItem.ItemTapped -= new DataItemModel.ItemTappedHandler(ShowHideManifestazione);
                            dataItem.ItemTapped += new DataItemModel.ItemTappedHandler(ShowHideManifestazione);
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
        /// Acts only for league sports. It flips the tapped header's expansion, then refilters the
        /// cached rows and rebinds the list without reloading any data.
        /// </summary>
        public void ShowHideManifestazione(object sender)
        {
            try
            {
                var dataItem = sender as DataItemModel;
                if (dataItem != null)
                {
                    if (this.Sport?.FlagLeague == 1)
                    {
                        if (dataItem != null)
                        {
                            dataItem.Expanded = !dataItem.Expanded;
                            // Filtering starts from the cache, not the bound list, so rows that
                            // were hidden can reappear.
                            var itemsSource = this.ItemsSourceCache;
                            itemsSource = this.FilterItemsSource(itemsSource);
                            this.RegisterEventi(itemsSource);
                            this.BindingContext = itemsSource;
                            listAvvenimenti.ItemsSource = itemsSource;
                            this.ItemsSource = itemsSource;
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
        /// Flips the tapped live row's Manifestazione expansion and mirrors it into
        /// ExpandedVirtual. It then applies the same state to every cached live and widget row for
        /// that event, and refilters the cache into the list without reloading.
        /// </summary>
        private void ShowHideWidgetVirtualLive(object sender)
        {
            try
            {
                var dataItem = sender as DataItemModel;
                var manifestazione = dataItem?.Manifestazione;
                if (manifestazione != null)
                {
                    manifestazione.Expanded = !manifestazione.Expanded;
                    dataItem.ExpandedVirtual = manifestazione?.Expanded ?? false;
                    this.UpdateItemSource(dataItem);
                    var itemsSource = this.ItemsSourceCache;
                    itemsSource = this.FilterItemsSource(itemsSource);
                    this.BindingContext = itemsSource;
                    listAvvenimenti.ItemsSource = itemsSource;
                    this.ItemsSource = itemsSource;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Propagates the tapped row's expansion to every cached live and widget row whose
        /// Manifestazione has the same Data and Descrizione. This keeps a live row and its widget
        /// opening and closing together.
        /// </summary>
        private void UpdateItemSource(DataItemModel dataItem)
        {
            try
            {
                if (dataItem != null)
                {
                    var itemsSource = this.ItemsSourceCache;
                    var manifestazione = dataItem.Manifestazione;
                    if (manifestazione != null && itemsSource?.Count >= 1)
                    {
                        var templateNameLive = DataItemModel.TemplateName_.TemplateItemVirtualLive;
                        var templateNameWidget = DataItemModel.TemplateName_.TemplateItemVirtualWidget;
                        var itemsSourceWidget = itemsSource.Where(q => (q.TemplateName == templateNameWidget || q.TemplateName == templateNameLive) &&
                                                                        q.Manifestazione != null && q.Manifestazione.Data == manifestazione.Data && q.Manifestazione.Descrizione == manifestazione.Descrizione)?.ToList();
                        if (itemsSourceWidget?.Count >= 1)
                        {
                            foreach (var dataItemToUpdate in itemsSourceWidget)
                            {
                                var manifestazioneToUpdate = dataItemToUpdate.Manifestazione;
                                if(manifestazioneToUpdate !=null)
                                {
                                    // Manifestazione
                                    manifestazioneToUpdate.Expanded = manifestazione.Expanded;
                                    // Live e widget
                                    dataItemToUpdate.ExpandedVirtual = manifestazione?.Expanded ?? false;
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

        private void ShowDettaglioAvvenimento(object sender)
        {
            try
            {
                var dataItem = sender as DataItemModel;
                if (dataItem != null)
                {
                    var avvenimento = dataItem?.Avvenimento;
                    if (avvenimento != null)
                    {
                        // The group and bet-type-group models are built with code 0 and
                        // description VIRTUAL. The manifestazione model takes the event's own code
                        // and description.
                        var gruppoManifestazione = new GruppoManifestazioneModel() { Codice = 0, Descrizione = "VIRTUAL" };
                        var manifestazione = new ManifestazioneModel() { Codice = avvenimento.CodiceManifestazione, Descrizione = avvenimento.DescrizioneManifestazione };
                        var gruppoTipoScommessa = new GruppoTipoScommessaModel() { Codice = 0, Descrizione = "VIRTUAL" };

                        // Remembered so that UpdateView can scroll back to this row when the list
                        // is shown again.
                        NavigatorService.AvvenimentoVirtualItemSelected = dataItem;
                        NavigatorService.ShowDettaglioAvvenimento(this.Sport, gruppoManifestazione, manifestazione, avvenimento, gruppoTipoScommessa, true, false, false, true, false);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Eventi

        public void Select()
        {
            try
            {
                // Selects the VIRTUAL section and switches the cart to the virtual type.
                NavigatorService.Select("VIRTUAL");
                NavigatorService.SetTipoCarrello(Tipo.Carrello.Virtuale, false);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Refreshes the list when it is shown again. Paging is reset so the sync reloads rows from
        /// 0. The countdown and live timers are stopped and this view's timer is restarted if it is
        /// not running.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                this.Paging = true;
                NavigatorService.StopTimingCountdownVirtual();
                NavigatorService.StopTimingSynchronizerLive();
                NavigatorService.StopTimingSynchronizerLiveDetail();
                this.StartTimingSynchronizer();
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await this.SynchronizeView();
                    // Scroll item
                    var item = NavigatorService.GetAvvenimentoItemSelected(NavigatorService.AvvenimentoVirtualItemSelected, listAvvenimenti);
                    if (item != null)
                    {
                        NavigatorService.SetScrollTop(item, null, listAvvenimenti);
                    }
                    await NavigatorService.CheckExistScommessa(this.ItemsSource);
                    NavigatorService.AvvenimentoVirtualItemSelected = null;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Pull-to-refresh handler. It runs the sync on the main thread and only then clears the
        /// list's refreshing indicator.
        /// </summary>
        private void RefreshView(object sender, EventArgs e)
        {
            try
            {
                Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await this.SynchronizeView();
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

        #region Others

        public void ResetView()
        {
        }

        #endregion
    }
}
