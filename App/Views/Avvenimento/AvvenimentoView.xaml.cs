/*
 * Builds, in code, a Xamarin.Forms screen that lists the events of one sport competition for a
 * chosen bet type. It has a header, a global filter panel, strips of bet-type tabs, groups and
 * types, and a data area. The data area shows either a plain list or, on the scorers tab, a
 * carousel of events above that event's scorer bets. The constructor builds the controls and runs
 * InitView, which registers the view in NavigatorService and then awaits BindView. Later the
 * public ShowTipiScommesse and ShowAvvenimenti set the current group and type, and every load
 * (filters, pull-to-refresh, toggle, carousel swipe) reads them back. Each load ends in
 * BindItemsSource, and every method passes its exceptions to App.ManageException instead of
 * throwing.
 */
using App.Models;
using App.Services;
using App.ViewModels;
using App.Views.Filtro;
using App.Views.GruppoTipoScommessa;
using App.Views.Ricerca;
using App.Views.TabGruppoTipoScommessa;
using App.Views.TipoScommessa;
using SharedLayer.BusinessLogic;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.EffectsView;
using Syncfusion.XForms.Graphics;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace App.Views.Avvenimento
{
    public partial class AvvenimentoView : ContentView, global::App.Interfaces.IView
    {
        /// <summary>
        /// All these controls are created by InitializeComponent at the end of the class, so they
        /// are null until it has run.
        /// </summary>
        private SfButton btnManifestazionePreferita;
        private SfButton btnMegafono;
        private SfButton btnStatistics;
        private Grid gridData;
        private Grid gridListMarcatore;
        private Grid gridTipiScommessa;
        private global::App.Controls.ToggleImageButton iconTopTeam;
        private Image imgFilter;
        private Image imgManifestazionePreferita;
        private Image imgMegafono;
        private Image imgSport;
        private Image imgStatistics;
        private Label lblManifestazione;
        private Label lblSport;
        private ListView listAvvenimenti;
        private CarouselView listAvvenimentiMarcatore;
        private StackLayout panelDataEmpty;
        private StackLayout panelFiltroGlobale;
        private StackLayout panelGruppiTipiScommesse;
        private StackLayout panelGruppiTipiScommesseContainer;
        private StackLayout panelTabGruppiTipiScommesse;
        private StackLayout panelTipiScommesse;
        private StackLayout stackListView;

        #region Properties

        /// <summary>
        /// The context read by every bind and load; BindView reads these again, so changing them
        /// and calling BindView redraws the screen for the new values.
        /// </summary>
        public SportModel Sport { get; set; }
        public GruppoManifestazioneModel GruppoManifestazione { get; set; }
        public ManifestazioneModel Manifestazione { get; set; }
        /// <summary>
        /// The current selection: ShowTipiScommesse and ShowAvvenimenti overwrite it, and
        /// BindViewAvvenimenti, RefreshView and the scorer loads reuse it as it stands.
        /// </summary>
        public GruppoTipoScommessaModel GruppoTipoScommessa { get; set; }
        public TipoScommessaModel TipoScommessa { get; set; }
        /// <summary>
        /// Stays null when the parameterless constructor is used, and LoadAvvenimenti and
        /// BindViewAvvenimentiMarcatore then do nothing.
        /// </summary>
        public AvvenimentoViewModel ViewModel { get; set; }

        /// <summary>
        /// The strips now placed in their panels; each rebuild replaces the instance, and
        /// SelectTipoScommessa and ShowListaScommesse read TipoScommessaView from here.
        /// </summary>
        public TabGruppoTipoScommessaView TabGruppoTipoScommessaView { get; set; }
        public GruppoTipoScommessaView GruppoTipoScommessaView { get; set; }
        public TipoScommessaView TipoScommessaView { get; set; }

        /// <summary>
        /// The rows of the events list (also on the scorers tab, where they are the scorer bets of
        /// the event chosen in the carousel).
        /// </summary>
        public ObservableCollection<DataItemModel> ItemsSource
        {
            get
            {
                // The cast gives null when the list has no source yet or a source of another type,
                // so callers use null-conditional access on it.
                return listAvvenimenti?.ItemsSource as ObservableCollection<DataItemModel>;
            }
        }

        /// <summary>
        /// The events of the carousel on the scorers tab.
        /// </summary>
        public ObservableCollection<DataItemModel> ItemsSourceMarcatore
        {
            get
            {
                // Null before BindViewAvvenimentiMarcatore has run once, because the carousel gets
                // no source before then.
                return listAvvenimentiMarcatore?.ItemsSource as ObservableCollection<DataItemModel>;
            }
        }

        /// <summary>
        /// The event now shown in the carousel; it is compared by reference on a swipe and by
        /// CodiceProgramma and NumeroAvvenimento when the carousel is rebuilt.
        /// </summary>
        private AvvenimentoModel avvenimentoMarcatore;
        /// <summary>
        /// The team tapped in the carousel, or null for both teams; it is reset whenever the shown
        /// event changes.
        /// </summary>
        private SquadraModel squadraMarcatore;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds only the controls: without InitView no view model is made, nothing is registered
        /// in NavigatorService and nothing is loaded.
        /// </summary>
        public AvvenimentoView()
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

        public AvvenimentoView(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione)
        {
            try
            {
                // Must come first, because InitView sets templates and panels on the controls it
                // creates.
                InitializeComponent();

                Sport = sport;
                GruppoManifestazione = gruppoManifestazione;
                Manifestazione = manifestazione;

                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Init

        /// <summary>
        /// The view registers itself before the bet-type strips are built, because the strips call
        /// back NavigatorService.ViewAvvenimenti once their groups are loaded.
        /// </summary>
        private async void InitView()
        {
            try
            {
                // InitView is async void, so the constructor returns before BindView finishes; a
                // failure after the await reaches the catch here, not the caller.
                InitViewModel();
                InitNavigator();
                InitLayout();
                InitFiltroGlobale();
                await BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitViewModel()
        {
            try
            {
                ViewModel = new AvvenimentoViewModel();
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
                NavigatorService.ViewAvvenimenti = this;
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
                // Both lists use the same selector type with the real cart type; the competition
                // given here is replaced on each BindView.
                listAvvenimenti.ItemTemplate = new ItemTemplateEventoSelector(Manifestazione, this, Tipo.Carrello.Reale, false);
                listAvvenimentiMarcatore.ItemTemplate = new ItemTemplateEventoSelector(Manifestazione, this, Tipo.Carrello.Reale, false);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitFiltroGlobale()
        {
            try
            {
                // The panel is cleared first so it holds exactly this one filter view, which
                // BindViewFiltri and ShowHideFilter pick up as the first child.
                var filtroGlobaleView = new FiltroGlobaleView(this, true);

                panelFiltroGlobale.Children.Clear();
                panelFiltroGlobale.Children.Add(filtroGlobaleView);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Bind

        /// <summary>
        /// Header, filter and favourite star, then the tabs and groups of bet types; the groups,
        /// once loaded, call ShowTipiScommesse and the events follow from there.
        /// </summary>
        public async Task BindView()
        {
            try
            {
                // The events list is drawn with this competition, also when the view is reused
                // for another one.
                if (listAvvenimenti.ItemTemplate is ItemTemplateEventoSelector selector)
                    selector.Manifestazione = Manifestazione;
                if (listAvvenimentiMarcatore.ItemTemplate is ItemTemplateEventoSelector selectorMarcatore)
                    selectorMarcatore.Manifestazione = Manifestazione;

                // Runs on every BindView, so each rebind of the screen is reported as a new visit.
                RegisterGalritecPageVisitReportEvent();

                BindViewHeader();
                BindViewFiltri();
                BindViewPreferita();

                // Awaited last, so the header, filter and star are already drawn while the strips
                // load.
                await BindViewGruppiTipiScommesse();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void RegisterGalritecPageVisitReportEvent()
        {
            try
            {
                // Null parts become empty text: for sport 1, group 2, competition 3 the title is
                // "Avvenimenti?cod_disciplina=1&cod_gruppo=2&cod_manifestazione=3".
                var parameters = $"cod_disciplina={Sport?.Codice}&cod_gruppo={GruppoManifestazione?.Codice}&cod_manifestazione={Manifestazione?.Codice}";

                var pageTitle = $"Avvenimenti?{parameters}";

                global::App.Interfaces.GalritecService.Shared.PageVisitReportEvent(pageTitle, string.Empty);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void BindViewHeader()
        {
            try
            {
                // The image name is built from the sport code: code 1 gives "sports_1_orange", and
                // a null sport gives "sports__orange".
                imgSport.Source = "sports_" + Sport?.Codice + "_orange";
                lblSport.Text = Sport?.Descrizione;
                lblManifestazione.Text = Manifestazione?.Descrizione;

                // The megaphone opens the news page, when the application has one.
                btnMegafono.IsVisible = ParameterService.LogoNewsVisible && !string.IsNullOrEmpty(ParameterService.InfoApplicazione?.UrlLogoNews);

                // Statistics exist only for a competition known to the statistics provider.
                btnStatistics.IsVisible = !string.IsNullOrEmpty(Manifestazione?.TournamentId);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void BindViewFiltri()
        {
            try
            {
                // No filter object counts as inactive, which leaves the white icon.
                var active = NavigatorService.FiltroGlobale?.Active ?? false;
                imgFilter.Source = active ? "icon_filter_orange" : "icon_filter_white";

                // Cast assumes the panel holds only FiltroGlobaleView children, as
                // InitFiltroGlobale leaves it.
                var filtroGlobaleView = (panelFiltroGlobale.Children?.Cast<FiltroGlobaleView>())?.FirstOrDefault();
                filtroGlobaleView?.BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The star is shown only for a real competition; it is full when the competition is among
        /// the favourites.
        /// </summary>
        private void BindViewPreferita()
        {
            try
            {
                // Compared with the name of the enum value; a null competition gives null here,
                // which never matches, so the star is hidden.
                btnManifestazionePreferita.IsVisible = Manifestazione?.Tipo == Tipo.Manifestazione.Reale.ToString();

                // Membership is by Codice; a null favourites list counts as not a favourite.
                var preferita = NavigatorService.GetManifestazioniPreferite()?.Any(q => q.Codice == Manifestazione?.Codice) ?? false;
                imgManifestazionePreferita.Source = preferita ? "icon_preferiti_on_white" : "icon_preferiti_off_white";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async Task BindViewGruppiTipiScommesse()
        {
            try
            {
                // Each call replaces both strips; the tab strip is fully initialised before the
                // group strip is created.
                var tabGruppoTipoScommessaView = new TabGruppoTipoScommessaView(Sport, GruppoManifestazione, Manifestazione);
                panelTabGruppiTipiScommesse.Children.Clear();
                panelTabGruppiTipiScommesse.Children.Add(tabGruppoTipoScommessaView);
                TabGruppoTipoScommessaView = tabGruppoTipoScommessaView;
                await tabGruppoTipoScommessaView.InitView();

                // The groups strip loads itself and then calls ShowTipiScommesse on this view.
                var gruppoTipoScommessaView = new GruppoTipoScommessaView(Sport, GruppoManifestazione, Manifestazione);
                panelGruppiTipiScommesse.Children.Clear();
                panelGruppiTipiScommesse.Children.Add(gruppoTipoScommessaView);
                GruppoTipoScommessaView = gruppoTipoScommessaView;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The bet types of a group; fromChangedTab drops the bet type chosen before. Once the
        /// strip is bound, the events of the selected type are shown.
        /// </summary>
        public async void ShowTipiScommesse(GruppoTipoScommessaModel model, bool fromChangedTab = false)
        {
            try
            {
                GruppoTipoScommessa = model;
                if (fromChangedTab)
                    TipoScommessa = null;

                // The tab is read from NavigatorService, not from the group passed in, so the same
                // group can be shown either as carousel plus list or as types row plus list.
                bool marcatori = NavigatorService.TabGruppiTipiScommesse == TipoTabGruppiTipiScommesse.Marcatori;
                gridListMarcatore.IsVisible = marcatori;
                gridTipiScommessa.IsVisible = !marcatori;

                // With no group the types row is emptied and ShowAvvenimenti gets nulls;
                // LoadAvvenimenti then loads nothing and BindItemsSource empties the list, which
                // shows the empty panel.
                if (model == null)
                {
                    panelTipiScommesse.Children.Clear();
                    TipoScommessaView = null;
                    ShowAvvenimenti(null, null);
                    return;
                }

                var tipoScommessaView = new TipoScommessaView(Sport, GruppoManifestazione, Manifestazione, model, TipoScommessa);
                panelTipiScommesse.Children.Clear();
                panelTipiScommesse.Children.Add(tipoScommessaView);
                TipoScommessaView = tipoScommessaView;

                // Without a type chosen before, the strip selects its first type and calls
                // ShowAvvenimenti itself.
                await tipoScommessaView.BindView();

                // A type kept from before (fromChangedTab false) is marked in the new strip and
                // its events are loaded here.
                if (TipoScommessa != null)
                {
                    SelectTipoScommessa(TipoScommessa);
                    ShowAvvenimenti(model, TipoScommessa);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Marks the bet type in the strip (same Codice and InfoAggiuntiva).
        /// </summary>
        public void SelectTipoScommessa(TipoScommessaModel model)
        {
            try
            {
                var view = TipoScommessaView;
                // InfoAggiuntiva is compared without regard to case, so "Finale" matches "FINALE",
                // and two nulls match too; with no match nothing is selected.
                var item = view?.Items?.FirstOrDefault(q => q.Model?.Codice == model?.Codice && q.Model?.InfoAggiuntiva?.ToLower() == model?.InfoAggiuntiva?.ToLower());
                if (item != null)
                    view.Select(item);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The events of the competition for one bet type; on the scorers tab, the carousel of
        /// events and then the scorer bets of the event shown in it.
        /// </summary>
        public async void ShowAvvenimenti(GruppoTipoScommessaModel gruppoTipoScommessa, TipoScommessaModel tipoScommessa)
        {
            try
            {
                GruppoTipoScommessa = gruppoTipoScommessa;
                TipoScommessa = tipoScommessa;

                // The tab decides the path: the scorers tab loads the carousel first and then that
                // event's bets, other tabs load the flat list.
                if (NavigatorService.TabGruppiTipiScommesse == TipoTabGruppiTipiScommesse.Marcatori)
                    await BindViewAvvenimentiMarcatore();
                else
                    await LoadAvvenimenti();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Loads the events again for the group and type already chosen (after a filter or a
        /// change of the favourites).
        /// </summary>
        public async void BindViewAvvenimenti(bool synchronize)
        {
            try
            {
                // The filter icon and star are refreshed first; synchronize reaches ViewModel.Load
                // only on the list path, since the scorers path has no such argument.
                BindViewFiltri();
                BindViewPreferita();

                if (NavigatorService.TabGruppiTipiScommesse == TipoTabGruppiTipiScommesse.Marcatori)
                    await BindViewAvvenimentiMarcatore();
                else
                    await LoadAvvenimenti(synchronize);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async Task LoadAvvenimenti(bool synchronize = false)
        {
            try
            {
                if (ViewModel != null)
                {
                    NavigatorService.ShowWaiting(false, 30d);

                    IList<DataItemModel> models = null;
                    // Without a group nothing is asked of the view model, and the null models make
                    // BindItemsSource empty the list.
                    if (GruppoTipoScommessa != null)
                        models = await ViewModel.Load(Sport, GruppoManifestazione, Manifestazione, GruppoTipoScommessa, TipoScommessa, synchronize);

                    await BindItemsSource(models);

                    NavigatorService.HideWaiting(true);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async Task BindItemsSource(IList<DataItemModel> models)
        {
            try
            {
                ObservableCollection<DataItemModel> itemsSource;
                // One or more rows get a new collection; null or empty results reuse the current
                // collection and clear it, so a list that never had a source keeps null.
                if (models != null && models.Count >= 1)
                {
                    itemsSource = new ObservableCollection<DataItemModel>(models);
                }
                else
                {
                    itemsSource = ItemsSource;
                    itemsSource?.Clear();
                }

                //Scommesse
                await NavigatorService.CheckExistScommessa(itemsSource);

                //Events
                RegisterEventi(itemsSource);

                //Bind
                BindingContext = itemsSource;
                // Bet marking and tap handlers are applied before the collection is bound, so the
                // rows appear already marked and tappable; BindingContext and the list share the
                // same collection.
                listAvvenimenti.ItemsSource = itemsSource;

                // Reads ItemsSource, which is now the collection just bound.
                BindViewEmptyData();

                // Scrolls to the first row; with an empty list the item is null.
                NavigatorService.SetScrollTop(itemsSource?.FirstOrDefault(), null, listAvvenimenti);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// A tap on a match line opens its markets; the handler is removed first so a reload that
        /// hands back the same rows never opens the detail twice.
        /// </summary>
        private void RegisterEventi(ObservableCollection<DataItemModel> dataItems)
        {
            try
            {
                // Null comes from clearing a list that never had a source.
                if (dataItems == null) return;

                foreach (var item in dataItems)
                {
                    // Rows with any other template get no tap handler here.
                    if (item.TemplateName == "TemplateItemAvvenimento")
                    {
                        item.ItemTapped -= ShowDettaglioAvvenimento;
                        item.ItemTapped += ShowDettaglioAvvenimento;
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
                // Rows without an event do nothing when tapped.
                if (sender is DataItemModel item && item.Avvenimento != null)
                {
                    // Kept so that UpdateView scrolls back to this match on return.
                    NavigatorService.AvvenimentoItemSelected = item;

                    // A highlighted (PrimoPiano) list mixes competitions: the row's own ones are
                    // used when it carries them.
                    NavigatorService.ShowDettaglioAvvenimento(Sport, item.GruppoManifestazione ?? GruppoManifestazione, item.Manifestazione ?? Manifestazione,
                                                              item.Avvenimento, GruppoTipoScommessa, true, false);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void BindViewEmptyData()
        {
            try
            {
                // On a null source the comparison is null, which counts as empty: null or zero
                // rows show the empty panel.
                bool empty = !(ItemsSource?.Count >= 1);
                panelDataEmpty.IsVisible = empty;
                // On the scorers tab the data area stays visible even with no bets, so the
                // carousel can still be swiped.
                gridData.IsVisible = !empty || gridListMarcatore.IsVisible;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The carousel of the scorers tab: the event shown before stays shown when it is still
        /// there, otherwise the first one.
        /// </summary>
        private async Task BindViewAvvenimentiMarcatore()
        {
            try
            {
                if (ViewModel != null)
                {
                    NavigatorService.ShowWaiting(false, 30d);

                    // Loads even when no group is chosen, unlike LoadAvvenimenti.
                    IList<DataItemModel> models = await ViewModel.LoadAvvenimentiMarcatore(Sport, GruppoManifestazione, Manifestazione, GruppoTipoScommessa, TipoScommessa);

                    // A null result becomes an empty collection, so the carousel always has a
                    // source after this.
                    var itemsSource = models != null ? new ObservableCollection<DataItemModel>(models) : new ObservableCollection<DataItemModel>();
                    foreach (var item in itemsSource)
                    {
                        // Tapping inside a carousel item calls SelectSquadraMarcatore, which acts
                        // only when the argument is a SquadraModel.
                        item.ItemTapped -= SelectSquadraMarcatore;
                        item.ItemTapped += SelectSquadraMarcatore;
                    }

                    // Rows are new objects after each load, so the previous event is found by its
                    // codes: the same CodiceProgramma and NumeroAvvenimento keep it shown,
                    // otherwise the first row is used, or null when the list is empty.
                    var current = itemsSource.FirstOrDefault(q => q.Avvenimento != null && q.Avvenimento.CodiceProgramma == avvenimentoMarcatore?.CodiceProgramma && q.Avvenimento.NumeroAvvenimento == avvenimentoMarcatore?.NumeroAvvenimento)
                                  ?? itemsSource.FirstOrDefault();

                    // The handler is detached while source and current item are set, so this
                    // programmatic change does not run AvvenimentoMarcatoreChange and a second
                    // load; the bets load once below.
                    listAvvenimentiMarcatore.CurrentItemChanged -= AvvenimentoMarcatoreChange;
                    listAvvenimentiMarcatore.ItemsSource = itemsSource;
                    listAvvenimentiMarcatore.CurrentItem = current;
                    listAvvenimentiMarcatore.CurrentItemChanged += AvvenimentoMarcatoreChange;

                    // A reference comparison: an event found again by its codes but held in a new
                    // object also clears the team choice.
                    if (current?.Avvenimento != avvenimentoMarcatore)
                        squadraMarcatore = null;
                    avvenimentoMarcatore = current?.Avvenimento;

                    await BindViewEventiMarcatori();

                    NavigatorService.HideWaiting(true);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The scorer bets of the carousel's event, of one team when a team was tapped, and only of
        /// the top players while the top-team toggle is on.
        /// </summary>
        private async Task BindViewEventiMarcatori()
        {
            try
            {
                IList<DataItemModel> models = null;
                // With no event, null models make BindItemsSource empty the list.
                if (avvenimentoMarcatore != null)
                    models = await ViewModel.LoadEventiMarcatori(Sport, GruppoManifestazione, Manifestazione, GruppoTipoScommessa, TipoScommessa, avvenimentoMarcatore, squadraMarcatore, iconTopTeam.IsToggled);

                await BindItemsSource(models);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void SelectSquadraMarcatore(object model)
        {
            try
            {
                if (model is SquadraModel squadra)
                {
                    // A second tap on the same team shows both teams again.
                    squadraMarcatore = squadraMarcatore == squadra ? null : squadra;
                    await BindViewEventiMarcatori();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region Events

        private void GoBack(object sender, EventArgs e)
        {
            try
            {
                NavigatorService.GoBack();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Adds the competition to the favourites, or removes it when it is one already; a login
        /// is asked first.
        /// </summary>
        private void SetManifestazionePreferita(object sender, EventArgs e)
        {
            try
            {
                // The favourite state is read again when the callback runs, after any login, and
                // is then inverted; the star is redrawn once the change is saved.
                NavigatorService.ExecuteWithLoginCheck(async () =>
                {
                    try
                    {
                        var preferita = NavigatorService.GetManifestazioniPreferite()?.Any(q => q.Codice == Manifestazione?.Codice) ?? false;
                        await NavigatorService.SetManifestazionePreferita(Manifestazione, !preferita);
                        BindViewPreferita();
                    }
                    catch (Exception ex)
                    {
                        App.ManageException(ex);
                    }
                }, true);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowMegafono(object sender, EventArgs e)
        {
            try
            {
                var info = ParameterService.InfoApplicazione;
                // A missing application info means no login is required.
                bool requireLogin = info?.LogoNewsRequireLogin ?? false;
                NavigatorService.ExecuteWithLoginCheck(() =>
                {
                    // A logged-in user gets the logged address through GetUrlLogged when one
                    // exists; otherwise the plain news address is used, and nothing opens when
                    // both are empty.
                    var url = NavigatorService.Logged() && !string.IsNullOrEmpty(info?.UrlLogoNewsLogged) ? NavigatorService.GetUrlLogged(info.UrlLogoNewsLogged) : info?.UrlLogoNews;
                    if (!string.IsNullOrEmpty(url))
                        NavigatorService.OpenUrl(url, true);
                }, requireLogin);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The statistics page of the competition, by its provider ids.
        /// </summary>
        private void ShowStatistics(object sender, EventArgs e)
        {
            try
            {
                // Built from UrlService, a fixed path and two ids: TournamentId T and
                // CodiceDisciplina D give UrlService +
                // "/mobile/tournament.php?brtournament=T&id_disc=D".
                if (!string.IsNullOrEmpty(Manifestazione?.TournamentId))
                    NavigatorService.OpenUrl(ParameterService.UrlService + "/mobile/tournament.php?brtournament=" + Manifestazione.TournamentId + "&id_disc=" + Manifestazione.CodiceDisciplina, true, false, null, false);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ShowHideFilter(object sender, EventArgs e)
        {
            try
            {
                // The same first-child lookup as BindViewFiltri; with no filter view nothing
                // happens.
                var filtroGlobaleView = (panelFiltroGlobale.Children?.Cast<FiltroGlobaleView>())?.FirstOrDefault();
                filtroGlobaleView?.ShowHide();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowSearch(object sender, EventArgs e)
        {
            try
            {
                // A new search view is created on every tap.
                NavigatorService.ShowViewMain(new RicercaView());
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// "TUTTE": the full list of bet types of the group, with its filters.
        /// </summary>
        private async void ShowListaScommesse(object sender, EventArgs e)
        {
            try
            {
                // The filter view is bound before it is handed on, and the strip's ItemsModel is
                // null when there is no type strip.
                var filtri = new FiltroTipoScommessaView(Sport, GruppoManifestazione, Manifestazione, GruppoTipoScommessa);
                await filtri.BindView();
                NavigatorService.ShowTipoScommessaListaView(GruppoTipoScommessa, filtri, TipoScommessaView?.ItemsModel, TipoScommessa);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void iconTopTeam_Toggled(object sender, ToggledEventArgs e)
        {
            try
            {
                // Reloads only the scorer bets for the current event, and the team choice is kept.
                await BindViewEventiMarcatori();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void AvvenimentoMarcatoreChange(object sender, CurrentItemChangedEventArgs e)
        {
            try
            {
                // Fires only on user swipes (BindViewAvvenimentiMarcatore detaches it while it
                // sets the item); the same event again is ignored, and a new one clears the team
                // and reloads its bets.
                if (e.CurrentItem is DataItemModel item && item.Avvenimento != avvenimentoMarcatore)
                {
                    avvenimentoMarcatore = item.Avvenimento;
                    squadraMarcatore = null;
                    await BindViewEventiMarcatori();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void RefreshView(object sender, EventArgs e)
        {
            try
            {
                // The load runs on the main thread, and IsRefreshing is cleared after it ends so
                // the pull-to-refresh spinner stops; the list path asks for synchronize.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (NavigatorService.TabGruppiTipiScommesse == TipoTabGruppiTipiScommesse.Marcatori)
                        await BindViewAvvenimentiMarcatore();
                    else
                        await LoadAvvenimenti(true);
                    listAvvenimenti.IsRefreshing = false;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion

        #region IView

        public void Select()
        {
            try
            {
                // Marks the sports section in the menu and switches to the real cart whenever this
                // view becomes the current one.
                NavigatorService.Select("SPORT");
                NavigatorService.SetTipoCarrello(Tipo.Carrello.Reale, false);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Back on the list: the odds in the slip are marked again and the list returns to the
        /// event opened last.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // Marks the slip again on the rows already loaded, without reloading them.
                    await NavigatorService.CheckExistScommessa(ItemsSource);

                    var selected = NavigatorService.AvvenimentoItemSelected;
                    if (selected != null)
                    {
                        // The row is matched by reference or by event codes, so the scroll still
                        // works after the list was reloaded with new objects.
                        var itemToScroll = ItemsSource?.FirstOrDefault(q => q == selected || (q.Avvenimento != null && q.Avvenimento.CodiceProgramma == selected.Avvenimento?.CodiceProgramma && q.Avvenimento.NumeroAvvenimento == selected.Avvenimento?.NumeroAvvenimento));
                        if (itemToScroll != null)
                            NavigatorService.SetScrollTop(itemToScroll, null, listAvvenimenti);
                        // Cleared after use, so the scroll back happens only once per opened
                        // event.
                        NavigatorService.AvvenimentoItemSelected = null;
                    }
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion


        /// <summary>
        /// Builds the whole control tree and assigns every field. An absolute root holds one
        /// vertical stack that fills it, with the header, the filter panel, the tab row with
        /// search, the groups strip and a divider. After those come the types row with TUTTE, the
        /// data grid (a 70-high carousel row above the list) and the empty panel. The fade grid is
        /// 20 wide, shifted left by 20 over the end of a strip, with a gradient from transparent to
        /// QuoteLabelColor. All handlers are wired here, including the carousel's
        /// CurrentItemChanged.
        /// </summary>
        private void InitializeComponent()
        {
            T StaticResource<T>(string key) => (T)Application.Current.Resources[key];

            Grid CreateFadeGrid()
            {
                var brush = new SfLinearGradientBrush
                {
                    StartPoint = new Point(0, 0.5),
                    EndPoint = new Point(1, 0.5)
                };
                brush.GradientStops.Add(new SfGradientStop { Color = Color.FromRgba(45, 56, 68, 0), Offset = 0 });
                brush.GradientStops.Add(new SfGradientStop { Color = StaticResource<Color>("QuoteLabelColor"), Offset = 0.75 });

                var gradientView = new SfGradientView
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundBrush = brush
                };

                var fadeGrid = new Grid
                {
                    WidthRequest = 20,
                    MinimumWidthRequest = 20,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    TranslationX = -20
                };
                fadeGrid.Children.Add(gradientView);
                return fadeGrid;
            }

            var rootLayout = new AbsoluteLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = StaticResource<Color>("BodyBackgroundColor")
            };

            var mainStack = new StackLayout
            {
                Spacing = 0,
                Orientation = StackOrientation.Vertical
            };
            AbsoluteLayout.SetLayoutBounds(mainStack, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(mainStack, AbsoluteLayoutFlags.All);

            // Header bar
            var headerBar = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                BackgroundColor = StaticResource<Color>("DarkColor"),
                HeightRequest = 40,
                MinimumHeightRequest = 40
            };

            var headerGrid = new Grid
            {
                Padding = new Thickness(10, 0),
                ColumnSpacing = 5,
                HeightRequest = 50,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            var titleGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(50) },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            Grid.SetColumn(titleGrid, 0);

            var backImage = new Image
            {
                Source = "arrow_left_orange",
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.Center,
                TranslationX = 3
            };
            Grid.SetColumn(backImage, 0);

            imgSport = new Image
            {
                HeightRequest = 25,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(imgSport, 1);

            var backContent = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(20) },
                    new ColumnDefinition { Width = new GridLength(20) }
                }
            };
            backContent.Children.Add(backImage);
            backContent.Children.Add(imgSport);

            var backButton = new SfButton
            {
                CornerRadius = new Thickness(5),
                HeightRequest = 28,
                MinimumHeightRequest = 28,
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            Grid.SetColumn(backButton, 0);
            backButton.Clicked += GoBack;
            backButton.Content = backContent;
            titleGrid.Children.Add(backButton);

            var titleStack = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetColumn(titleStack, 1);

            lblSport = new Label
            {
                TextColor = Color.White,
                FontSize = 12,
                FontAttributes = FontAttributes.None,
                FontFamily = StaticResource<string>("OswaldLight"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };

            var sportButton = new SfButton
            {
                CornerRadius = new Thickness(5),
                HeightRequest = 28,
                MinimumHeightRequest = 28,
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            sportButton.Clicked += GoBack;
            sportButton.Content = lblSport;
            titleStack.Children.Add(sportButton);

            var separatorLabel = new Label
            {
                Text = "/",
                TextColor = Color.WhiteSmoke,
                FontSize = 12,
                FontAttributes = FontAttributes.None,
                FontFamily = StaticResource<string>("OswaldLight"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            titleStack.Children.Add(separatorLabel);

            lblManifestazione = new Label
            {
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                TextColor = Color.White,
                FontSize = 12,
                FontAttributes = FontAttributes.Bold,
                FontFamily = StaticResource<string>("OswaldSemiBold"),
                VerticalOptions = LayoutOptions.Center
            };
            titleStack.Children.Add(lblManifestazione);

            titleGrid.Children.Add(titleStack);
            headerGrid.Children.Add(titleGrid);

            btnManifestazionePreferita = new SfButton
            {
                IsVisible = true,
                CornerRadius = new Thickness(2),
                WidthRequest = 28,
                MinimumWidthRequest = 28,
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            Grid.SetColumn(btnManifestazionePreferita, 1);
            btnManifestazionePreferita.Clicked += SetManifestazionePreferita;
            imgManifestazionePreferita = new Image
            {
                Source = "icon_preferiti_off_white",
                HeightRequest = 28,
                MinimumHeightRequest = 28,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            btnManifestazionePreferita.Content = imgManifestazionePreferita;
            headerGrid.Children.Add(btnManifestazionePreferita);

            btnMegafono = new SfButton
            {
                IsVisible = false,
                CornerRadius = new Thickness(2),
                WidthRequest = 28,
                MinimumWidthRequest = 28,
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            Grid.SetColumn(btnMegafono, 2);
            btnMegafono.Clicked += ShowMegafono;
            imgMegafono = new Image
            {
                Source = "icon_megaphone_white",
                HeightRequest = 28,
                MinimumHeightRequest = 28,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            btnMegafono.Content = imgMegafono;
            headerGrid.Children.Add(btnMegafono);

            btnStatistics = new SfButton
            {
                CornerRadius = new Thickness(2),
                WidthRequest = 28,
                MinimumWidthRequest = 28,
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            Grid.SetColumn(btnStatistics, 3);
            btnStatistics.Clicked += ShowStatistics;
            imgStatistics = new Image
            {
                Source = "icon_statistic_white",
                HeightRequest = 28,
                MinimumHeightRequest = 28,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            btnStatistics.Content = imgStatistics;
            headerGrid.Children.Add(btnStatistics);

            var filterButton = new SfButton
            {
                CornerRadius = new Thickness(4),
                WidthRequest = 28,
                MinimumWidthRequest = 28,
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            Grid.SetColumn(filterButton, 4);
            filterButton.Clicked += ShowHideFilter;
            imgFilter = new Image
            {
                Source = "icon_filter_white",
                HeightRequest = 28,
                MinimumHeightRequest = 28,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            filterButton.Content = imgFilter;
            headerGrid.Children.Add(filterButton);

            headerBar.Children.Add(headerGrid);
            mainStack.Children.Add(headerBar);

            // Global filter
            panelFiltroGlobale = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            mainStack.Children.Add(panelFiltroGlobale);

            // Bet type groups
            panelGruppiTipiScommesseContainer = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.Start,
                BackgroundColor = StaticResource<Color>("HScrollingBackgroundColor"),
                HeightRequest = 40,
                MinimumHeightRequest = 40
            };

            var groupsRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0
            };

            var searchContainer = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 40,
                MinimumHeightRequest = 40,
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 40,
                MinimumWidthRequest = 40
            };

            var searchEffects = new SfEffectsView { TouchDownEffects = SfEffects.Ripple };
            Grid.SetColumn(searchEffects, 0);

            var searchLayout = new AbsoluteLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = StaticResource<Color>("MenuTabBackgroundColor")
            };

            var searchStack = new StackLayout
            {
                Spacing = 3,
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Center
            };
            AbsoluteLayout.SetLayoutBounds(searchStack, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(searchStack, AbsoluteLayoutFlags.All);

            var searchButton = new Button
            {
                Padding = new Thickness(0, 0, 0, 0),
                ImageSource = "icon_search_white",
                TextColor = Color.White,
                BackgroundColor = StaticResource<Color>("EvidenceColor"),
                FontSize = 14,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 32,
                MinimumHeightRequest = 32,
                WidthRequest = 32,
                MinimumWidthRequest = 32,
                FontAttributes = FontAttributes.Bold
            };
            searchButton.Clicked += ShowSearch;

            searchStack.Children.Add(searchButton);
            searchLayout.Children.Add(searchStack);
            searchEffects.Content = searchLayout;
            searchContainer.Children.Add(searchEffects);
            groupsRow.Children.Add(searchContainer);

            panelTabGruppiTipiScommesse = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 40,
                MinimumHeightRequest = 40,
                Padding = new Thickness(10, 0, 10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            groupsRow.Children.Add(panelTabGruppiTipiScommesse);

            panelGruppiTipiScommesseContainer.Children.Add(groupsRow);
            mainStack.Children.Add(panelGruppiTipiScommesseContainer);

            var groupsStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            panelGruppiTipiScommesse = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 40,
                MinimumHeightRequest = 40,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            groupsStack.Children.Add(panelGruppiTipiScommesse);
            groupsStack.Children.Add(CreateFadeGrid());
            mainStack.Children.Add(groupsStack);

            var divider = new BoxView
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0),
                MinimumHeightRequest = 1,
                BackgroundColor = Color.FromRgb(145, 156, 170)
            };
            Grid.SetRow(divider, 0);
            mainStack.Children.Add(divider);

            // Bet types
            gridTipiScommessa = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromRgb(45, 56, 68),
                Margin = new Thickness(0),
                Padding = new Thickness(3),
                HeightRequest = 44,
                MinimumHeightRequest = 44,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(3) },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };

            var allButton = new SfButton
            {
                BorderColor = Color.Transparent,
                BackgroundColor = Color.FromRgb(15, 19, 21),
                PressedBackgroundColor = Color.Transparent,
                CornerRadius = new Thickness(4),
                HeightRequest = 32,
                WidthRequest = 54,
                FontSize = 12,
                FontFamily = StaticResource<string>("OswaldMedium"),
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Text = "TUTTE"
            };
            Grid.SetColumn(allButton, 0);
            allButton.Clicked += ShowListaScommesse;
            gridTipiScommessa.Children.Add(allButton);

            var typesSeparator = new BoxView
            {
                WidthRequest = 1,
                MinimumWidthRequest = 1,
                HeightRequest = 22,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                MinimumHeightRequest = 22,
                BackgroundColor = Color.FromRgb(145, 156, 170)
            };
            Grid.SetColumn(typesSeparator, 1);
            gridTipiScommessa.Children.Add(typesSeparator);

            var typesStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(typesStack, 2);

            panelTipiScommesse = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 32,
                MinimumHeightRequest = 32,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            typesStack.Children.Add(panelTipiScommesse);
            typesStack.Children.Add(CreateFadeGrid());
            gridTipiScommessa.Children.Add(typesStack);

            mainStack.Children.Add(gridTipiScommessa);

            // Data
            gridData = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(70) },
                    new RowDefinition { Height = GridLength.Star }
                },
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = StaticResource<Color>("BackgroundMarcatore"),
                Padding = new Thickness(0, 0, 0, 10)
            };

            gridListMarcatore = new Grid
            {
                HeightRequest = 70,
                VerticalOptions = LayoutOptions.StartAndExpand,
                IsVisible = false,
                BackgroundColor = Color.Transparent,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(1) },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            Grid.SetRow(gridListMarcatore, 0);

            var topTeamGrid = new Grid
            {
                Margin = new Thickness(12, 0, 8, 4),
                HeightRequest = 46,
                WidthRequest = 46
            };
            Grid.SetColumn(topTeamGrid, 0);

            iconTopTeam = new global::App.Controls.ToggleImageButton
            {
                HeightRequest = 44,
                WidthRequest = 44,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Center
            };
            iconTopTeam.SetValue(global::App.Controls.ToggleImageButton.OnImageProperty, "icon_top_team_d_on.svg");
            iconTopTeam.SetValue(global::App.Controls.ToggleImageButton.OffImageProperty, "icon_top_team_d_off.svg");
            iconTopTeam.Toggled += iconTopTeam_Toggled;
            topTeamGrid.Children.Add(iconTopTeam);
            gridListMarcatore.Children.Add(topTeamGrid);

            var scorerSeparator = new BoxView
            {
                Margin = new Thickness(0, 0, 0, 4),
                WidthRequest = 1,
                HeightRequest = 46,
                VerticalOptions = LayoutOptions.End,
                BackgroundColor = Color.FromRgb(145, 156, 170)
            };
            Grid.SetColumn(scorerSeparator, 1);
            gridListMarcatore.Children.Add(scorerSeparator);

            listAvvenimentiMarcatore = new CarouselView
            {
                HeightRequest = 70,
                Margin = new Thickness(0),
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                IsVisible = true,
                PeekAreaInsets = new Thickness(10, 0, 25, 0),
                Loop = false,
                BackgroundColor = StaticResource<Color>("BackgroundMarcatore"),
                VerticalOptions = LayoutOptions.Start
            };
            Grid.SetColumn(listAvvenimentiMarcatore, 2);
            listAvvenimentiMarcatore.CurrentItemChanged += AvvenimentoMarcatoreChange;
            gridListMarcatore.Children.Add(listAvvenimentiMarcatore);

            gridData.Children.Add(gridListMarcatore);

            stackListView = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(stackListView, 1);

            listAvvenimenti = new ListView(ListViewCachingStrategy.RecycleElement)
            {
                HasUnevenRows = true,
                SelectionMode = ListViewSelectionMode.None,
                IsPullToRefreshEnabled = true,
                IsGroupingEnabled = false,
                SeparatorVisibility = SeparatorVisibility.None,
                BackgroundColor = Color.Transparent,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Footer = new StackLayout { HeightRequest = 30 }
            };
            listAvvenimenti.Refreshing += RefreshView;
            stackListView.Children.Add(listAvvenimenti);

            gridData.Children.Add(stackListView);
            mainStack.Children.Add(gridData);

            // Empty data
            panelDataEmpty = new StackLayout
            {
                IsVisible = false,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            panelDataEmpty.Children.Add(new Label
            {
                Text = "NON CI SONO DATI DA VISUALIZZARE",
                TextColor = Color.Gray,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center
            });
            mainStack.Children.Add(panelDataEmpty);

            rootLayout.Children.Add(mainStack);
            Content = rootLayout;
        }
    }
}
