/*
 * Builds a horizontal strip of tabs, one MenuTabItem per model loaded by MenuTabViewModel,
 * alongside fixed Agenda and Runner entries and a search button, and tells the owning HomeView
 * which content to show. Setup creates the view model, loads and merges the tabs behind a waiting
 * indicator, starts a 60-second timer that reloads and re-merges them on the main thread, and
 * shows or hides the Runner panel. Every change of selection goes through Select(string), which
 * clears the other tabs and keeps the Agenda and Runner flags and visuals consistent. The syncing
 * flag stops a timer tick or an UpdateView call from starting a reload while one is already
 * running.
 */
using App.Interfaces;
using App.Services;
using App.ViewModels;
using App.Views.Ricerca;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.MenuTab
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuTabView : ContentView, IView
    {
        /// <summary>
        /// Set for the whole run of SynchronizeView, including its awaited load, so that calls
        /// arriving meanwhile return at once. It is cleared both on success and in the catch block.
        /// </summary>
        private bool syncing;

        /// <summary>
        /// The HomeView given to the constructor. ShowAvvenimentiTop, ShowAgenda and ShowRunner
        /// call its BindView methods, with null-conditional calls.
        /// </summary>
        private HomeView View { get;set; }

        public MenuTabViewModel ViewModel { get; set; }

        /// <summary>
        /// Builds a new list from panelMenuTabs.Children on every read, casting each child to
        /// MenuTabItem, so any other kind of child would make the cast throw. A list read earlier
        /// does not reflect later Add, Insert or Remove calls.
        /// </summary>
        public IList<MenuTabItem> Items { get => panelMenuTabs.Children.Cast<MenuTabItem>()?.ToList(); }

        /// <summary>
        /// Set only through SelectAgenda. The tap handler reads it to skip choosing Agenda again.
        /// </summary>
        public bool AgendaSelected { get; set; }

        public bool RunnerSelected { get; set; }

        #region Costruttore
        /// <summary>
        /// InitializeComponent has to run before InitView, because the later steps use the named
        /// controls from the XAML.
        /// </summary>
        public MenuTabView(HomeView view)
        {
            try
            {
                InitializeComponent();
                View = view;
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitView()
        {
            try
            {
                // The view model must exist before BindView, which does nothing while ViewModel is
                // null.
                InitViewModel();

                // BindView is not awaited, so the timer start and the panel check below run as
                // soon as it reaches its first await.
                BindView();

                StartTimingSynchronizer();

                CheckNORLEREXRunner();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void CheckNORLEREXRunner()
        {
            try
            {
                // The Runner panel's visibility is read from ParameterService once, during
                // construction only.
                panelNORLEREXRunner.IsVisible = ParameterService.NORLEREXRunnerVisible;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void StartTimingSynchronizer()
        {
            try
            {
                // Returning true makes Device.StartTimer repeat the callback every 60 seconds. No
                // code here stops it. A tick is skipped while NavigatorService reports broken
                // connectivity, and SynchronizeView is sent to the main thread because it changes
                // the panel's children.
                Device.StartTimer(TimeSpan.FromSeconds(60), () =>
                {
                    if (!NavigatorService.ConnectivityBroken)
                        Device.BeginInvokeOnMainThread(() => SynchronizeView());

                    return true;
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Does the first full load: shows the waiting indicator, calls Load(false), merges the
        /// tabs, picks the content to show, then hides the indicator. SynchronizeView repeats the
        /// same merge with Load(true) and no indicator.
        /// </summary>
        public async Task BindView()
        {
            try
            {
                if (ViewModel != null)
                {
                    NavigatorService.ShowWaiting(false, 30);

                    await ViewModel.Load(false);

                        var items = Items;
                        // The merge runs only when at least one model was loaded. With zero
                        // models, the existing tabs stay as they are.
                        if (ViewModel.Models?.Count >= 1 && items != null)
                        {
                            var i = 0;
                            foreach (var model in ViewModel.Models)
                            {
                                // Tabs are matched to models by Titolo, and with duplicate titles
                                // the first match wins. A matched tab keeps its place and gets the
                                // new model. An unmatched model gets a new tab at position i, or
                                // at the end once i reaches the size of the earlier snapshot.
                                // Example: tabs [A, C] and models [A, B, C] give A updated, B
                                // inserted at 1, and C updated, for [A, B, C].
                                var item = items?.Where(q => q.Model?.Titolo == model.Titolo)?.FirstOrDefault();
                                if (item == null)
                                {
                                    item = new MenuTabItem(model, this);
                                    item.HorizontalOptions = LayoutOptions.FillAndExpand;
                                    if (i >= items.Count)
                                        panelMenuTabs.Children.Add(item);
                                    else
                                        panelMenuTabs.Children.Insert(i, item);
                                }
                                else
                                    item.Model = model;

                                i++;
                            }

                            // Uses the snapshot taken before the insertions, so new tabs are never
                            // removed. A tab whose title matches no model is deleted; tabs [A, X]
                            // with models [A] lose X.
                            var toDelete = items?.Where(q => ViewModel.Models.All(r => r.Titolo != q.Model?.Titolo))?.ToList();
                            if (toDelete?.Count >= 1)
                                foreach (var td in toDelete)
                                    panelMenuTabs.Children.Remove(td);

                            // Read again so that the selection check sees the tabs after the
                            // insertions and removals.
                            items = Items;
                            if (items != null && items.Count >= 1)
                            {
                                var selected = items?.FirstOrDefault(q => q.Selected);

                                // With no tab selected, the first tab is marked and its sport is
                                // shown. ShowAvvenimentiTop passes through Select, which also
                                // clears Agenda and Runner, but only when the sport is not null.
                                if (selected == null)
                                {
                                    var first = items?.FirstOrDefault();
                                    if (first != null)
                                    {
                                        first.Selected = true;
                                        ShowAvvenimentiTop(first.Model?.Sport);
                                    }
                                    else if (AgendaSelected)
                                    {
                                        ShowAgenda();
                                    }
                                    else if (RunnerSelected)
                                    {
                                        ShowRunner();
                                    }
                                    else
                                    {
                                        ShowAgenda();
                                    }
                                }
                                else
                                {
                                    // An existing selection is kept, and its sport content is
                                    // bound again on HomeView.
                                    ShowAvvenimentiTop(selected.Model?.Sport);
                                }
                            }
                        }
                    NavigatorService.HideWaiting(true);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Declared async void, so callers cannot await it. Any exception, including one after the
        /// await, is handled by its own catch block.
        /// </summary>
        public async void SynchronizeView()
        {
            try
            {
                if (!syncing)
                {
                    syncing = true;

                    if (ViewModel != null)
                    {
                        await ViewModel.Load(true);

                            var items = Items;
                            if (ViewModel.Models?.Count >= 1 && items != null)
                            {
                                var i = 0;
                                foreach (var model in ViewModel.Models)
                                {
                                    var item = items?.Where(q => q.Model?.Titolo == model.Titolo)?.FirstOrDefault();
                                    if (item == null)
                                    {
                                        item = new MenuTabItem(model, this);
                                        item.HorizontalOptions = LayoutOptions.FillAndExpand;
                                        if (i >= items.Count)
                                            panelMenuTabs.Children.Add(item);
                                        else
                                            panelMenuTabs.Children.Insert(i, item);
                                    }
                                    else
                                        item.Model = model;

                                    i++;
                                }

                                var toDelete = items?.Where(q => ViewModel.Models.All(r => r.Titolo != q.Model?.Titolo))?.ToList();
                                if (toDelete?.Count >= 1)
                                    foreach (var td in toDelete)
                                        panelMenuTabs.Children.Remove(td);

                                items = Items;
                                if (items != null && items.Count >= 1)
                                {
                                    var selected = items?.FirstOrDefault(q => q.Selected);

                                    // Content changes only when no tab is selected and neither
                                    // Agenda nor Runner is selected. Because both flags are false
                                    // under this guard, the inner checks lead to ShowAgenda. In
                                    // every other case the sync only updates the tabs' models.
                                    if (selected == null && !AgendaSelected && !RunnerSelected)
                                    {
                                        if (selected == null)
                                        {
                                            if (AgendaSelected)
                                            {
                                                ShowAgenda();
                                            }
                                            else if (RunnerSelected)
                                            {
                                                ShowRunner();
                                            }
                                            else
                                            {
                                                ShowAgenda();
                                            }
                                        }
                                        else
                                        {
                                            ShowAvvenimentiTop(selected.Model?.Sport);
                                        }
                                    }
                                }
                            }
                    }

                    syncing = false;
                }
            }
            catch (Exception ex)
            {
                // Cleared here too; otherwise one failed reload would block every later tick.
                syncing = false;
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// A null sport does nothing. The tab is highlighted only if sport.Descrizione equals a
        /// tab's Model.Titolo, but the content is bound on HomeView either way.
        /// </summary>
        public void ShowAvvenimentiTop(SportModel sport)
        {
            try
            {
                if (sport != null)
                {
                    var titolo = sport.Descrizione;
                    Select(titolo);
                    View?.BindViewAvvenimentiTop(sport);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Private Methods
        private void ShowAgenda()
        {
            try
            {
                // Select treats the literal titles "Agenda" and "Runner" as the fixed entries
                // instead of tab titles.
                var titolo = "Agenda";
                Select(titolo);
                View?.BindViewAgenda();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowRunner()
        {
            try
            {
                var titolo = "Runner";
                Select(titolo);
                View?.BindViewRunner();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// First clears Selected on every tab whose title differs from titolo. A tab title then
        /// switches Agenda and Runner off and marks the matching tab. "Agenda" or "Runner" instead
        /// turn on the matching entry and off the other. Example: with tabs [Calcio, Tennis],
        /// Select("Calcio") leaves Calcio selected; Select("Agenda") deselects both tabs.
        /// </summary>
        private void Select(string titolo)
        {
            try
            {
                var unselected = Items?.Where(q => q.Model?.Titolo != titolo)?.ToList();
                if (unselected?.Count >= 1)
                    unselected.ForEach(q => { q.Selected = false; });

                if (titolo != "Agenda" && titolo != "Runner")
                {
                    SelectAgenda(false);
                    SelectRunner(false);

                    var selected = Items?.Where(q => q.Model?.Titolo == titolo)?.FirstOrDefault();
                    if (selected != null)
                        selected.Selected = true;
                }
                else if (titolo == "Agenda")
                {
                    SelectAgenda(true);
                    SelectRunner(false);
                }
                else if (titolo == "Runner")
                {
                    SelectAgenda(false);
                    SelectRunner(true);
                }
                else
                    SelectAgenda(true);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Init
        private void InitViewModel()
        {
            try
            {
                // Only creates the view model. Loading happens later, in BindView and
                // SynchronizeView.
                ViewModel = new MenuTabViewModel();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Overloads ShowAgenda as the XAML tap handler. A tap while Agenda is already selected is
        /// ignored, so its content is not bound again.
        /// </summary>
        private void ShowAgenda(object sender, EventArgs e)
        {
            try
            {
                if (!AgendaSelected)
                    ShowAgenda();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Overloads ShowRunner as the XAML tap handler, and ignores taps while Runner is already
        /// selected.
        /// </summary>
        private void ShowRunner(object sender, EventArgs e)
        {
            try
            {
                if (!RunnerSelected)
                    ShowRunner();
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
                // Opens a new RicercaView through NavigatorService on every tap.
                NavigatorService.ShowViewMain(new RicercaView());
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        public void SelectAgenda(bool selected)
        {
            try
            {
                // The image names are resource names. The casts need both resource keys to hold
                // Color values.
                imgLogoAgenda.Source = selected ? "icon_agenda_new_orange" : "icon_agenda_new_white";
                lblTitoloAgenda.TextColor = selected ? (Color)Application.Current.Resources["EvidenceColor"] : (Color)Application.Current.Resources["LightGrayColor"];
                AgendaSelected = selected;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void SelectRunner(bool selected)
        {
            try
            {
                imgLogoRunner.Source = selected ? "icon_runner_orange" : "icon_runner_grey";
                lblTitoloRunner.TextColor = selected ? (Color)Application.Current.Resources["EvidenceColor"] : (Color)Application.Current.Resources["LightGrayColor"];
                // Selecting Runner also changes the background of the Runner panel, which Agenda's
                // selection does not.
                panelNORLEREXRunner.BackgroundColor = selected ? (Color)Application.Current.Resources["LightDarkGrayColor"] : (Color)Application.Current.Resources["MenuTabBackgroundColor"];
                RunnerSelected = selected;

                // Choosing Runner also sets the default multiple-bet stake. It is stored as the
                // last real stake and, when a cart amount is present, written into it. Deselecting
                // Runner does not restore the previous stake or clear NORLEREXRunnerSelection.
                if (selected)
                {
                    NavigatorService.NORLEREXRunnerSelection = true;

                    ParameterService.LastImportoMultiplaReale = ParameterService.ImportoDefaultMultiplaRunner;

                    if (NavigatorService.CarrelloImporto != null)
                        NavigatorService.CarrelloImporto.Value = ParameterService.ImportoDefaultMultiplaRunner;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Different from Select(string): it asks NavigatorService to select "Home" and changes no
        /// tab here.
        /// </summary>
        public void Select()
        {
            try
            {
                NavigatorService.Select("Home");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Empty, so tabs and selection are left unchanged.
        /// </summary>
        public void ResetView()
        {
        }

        /// <summary>
        /// Returns immediately after queuing a thread-pool task that moves SynchronizeView back
        /// onto the main thread. Unlike the timer, it does not check connectivity. A call made
        /// while a sync is running is dropped by the syncing guard.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        SynchronizeView();
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
