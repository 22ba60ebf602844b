/*
 * Shows a list of DataItemIppicaModel rows and the toolbar around it: date labels, sort toggle,
 * race-type icon, search bar and filter panel. Every load goes through CorsaViewModel.Load with
 * the same shared inputs: Data, TipoOrdinamento, the stored ShowingTipoCorsa flag, Ippodromo and
 * the search text. When ParameterService.Optimized is on, rows arrive in pages of Take as the user
 * scrolls near the end, and a 15-second timer reloads the list through SynchronizeView.
 * Construction runs InitView, which registers the view with NavigatorService, sets defaults,
 * creates the view model and filter view, and only then binds. NavigatorService also carries the
 * row count, the active filters and the selected item that later loads scroll back to.
 */
namespace App.Views {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using global::App.Controls;
    using global::App.Interfaces;
    using global::App.Models;
    using global::App.Services;
    using global::App.ViewModels;
    using global::App.Views.Filtro;
    using SharedLayer.BusinessLogic.Enumeration;
    using SharedLayer.Models;
    using Xamarin.Forms;
    
    
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\Corsa\\CorsaView.xaml")]
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class CorsaView : global::Xamarin.Forms.ContentView, IView {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.StackLayout panelBar;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.Label lblTitolo;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.Label lblToday;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.Label lblTomorrow;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Syncfusion.XForms.Buttons.SfButton btnLegenda;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.Image imgLegenda;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Syncfusion.XForms.Buttons.SfButton btnTipoCorsa;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.Image imgTipoCorsa;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Syncfusion.XForms.Buttons.SfButton btnOrdineCronologico;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.Image imgOrdineCronologico;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Syncfusion.XForms.Buttons.SfButton btnSearch;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.Image imgSearch;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Syncfusion.XForms.Buttons.SfButton btnFilter;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.Image imgFilter;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.StackLayout stackLegenda;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.StackLayout panelSearchBar;
        
        /// <summary>
        /// Search entry; its Text is read on every load, refresh and paging step, so whatever is
        /// typed counts even before StartSearch runs.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::App.Controls.EntryAdvanced txtSearch;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Syncfusion.XForms.Buttons.SfButton btnStartSearch;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Syncfusion.XForms.Buttons.SfButton btnCloseSearch;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.StackLayout panelAvvenimenti;
        
        /// <summary>
        /// Row list; its ItemsSource is what the ItemsSource property reads back, and paging
        /// appends to that same collection.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.ListView listCorse;
        
        /// <summary>
        /// Overlay shown and hidden together with panelFiltriIppica, so the two always share one
        /// visibility state.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.StackLayout panelFiltriOpacity;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.StackLayout panelFiltriIppica;
        
        /// <summary>
        /// Holds the single FiltroIppicaView added by InitFiltroIppica; the filter methods find it
        /// with Cast and FirstOrDefault, so any child of another type makes them throw into their
        /// catch blocks.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.StackLayout panelFiltriView;
        
        /// <summary>
        /// Backing value for ItemsSource; the getter overwrites it from listCorse on every read.
        /// </summary>
        private ObservableCollection<DataItemIppicaModel> itemsSource;
        
        /// <summary>
        /// Both the guard against starting a second sync timer and the timer's keep-alive: the
        /// timer callback returns it, so while it is true the timer repeats and once it is false
        /// the timer stops at its next tick.
        /// </summary>
        public bool TimerSynchronizer {
            get;
            set;
        }
        
        /// <summary>
        /// Date passed to every Load; InitParameters sets it to today and nothing else in this view
        /// changes it.
        /// </summary>
        public DateTime? Data {
            get;
            set;
        }
        
        /// <summary>
        /// Sort mode as the int value of Tipo.OrdinamentoIppica; forced to Cronologico whenever
        /// Ippodromo is set.
        /// </summary>
        public int? TipoOrdinamento {
            get;
            set;
        }
        
        /// <summary>
        /// Optional; when set, the sort button is hidden and only chronological order is used. The
        /// second constructor sets it before binding.
        /// </summary>
        public IppodromoModel Ippodromo {
            get;
            set;
        }
        
        public CorsaViewModel ViewModel {
            get;
            set;
        }
        
        public DataItemIppicaModel SelectedCorsa {
            get;
            set;
        }
        
        /// <summary>
        /// Offset of the next page; paging sets it to the current row count before loading more.
        /// </summary>
        private int Skip {
            get;
            set;
        }
        
        /// <summary>
        /// Page size of 30, used for the first optimized load, each extra page and as the minimum
        /// refresh size.
        /// </summary>
        private int Take {
            get;
            set;
        } = 30;

        /// <summary>
        /// A new page is requested once a row within the last 15 of the list comes into view.
        /// </summary>
        private int Threshold {
            get;
            set;
        } = 15;
        
        /// <summary>
        /// Whether more pages may still be requested; turned off when a page comes back empty and
        /// back on by BindView, UpdateView or a return to the top.
        /// </summary>
        private bool Paging {
            get;
            set;
        } = true;
        
        /// <summary>
        /// The list control is the source of truth: the getter re-reads listCorse.ItemsSource and
        /// yields null if it is not an ObservableCollection of DataItemIppicaModel, while the
        /// setter only stores the field.
        /// </summary>
        public ObservableCollection<DataItemIppicaModel> ItemsSource {
            get {
                this.itemsSource = this.listCorse.ItemsSource as ObservableCollection<DataItemIppicaModel>;
                return this.itemsSource;
            }
            set
            {
                this.itemsSource = value;
            }
        }

        public bool ShowLegenda {
            get;
            set;
        } = true;

        /// <summary>
        /// Allows one paging step at a time, so two rows appearing together cannot both load and
        /// append the same page.
        /// </summary>
        private SemaphoreSlim Semaphore {
            get;
            set;
        } = new SemaphoreSlim(1, 1);
        
        /// <summary>
        /// Builds the view with no Ippodromo; errors during setup go to App.ManageException instead
        /// of leaving the constructor.
        /// </summary>
        public CorsaView() {
            try {
                this.InitializeComponent();
                
                this.InitView();
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Sets Ippodromo before InitView so the first BindViewTipoOrdinamento already hides the
        /// sort button and forces chronological order.
        /// </summary>
        public CorsaView(IppodromoModel ippodromo) {
            try {
                this.InitializeComponent();
                this.Ippodromo = ippodromo;
                
                this.InitView();
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Runs as async void from the constructor, so the constructor returns before binding
        /// finishes. The order matters: defaults and the view model must exist before BindView
        /// reads them, and the filter view must be in place before BindViewFiltro looks for it.
        /// </summary>
        private async void InitView() {
            try {
                this.InitNavigator();
                
                this.InitParameters();
                
                this.InitLayout();
                
                this.InitViewModel();
                
                this.InitFiltroIppica();

                await this.BindView();
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Publishes this instance as NavigatorService.ViewCorsa so other code can reach it.
        /// </summary>
        private void InitNavigator() {
            try {
                NavigatorService.ViewCorsa = this;
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Starting state: today's date and chronological order.
        /// </summary>
        private void InitParameters() {
            try {
                this.Data = DateTime.Today;
                this.TipoOrdinamento = (int)Tipo.OrdinamentoIppica.Cronologico;
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        private void InitViewModel() {
            try {
                this.ViewModel = new CorsaViewModel();
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Installs ItemTemplateCorsaSelector only when the markup gave listCorse no template, so a
        /// template set there is kept.
        /// </summary>
        private void InitLayout() {
            try {
                if (this.listCorse is not null && this.listCorse.ItemTemplate is null) {
                    this.listCorse.ItemTemplate = new ItemTemplateCorsaSelector();
                }
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Clears panelFiltriView first so it holds exactly one FiltroIppicaView, which the later
        /// FirstOrDefault lookups rely on.
        /// </summary>
        private void InitFiltroIppica() {
            try {
                FiltroIppicaView view = new FiltroIppicaView(null);
                
                this.panelFiltriView.Children.Clear();
                this.panelFiltriView.Children.Add(view);
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Full rebind: reopens paging and then runs every Bind step on the main thread.
        /// </summary>
        public async Task BindView() {
            try {
                Paging = true;

                // The await covers only posting the work to the main thread; the Bind steps run
                // afterwards, and BindViewCorse inside is started without being awaited.
                await Task.Run(() => {
                    Device.BeginInvokeOnMainThread(() => {
                        this.StartTimingSynchronizerIppica();
                        
                        this.BindViewHeader();
                        
                        this.BindViewTipoOrdinamento();
                        
                        this.BindViewTipoCorsa();

                        this.BindViewFiltro();
                        
                        this.BindViewCorse();
                    });
                });
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Orange filter icon when the filter view reports Active, white otherwise; with no filter
        /// view the icon is left as it is.
        /// </summary>
        public void BindViewFiltro() {
            try {
                // Cast throws if panelFiltriView holds a child of another type; the catch below
                // absorbs it.
                FiltroIppicaView view = this.panelFiltriView.Children.Cast<FiltroIppicaView>().FirstOrDefault();
                
                if (view is not null) {
                    bool active = view.Active;
                    
                    this.imgFilter.Source = active ? "icon_filter_orange" : "icon_filter_white";
                }
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Reloads the first page (or everything when not optimized) and replaces the list's
        /// collection, which drops any rows paged in before. It publishes the new row count and
        /// scrolls back to a previously selected row if it is still listed.
        /// </summary>
        public async Task BindViewCorse() {
            try {
                if (this.ViewModel is not null) {
                    NavigatorService.ShowWaiting(false, 30);

                    DateTime? data = Data;
                    int? tipoOrdinamento = TipoOrdinamento;
                    
                    IppodromoModel ippodromo = Ippodromo;
                    string testo = this.txtSearch.Text;
                    // The flag defaults to false when nothing is stored.
                    bool showingTipoCorsa = StorageService.GetValue<bool?>(ParameterService.ShowingTipoCorsa) ?? false;

                    // Optimized mode asks for rows 0 to Take-1; otherwise both bounds are null.
                    int? skip = ParameterService.Optimized ? 0 : null;
                    int? take = ParameterService.Optimized ? Take : null;

                    // Sixth argument is false here; SynchronizeView passes true.
                    await this.ViewModel.Load(data, tipoOrdinamento, showingTipoCorsa, ippodromo, testo, false, skip, take);
                    
                    IList<DataItemIppicaModel> models = this.ViewModel?.Models;

                    // Starts empty so an empty or null result still gives the list a collection
                    // that paging can later append to.
                    ObservableCollection<DataItemIppicaModel> itemsSource = new ObservableCollection<DataItemIppicaModel>();
                    
                    if (models is not null && models.Count >= 1) {
                        itemsSource = new ObservableCollection<DataItemIppicaModel>(models);
                    }

                    // The same collection becomes the binding context, the list's source and the
                    // ItemsSource value, so paging appends and the bound UI see one instance.
                    this.BindingContext = itemsSource;
                    
                    this.listCorse.ItemsSource = itemsSource;
                    
                    this.ItemsSource = itemsSource;
                    
                    // Scrolling is posted to the main thread after the list has its new rows; rows
                    // match on Corsa.NumeroAvvenimento, and no match means no scroll.
                    if (itemsSource?.Count >= 1) {
                        Device.BeginInvokeOnMainThread(() => {
                            if (NavigatorService.AvvenimentoCorsaItemSelected is not null) {
                                DataItemIppicaModel item = itemsSource.Where(q => q?.Corsa?.NumeroAvvenimento == NavigatorService.AvvenimentoCorsaItemSelected.Corsa?.NumeroAvvenimento).FirstOrDefault();
                                
                                if (item is not null) {
                                    this.listCorse.ScrollTo(item, ScrollToPosition.Center, false);
                                }
                                
                                this.SelectedCorsa = null;
                            }
                        });
                    }

                    // SynchronizeView uses this count as its take, so a refresh reloads as many
                    // rows as are shown now.
                    NavigatorService.IppicaCorseCount = this.ItemsSource?.Count ?? 0;
                    NavigatorService.HideWaiting(true);
                }
            }
            catch (Exception ex) {
                // Hides the waiting indicator on failure too, so it is not left on screen.
                NavigatorService.HideWaiting(true);

                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Does nothing unless ParameterService.Optimized is true; the work is posted to the main
        /// thread rather than run inside the list's event.
        /// </summary>
        private void PagingDataView(object sender, ItemVisibilityEventArgs e) {
            try {
                if (ParameterService.Optimized is true) {
                    Task.Run(() => {
                        Device.BeginInvokeOnMainThread(() => {
                            this.PagingDataViewSafe(e.ItemIndex);
                        });
                    });
                }
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Async void: waits for the semaphore, runs one paging step, then releases it so the next
        /// step can start.
        /// </summary>
        private async void PagingDataViewSafe(int itemIndex) {
            try {
                await this.Semaphore.WaitAsync();

                await this._PagingDataViewSafe(itemIndex);

                this.Semaphore.Release();
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Decides from the index of the row that came into view whether to load the next page or
        /// to go back to first-page state.
        /// </summary>
        private async Task _PagingDataViewSafe(int itemIndex) {
            try {
                // first is the 1-based position of that row.
                int first = itemIndex + 1;
                
                int threshold = Threshold;
                int count = ItemsSource?.Count ?? 0;
                // Example: 30 rows and threshold 15 give refIndex 15; the row at index 15 has
                // first 16 > 15 and triggers a load, while index 14 gives first 15 and does not.
                int refIndex = count - threshold;
                
                int second = 1;
                
                // Near the end a page is loaded only while Paging is true, so after an empty page
                // scrolling to the end no longer calls Load.
                if (refIndex < first) {
                    if (Paging) {
                        // The next page starts right after the loaded rows: with 30 rows Skip is
                        // 30 and Take 30, asking for rows 30 to 59.
                        Skip = count;
                        
                        ObservableCollection<DataItemIppicaModel> itemsSource = new ObservableCollection<DataItemIppicaModel>();

                        NavigatorService.ShowWaiting(false, 30);
                        
                        DateTime? data = Data;
                        int? tipoOrdinamento = TipoOrdinamento;
                        
                        IppodromoModel ippodromo = Ippodromo;
                        string testo = this.txtSearch.Text;
                        bool showingTipoCorsa = StorageService.GetValue<bool?>(ParameterService.ShowingTipoCorsa) ?? false;
                        
                        // New rows are appended to the existing collection one by one, so the list
                        // keeps its position instead of being rebound.
                        await this.ViewModel.Load(data, tipoOrdinamento, showingTipoCorsa, ippodromo, testo, false, Skip, Take);
                        
                        IList<DataItemIppicaModel> models = this.ViewModel?.Models;
                        
                        if (models is not null && models.Count >= 1) {
                            itemsSource = new ObservableCollection<DataItemIppicaModel>(models);
                        }
                        
                        if (itemsSource?.Count >= 1) {
                            foreach (DataItemIppicaModel model in itemsSource) {
                                this.ItemsSource.Add(model);
                            }
                        }
                        else {
                            // An empty page means there is no more data; further paging stays off
                            // until something turns it back on.
                            Paging = false;
                        }
                        
                        NavigatorService.IppicaCorseCount = this.ItemsSource?.Count ?? 0;
                        NavigatorService.HideWaiting(true);
                    }
                }
                else if (first <= second && count > Take) {
                    Skip = 0;
                    Paging = true;
                    
                    ObservableCollection<DataItemIppicaModel> itemsSource = this.ItemsSource;
                    
                    // Keeps the first Take rows of the current collection.
                    IList<DataItemIppicaModel> ts = itemsSource?.Skip(Skip).Take(Take).ToList();
                    
                    this.ItemsSource = new ObservableCollection<DataItemIppicaModel>(ts);
                    
                    NavigatorService.IppicaCorseCount = this.ItemsSource?.Count ?? 0;
                }
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Timer-driven refresh: reloads with the current inputs and rebinds without showing the
        /// waiting indicator.
        /// </summary>
        private async Task SynchronizeView() {
            try {
                if (this.ViewModel is not null) {
                    DateTime? data = Data;
                    int? tipoOrdinamento = TipoOrdinamento;
                    
                    IppodromoModel ippodromo = Ippodromo;
                    string testo = this.txtSearch.Text;
                    bool showingTipoCorsa = StorageService.GetValue<bool?>(ParameterService.ShowingTipoCorsa) ?? false;
                    bool paging = this.Paging;
                    
                    // The refresh reloads from the start, as many rows as are currently shown (at
                    // least one page), so
                    // rows already paged in stay listed. Example: with 60 rows loaded, it asks for
                    // skip 0 and take 60. With paging stopped or not optimized, both values are
                    // null.
                    int? skip = ParameterService.Optimized & paging ? default(int) : null;
                    int? take = ParameterService.Optimized & paging ? Math.Max(NavigatorService.IppicaCorseCount, Take) : null;
                    
                    // Sixth argument is true, where the user-started loads pass false.
                    await this.ViewModel.Load(data, tipoOrdinamento, showingTipoCorsa, ippodromo, testo, true, skip, take);

                    IList<DataItemIppicaModel> models = this.ViewModel?.Models;

                    // As in BindViewCorse, a null or empty result becomes an empty collection
                    // rather than null.
                    ObservableCollection<DataItemIppicaModel> itemsSource = new ObservableCollection<DataItemIppicaModel>();
                    
                    if (models is not null && models.Count >= 1) {
                        itemsSource = new ObservableCollection<DataItemIppicaModel>(models);
                    }
                    
                    this.BindingContext = itemsSource;

                    this.listCorse.ItemsSource = itemsSource;

                    this.ItemsSource = itemsSource;
                }
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// T1Synchro is the time of the last accepted tick and T2Synchro the current tick; both are
        /// static, so the 15-second gate is shared by every CorsaView instance.
        /// </summary>
        private static DateTime T1Synchro { get; set; }
        
        private static DateTime T2Synchro { get; set; }
        
        /// <summary>
        /// Starts at most one repeating 15-second timer per instance; later calls do nothing while
        /// TimerSynchronizer is true.
        /// </summary>
        private void StartTimingSynchronizerIppica() {
            try {
                // Resetting T1Synchro to MinValue makes the first tick always pass the gate.
                if (this.TimerSynchronizer is not true) {
                    T1Synchro = DateTime.MinValue;
                    
                    this.TimerSynchronizer = true;
                    
                    // Each tick syncs only when connectivity is not marked broken and at least 15
                    // seconds passed since the last accepted tick. Example: last sync at 100 s, a
                    // tick at 114.9 s is skipped and one at 115 s syncs.
                    Device.StartTimer(TimeSpan.FromSeconds(15), () => {
                        T2Synchro = DateTime.Now;
                        
                        // A tick skipped for broken connectivity does not move T1Synchro, so the
                        // next tick with connectivity syncs at once.
                        bool condition = T2Synchro.Subtract(T1Synchro).TotalSeconds >= 15;
                        
                        if (NavigatorService.ConnectivityBroken is not true && condition is true) {
                            T1Synchro = T2Synchro;
                            
                            Device.BeginInvokeOnMainThread(() => {
                                this.SynchronizeView();
                            });
                        }
                        
                        // Device.StartTimer repeats while the callback returns true.
                        return this.TimerSynchronizer;
                    });
                }
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Pull-to-refresh handler: reloads the first page, then ends the list's refreshing state
        /// once loading is done.
        /// </summary>
        private void RefreshView(object sender, EventArgs e) {
            try {
                Task.Run(() => {
                    Device.BeginInvokeOnMainThread(async () => {
                        await this.BindViewCorse();

                        if (this.listCorse is not null) {
                            // Cleared only after BindViewCorse completes, so the refresh indicator
                            // covers the whole load.
                            this.listCorse.IsRefreshing = false;
                        }
                    });
                });
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Fills the two date labels for today and tomorrow.
        /// </summary>
        public void BindViewHeader() {
            try {
                IppodromoModel ippodromo = this.Ippodromo;
                
                DateTime today = DateTime.Today;
                DateTime tomorrow = today.AddDays(1);
                
                // Day as two digits plus the uppercased month abbreviation in Italian culture, for
                // example "05 MAR" on the fifth of March.
                this.lblToday.Text = today.ToString("dd") + " " + today.ToString("MMM", CultureInfo.GetCultureInfo("it-IT")).ToUpper();
                this.lblTomorrow.Text = tomorrow.ToString("dd") + " " + tomorrow.ToString("MMM", CultureInfo.GetCultureInfo("it-IT")).ToUpper();
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Shows the stored ShowingTipoCorsa flag through the icon colour.
        /// </summary>
        private void BindViewTipoCorsa() {
            try {
                // Read from StorageService each time, defaulting to false, so a change written
                // elsewhere shows on the next bind.
                bool showingTipoCorsa = StorageService.GetValue<bool?>(ParameterService.ShowingTipoCorsa) ?? false;
                
                this.imgTipoCorsa.Source = "icon_info_" + (showingTipoCorsa ? "orange" : "white");
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Toggles the filter panel and its overlay together.
        /// </summary>
        private void ShowHideFilters(object sender, EventArgs e) {
            try {
                // The panel's own visibility decides the new state for both.
                bool visible = !this.panelFiltriIppica.IsVisible;
                
                this.panelFiltriOpacity.IsVisible = visible;
                
                this.panelFiltriIppica.IsVisible = visible;
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Applies the filter choices: publishes them globally, reloads, updates the icon, closes
        /// the panel and sends a trace event.
        /// </summary>
        private void SetFiltriIppica(object sender, EventArgs e) {
            try {
                List<FiltroIppicaModel> filtriIppica = this.GetFiltriIppica();
                
                // Stored on NavigatorService, not in this view, so the setting is shared beyond
                // this instance.
                NavigatorService.FiltriIppica = filtriIppica;
                
                // Not awaited, so the panel closes and the trace is sent while loading still runs.
                this.BindViewCorse();

                this.BindViewFiltro();

                this.panelFiltriIppica.IsVisible = false;
                
                this.panelFiltriOpacity.IsVisible = false;
                
                DateTime? data = Data;
                IppodromoModel ippodromo = Ippodromo;
                    
                // Also not awaited; the trace uses the current date and Ippodromo together with
                // the chosen filters.
                TraceEventDispatcher.Instance.FilterTraceEventAsync("Corsa", "ippica", data, ippodromo, filtriIppica);
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Returns the Model of each filter item, or null when the filter view is missing, has no
        /// items, or the lookup throws.
        /// </summary>
        private List<FiltroIppicaModel> GetFiltriIppica() {
            try {
                FiltroIppicaView view = this.panelFiltriView.Children.Cast<FiltroIppicaView>().FirstOrDefault();
                
                if (view is not null) {
                    List<FiltroIppicaItem> items = view.Items;
                    
                    return items?.Select(q => q.Model)?.ToList();
                }
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
            
            // Reached on every path that does not return a list, including after a caught
            // exception.
            return default;
        }
        
        /// <summary>
        /// Clears all filters: marks the filter view inactive, removes the global filters, reloads
        /// and closes the panel.
        /// </summary>
        private void ResetFiltriIppica(object sender, EventArgs e) {
            try {
                FiltroIppicaView view = this.panelFiltriView.Children.Cast<FiltroIppicaView>().FirstOrDefault();
                
                if (view is not null) {
                    // Setting Active false before BindViewFiltro makes the icon turn back to
                    // white.
                    view.Active = false;
                }
                
                // Null, not an empty list, is what marks "no filters" here.
                NavigatorService.FiltriIppica = null;
                
                this.BindViewCorse();

                this.BindViewFiltro();
                
                this.panelFiltriIppica.IsVisible = false;
                
                this.panelFiltriOpacity.IsVisible = false;
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        public void ResetView() {}
        
        /// <summary>
        /// Called when the view is shown again: reopens paging, makes sure the sync timer runs,
        /// refreshes and restores the scroll position.
        /// </summary>
        public void UpdateView() {
            try {
                Paging = true;

                // Safe to repeat; it starts no second timer while one is running.
                this.StartTimingSynchronizerIppica();

                Task.Run(async () => {
                    Device.BeginInvokeOnMainThread(async () => {
                        await this.SynchronizeView();

                        // Looks up the previously selected row in the refreshed list; nothing
                        // happens if none is found.
                        object detail = NavigatorService.GetAvvenimentoItemSelected(NavigatorService.AvvenimentoCorsaItemSelected, listCorse);
                        
                        if (detail is not null) {
                            NavigatorService.SetScrollTop(detail, null, listCorse);
                            
                            // Cleared after scrolling so the position is restored only once.
                            NavigatorService.AvvenimentoCorsaItemSelected = null;
                        }
                    });
                });
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Shows the sort button only without an Ippodromo and colours its icon from the current
        /// sort mode.
        /// </summary>
        private void BindViewTipoOrdinamento() {
            try {
                // With an Ippodromo the button is hidden and the mode is forced to Cronologico,
                // overriding any earlier choice.
                bool visible = this.Ippodromo == null;
                btnOrdineCronologico.IsVisible = visible;
                // Forcing the mode here also undoes a switch to Raggruppamento made while an
                // Ippodromo is set.
                if (!visible)
                    this.TipoOrdinamento = (int)Tipo.OrdinamentoIppica.Cronologico;

                bool ordineCronologico = this.TipoOrdinamento == (int)Tipo.OrdinamentoIppica.Cronologico;
                this.imgOrdineCronologico.Source = "icon_ord_cronologico_" + (ordineCronologico ? "orange" : "white");
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sort button handler: switches to Cronologico unless already there, otherwise to
        /// Raggruppamento, and each branch reloads.
        /// </summary>
        private void SwapTipoOrdinamento(object sender, EventArgs e) {
            if (TipoOrdinamento != ((int)Tipo.OrdinamentoIppica.Cronologico)) {
                this.imgOrdineCronologico.Source = "icon_ord_cronologico_orange";
                this.SetTipoOrdinamentoCronologico(sender, e);
            }
            else {
                this.imgOrdineCronologico.Source = "icon_ord_cronologico_white";
                this.SetTipoOrdinamentoRaggruppamento(sender, e);
            }
        }

        /// <summary>
        /// Sets chronological order, refreshes the button state and reloads without awaiting.
        /// </summary>
        private void SetTipoOrdinamentoCronologico(object sender, EventArgs e) {
            try {
                Tipo.OrdinamentoIppica tipo = Tipo.OrdinamentoIppica.Cronologico;
                
                this.TipoOrdinamento = (int)tipo;
                
                this.BindViewTipoOrdinamento();
                
                this.BindViewCorse();
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Sets Raggruppamento order; BindViewTipoOrdinamento turns it back into Cronologico when
        /// an Ippodromo is set.
        /// </summary>
        private void SetTipoOrdinamentoRaggruppamento(object sender, EventArgs e) {
            try {
                Tipo.OrdinamentoIppica tipo = Tipo.OrdinamentoIppica.Raggruppamento;
                
                this.TipoOrdinamento = (int)tipo;
                
                this.BindViewTipoOrdinamento();
                
                this.BindViewCorse();
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Search button handler: toggles the search bar based on its current visibility.
        /// </summary>
        private void ShowSearch(object sender, EventArgs e) {
            try {
                bool visible = !this.panelSearchBar.IsVisible;

                this.ShowPanelSearch(visible);
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Reloads using the text now in txtSearch.
        /// </summary>
        private void StartSearch(object sender, EventArgs e) {
            try {
                this.BindViewCorse();
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Closing always clears the text and reloads through ShowPanelSearch.
        /// </summary>
        private void CloseSearch(object sender, EventArgs e) {
            try {
                this.ShowPanelSearch(false);
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
        
        /// <summary>
        /// Shows or hides the search bar and keeps the search icon colour in step.
        /// </summary>
        private void ShowPanelSearch(bool visible) {
            try {
                this.imgSearch.Source = "icon_search_" + (visible ? "orange" : "white");
                
                if(!visible) {
                    // The text is cleared before the reload so the list goes back to unsearched
                    // results.
                    this.txtSearch.Text = "";
                    
                    this.txtSearch.Unfocus();
                    
                    this.panelSearchBar.IsVisible = visible;
                    
                    // Reload runs only when hiding; showing the bar does not reload.
                    this.BindViewCorse();
                }
                else {
                    this.panelSearchBar.IsVisible = visible;
                    
                    // Focus is set 250 ms after the bar becomes visible, on the main thread.
                    Device.StartTimer(TimeSpan.FromMilliseconds(250), () => {
                        Device.BeginInvokeOnMainThread(() => {
                            this.txtSearch.Focus();
                        });

                        // Returning false makes the timer fire only once.
                        return false;
                    });
                }
            }
            catch (Exception ex) {
                App.ManageException(ex);
            }
        }
    }
}
