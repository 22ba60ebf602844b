/*
 * Shows a list of runner events with two sub-menu panels above it, in a Xamarin.Forms view. The
 * constructor builds the XAML and starts InitView, which registers the view and its item template,
 * creates both view models, loads the sub-menu models and splits them by their Link flag between
 * the dynamic and static panels. InitView is async void, so the constructor can return before the
 * sub-menus are bound. The event list is filled separately by BindViewAvvenimenti from the current
 * SubMenu; tapping an item opens its detail, and UpdateView or a refresh rebinds on the main
 * thread. Each method body catches exceptions and passes them to App.ManageException.
 */
using App.Interfaces;
using App.Models;
using App.Services;
using App.ViewModels;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static System.String;
using static App.Services.NavigatorService;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Views.AvvenimentoRunner
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvvenimentoRunnerView : ContentView, IView
    {
        public ManifestazioneModel Manifestazione { get; set; }
        public GruppoTipoScommessaModel GruppoTipoScommessa { get; set; }
        public AvvenimentoRunnerViewModel ViewModelAvvenimento { get; set; }
        public SubMenuViewModel ViewModelSubMenu { get; set; }
        public GruppoManifestazioneModel GruppoManifestazione { get; set; }
        public TipoScommessaModel TipoScommessa { get; set; }

        /// <summary>
        /// Null when the list has no source or its source is not an
        /// ObservableCollection&lt;DataItemModel&gt;.
        /// </summary>
        public ObservableCollection<DataItemModel> ItemsSource => listAvvenimenti?.ItemsSource as ObservableCollection<DataItemModel>;

        /// <summary>
        /// Passed to ViewModelAvvenimento.Load, so it must be set before BindViewAvvenimenti runs.
        /// </summary>
        public RunnerModel.SubMenu SubMenu { get; set; }
        public AvvenimentoRunnerView()
        {
            try
            {
                InitializeComponent();

                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// No exception can reach a caller of an async void method, so the catch here is the only
        /// handling for BindView.
        /// </summary>
        private async void InitView()
        {
            try
            {
                InitLayout();
                InitViewModel();
                await BindView();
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
                // Assigns this instance to the static NavigatorService.ViewAvvenimentiRunner.
                NavigatorService.ViewAvvenimentiRunner = this;
                // A template set in XAML is kept. When this runs from the constructor,
                // Manifestazione has not been assigned yet, so the selector receives null.
                if (listAvvenimenti.ItemTemplate == null)
                    listAvvenimenti.ItemTemplate = new ItemTemplateEventoSelector(Manifestazione, this, Carrello.Reale, false);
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
                ViewModelAvvenimento = new AvvenimentoRunnerViewModel();
                ViewModelSubMenu = new SubMenuViewModel();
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
                // The sub-menu models are loaded first, then the dynamic panel is bound before the
                // static one.
                if (ViewModelSubMenu != null)
                {
                    await ViewModelSubMenu.Load();
                    await BindViewSubMenusDynamic();
                    await BindViewSubMenusStatic();
                }

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        private async Task BindViewSubMenusDynamic()
        {
            try
            {
                // Items with Link false go to the dynamic panel. If Models is null, null is passed
                // on to the sub-menu view.
                var models = ViewModelSubMenu.Models?.Where(q => q.Link == false).ToList();
                // Cast throws if the panel holds a child that is not a SubMenuView; the catch
                // below handles it.
                var viewVodootex = panelSubMenusDynamic.Children.Cast<SubMenu.SubMenuView>().FirstOrDefault();
                if (viewVodootex == null)
                {
                    // On the first bind a view is created; on later binds the existing one gets
                    // the new models and rebinds.
                    viewVodootex = new SubMenu.SubMenuView(this, models, false);
                    // Clearing before adding leaves the panel with exactly one child.
                    panelSubMenusDynamic.Children.Clear();
                    panelSubMenusDynamic.Children.Add(viewVodootex);
                }
                else
                {
                    viewVodootex.Models = models;
                    await viewVodootex.BindView();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async Task BindViewSubMenusStatic()
        {
            try
            {
                // Items with Link true go to the static panel.
                var models = ViewModelSubMenu.Models?.Where(q => q.Link == true).ToList();

                var viewStatic = panelSubMenusStatic.Children.Cast<SubMenu.SubMenuView>().FirstOrDefault();

                if (viewStatic == null)
                {
                    viewStatic = new SubMenu.SubMenuView(this, models, true);

                    panelSubMenusStatic.Children.Clear();
                    panelSubMenusStatic.Children.Add(viewStatic);
                }
                else
                {
                    viewStatic.Models = models;
                    await viewStatic.BindView();
                }
                // Shifts the gradient left by 50 units per static item. For example, 3 items gives
                // -150, and null models gives 0.
                panelSubMenuGradient.TranslationX = -50 * (models?.Count ?? 0);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async Task BindViewAvvenimenti()
        {
            try
            {
                if (ViewModelAvvenimento != null)
                {
                    // Every path through the try reaches HideWaiting when no exception is
                    // thrown; a failure in Load or the checks hides the waiting indicator in
                    // the catch below.
                    ShowWaiting(false, 30);
                    await ViewModelAvvenimento.Load(SubMenu);
                    var models = ViewModelAvvenimento.Models;
                    ObservableCollection<DataItemModel> itemSource;
                    // A non-empty result becomes a new collection. An empty or null result clears
                    // the collection already shown instead; if there is none, itemSource stays
                    // null.
                    if (models is { Count: >= 1 })
                        itemSource = new ObservableCollection<DataItemModel>(models);
                    else
                    {
                        itemSource = ItemsSource;
                        itemSource?.Clear();
                    }

                    // On a null itemSource, Count compares as null >= 1, which is false, so no
                    // scroll happens.
                    if (itemSource?.Count >= 1)
                        listAvvenimenti.ScrollTo(itemSource.FirstOrDefault(), ScrollToPosition.Start, false);
                    // Bet markers are checked and tap handlers attached before the collection is
                    // handed to the list.
                    await CheckExistScommessa(itemSource);
                    await RegisterEventi(itemSource);
                    BindingContext = itemSource;
                    listAvvenimenti.ItemsSource = itemSource;
                    // Clears the remembered tapped item so UpdateView does not scroll to an item
                    // from the previous list.
                    AvvenimentoRunnerItemSelected = null;
                    SetScrollTop(itemSource?.FirstOrDefault(), null, listAvvenimenti);
                    HideWaiting(true);
                }
            }
            catch (Exception ex)
            {
                HideWaiting(true);
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Runs the subscription loop on the thread pool and awaits it. Errors inside it are caught
        /// in RegisterEventiSafe.
        /// </summary>
        private async Task RegisterEventi(ObservableCollection<DataItemModel> dataItems)
        {
            try
            {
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

        private void RegisterEventiSafe(ObservableCollection<DataItemModel> dataItems)
        {
            try
            {
                if (dataItems == null) return;

                // Only items using the TemplateName "TemplateItemRunnerAvvenimento" get a tap
                // handler.
                foreach (var t in dataItems)
                    if (t.TemplateName == "TemplateItemRunnerAvvenimento")
                    {
                        // Removing before adding means rebinding the same items leaves one handler
                        // from this view, not one per bind.
                        t.ItemTapped -= ShowDettaglioAvvenimento;
                        t.ItemTapped += ShowDettaglioAvvenimento;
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
                // The pattern requires a DataItemModel with non-null Avvenimento and
                // TipoScommessa; any other sender is ignored.
                if (sender is DataItemModel { Avvenimento: { } avvenimento, TipoScommessa: { } tipoScommessa } dataItem)
                {

                    // Builds the sport, group, event-group and bet-group models from the tapped
                    // event's fields. The group and event are marked with the Reale type strings.
                    var sport = new SportModel
                    {
                        Codice = avvenimento.CodiceDisciplina,
                        DescrizioneDisciplina = avvenimento.DescrizioneDisciplina,
                        Sigla = avvenimento.SiglaSport
                    };
                    var gruppoManifestazione = new GruppoManifestazioneModel
                    {
                        Codice = avvenimento.CodiceGruppoManifestazione,
                        Descrizione = avvenimento.DescrizioneGruppoManifestazione,
                        Tipo = Tipo.GruppoManifestazione.Reale.ToString()
                    };
                    var manifestazione = new ManifestazioneModel
                    {
                        Codice = avvenimento.CodiceManifestazione,
                        Descrizione = avvenimento.DescrizioneManifestazione,
                        Tipo = Tipo.Manifestazione.Reale.ToString()
                    };
                    // Only the group code is known from the bet type, so only Codice is set.
                    var gruppoTipoScommessa = new GruppoTipoScommessaModel
                    {
                        Codice = tipoScommessa.CodiceGruppoTipoScommessa
                    };
                    // Remembered before navigating so that UpdateView can later find the item in
                    // the list and scroll to it.
                    AvvenimentoRunnerItemSelected = dataItem;
                    NavigatorService.ShowDettaglioAvvenimento(sport, gruppoManifestazione, manifestazione, avvenimento,
                          gruppoTipoScommessa,
                          refreshView: true,
                          clearStack: false,
                          from: true,
                          hideWaiting: false,
                          hideWaitingHeader: false
                          );
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        public void Select()
        {
            try
            {
                // Selects the "Home" entry and sets the cart type to Reale.
                NavigatorService.Select("Home");
                SetTipoCarrello(Carrello.Reale, false);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void UpdateView()
        {
            try
            {
                // Queues the work and returns immediately. The body runs on the main thread
                // because it touches the list.
                Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // Bet markers are refreshed on the current list before any scrolling.
                        await CheckExistScommessa(ItemsSource);
                        if (AvvenimentoRunnerItemSelected != null)
                        {
                            // The remembered item is located in the list. If it is not found, no
                            // scroll happens, but the selection is still cleared.
                            var itemOnListSelected = GetAvvenimentoItemSelected(AvvenimentoRunnerItemSelected, listAvvenimenti);
                            if (itemOnListSelected != null)
                                SetScrollTop(itemOnListSelected, null, listAvvenimenti);
                            AvvenimentoRunnerItemSelected = null;
                            // Set whenever a remembered item was handled, whether or not the
                            // scroll took place.
                            NORLEREXRunnerSelection = true;
                        }
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Rebinds the event list on the main thread and then stops the list's refresh indicator.
        /// BindViewAvvenimenti catches its own exceptions, so IsRefreshing is reset even when
        /// loading fails.
        /// </summary>
        private void RefreshView(object sender, EventArgs e)
        {
            try
            {
                Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await BindViewAvvenimenti();
                        if (listAvvenimenti != null)
                            listAvvenimenti.IsRefreshing = false;
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        public void ResetView()
        {
            try
            {
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
