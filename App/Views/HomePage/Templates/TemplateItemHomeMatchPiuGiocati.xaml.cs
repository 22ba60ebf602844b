/*
 * Shows a home-page block of most-played events for one sport at a time, in a list inside a
 * content view. The constructor sets the list's item template and creates the view model. When the
 * binding context becomes a menu item with sports, the first sport is selected and BindView loads
 * its data. BindView fills the list, sizes it by row type, marks existing bets, shows or hides the
 * menu entries of the same section and resets the scroll. Tapping a sport reloads through the same
 * path, picking a row opens the event detail, and errors go to App.ManageException.
 */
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

namespace App.Views.HomePage.Templates
{
    public partial class TemplateItemHomeMatchPiuGiocati : ContentView, Interfaces.IView
    {
        /// <summary>
        /// Cached list source; the ItemsSource getter refreshes it from the list, and BindView's
        /// local variable of the same name does not touch it.
        /// </summary>
        private ObservableCollection<DataItemModel> itemsSource;
        /// <summary>
        /// Sport whose data is shown; it is set before each BindView call and read when building
        /// the detail navigation.
        /// </summary>
        private HomeSportItemModel sport;

        public int RefreshTime { get; set; }

        public TemplateItemHomeMatchPiuGiocati()
        {
            InitializeComponent();

            // Runs after InitializeComponent because InitLayout uses listAvvenimenti, which exists
            // only once the component is initialized.
            InitView();
        }

        private void InitView()
        {
            try
            {
                InitLayout();

                InitViewModel();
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
                // The null check keeps any template already present, so the selector is created at
                // most once per view.
                if (listAvvenimenti.ItemTemplate == null)
                {
                    listAvvenimenti.ItemTemplate = new Services.ItemTemplateEventoSelector(null, this, Tipo.Carrello.Reale, false);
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
                // If this throws, ViewModel stays null, and BindView then skips loading and only
                // clears the stored selection and resets the scroll.
                ViewModel = new AvvenimentoTopViewModel();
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
                if (ViewModel != null)
                {
                    // Shown before loading and hidden at the end of this block, or in the catch if
                    // an exception skips that line.
                    NavigatorService.ShowWaiting();

                    // A positive RefreshTime is passed on; zero or a negative value uses the
                    // overload without it.
                    if (RefreshTime > 0)
                    {
                        await ViewModel.LoadHomePage(Sport, RefreshTime);
                    }
                    else
                    {
                        await ViewModel.LoadHomePage(Sport);
                    }

                    ObservableCollection<DataItemModel> itemsSource = null;
                    var dataAll = ViewModel.Models;
                    // A null Models list makes the lifted comparison false, so both null and empty
                    // go to the else branch.
                    if (dataAll?.Count >= 1)
                    {
                        // A new collection is built from the models on every successful load.
                        itemsSource = new ObservableCollection<DataItemModel>(dataAll);
                    }
                    else
                    {
                        // With no data, the list's current collection is reused and emptied in
                        // place, so the list shows nothing; it is null if the list has no
                        // ObservableCollection<DataItemModel> source.
                        itemsSource = this.ItemsSource;
                        itemsSource?.Clear();
                    }

                    // aggiorno altezza listview
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // Rows have fixed heights: 50 for the extra row, 15 per manifestation
                        // title and 90 per event. For example, 2 titles and 3 events give 50 + 30
                        // + 270 = 350.
                        if (itemsSource != null)
                        {
                            var heightList = 0d;
                            heightList = heightList + 50; // altro finto avvenimento

                            foreach (var item in itemsSource)
                            {
                                if (item.TemplateName == "TemplateItemTopManifHomePage")
                                {
                                    heightList = heightList + 15; // solo titolo manifestazione
                                }
                                else
                                {
                                    heightList = heightList + 90; // avvenimneto
                                }
                            }
                            listAvvenimenti.HeightRequest = heightList;
                        }
                    });

                    // check scommesse esistenti
                    await NavigatorService.CheckExistScommessa(itemsSource);

                    // aggiorno listview
                    listAvvenimenti.ItemsSource = itemsSource;

                    // lo aggiungo al model del menu principale per cambiare la visibilit
                    var menuItem = NavigatorService.HomePageMenuItemModels?.Where(x => x.Section == "piu_giocati")?.ToList();
                    // Menu entries of the "piu_giocati" section are visible only if the view model
                    // returned at least one model, so an empty load hides them.
                    if (menuItem != null)
                    {
                        var existSeleziona = dataAll?.Any() ?? false;
                        foreach (var item in menuItem)
                        {
                            item.IsVisible = existSeleziona;
                        }
                    }

                    NavigatorService.HideWaiting();
                }

                // The row saved by a previous tap is cleared on every bind, even when ViewModel is
                // null.
                NavigatorService.AvvenimentoTopItemSelected = null;
                // Reads the field rather than the local collection above; the field changes only
                // through the ItemsSource property.
                var itemTopSeleziona = this.itemsSource?.FirstOrDefault();

                // aggiorno scroll
                NavigatorService.SetScrollTop(itemTopSeleziona, null, listAvvenimenti);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
                // Hides the indicator that the try block would have hidden.
                NavigatorService.HideWaiting();
            }
        }

        public async void SportSelectedChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender is Grid grid)
                {
                    // The tapped cell's binding context is the sport; any other context is
                    // ignored.
                    var sportItemModel = grid.BindingContext as HomeSportItemModel;
                    if (sportItemModel != null)
                    {
                        var viewModel = this.BindingContext as HomePageMenuItemModel;
                        if (viewModel != null)
                        {
                            // controllo se  uguale non fa nulla
                            if (viewModel.SportItems.Where(x => x.IsSelected)?.FirstOrDefault()?.Codice == sportItemModel.Codice)
                            {
                                // Codes are compared, not instances; when they match nothing
                                // reloads, but the finally block still calls HideWaiting.
                                return;
                            }

                            NavigatorService.ShowWaiting();

                            // Only one sport is selected at a time: every sport is cleared before
                            // the tapped one is marked.
                            foreach (var item in viewModel.SportItems)
                            {
                                item.IsSelected = false;
                            }

                            sportItemModel.IsSelected = true;

                            Sport = sportItemModel;

                            // BindView shows and hides the indicator itself; the finally block
                            // here hides it again after the await.
                            await BindView();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            finally
            {
                NavigatorService.HideWaiting();
            }
        }

        /// <summary>
        /// As an async void override it cannot pass exceptions to its caller, so failures from the
        /// awaited BindView are handled in the catch below.
        /// </summary>
        protected async override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            try
            {
                if (BindingContext is HomePageMenuItemModel viewModel)
                {
                    if (viewModel.SportItems?.Count > 0)
                    {
                        // The first sport becomes the default selection each time the binding
                        // context changes, replacing any earlier IsSelected state.
                        var sportItemModel = viewModel.SportItems.FirstOrDefault();
                        if (sportItemModel != null)
                        {
                            foreach (var item in viewModel.SportItems)
                            {
                                item.IsSelected = false;
                            }

                            sportItemModel.IsSelected = true;

                            Sport = sportItemModel;

                            await BindView();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public AvvenimentoTopViewModel ViewModel { get; set; }

        public ObservableCollection<DataItemModel> ItemsSource
        {
            get
            {
                // Re-reads the list on each call, so it returns the list's current collection, or
                // null if the source is of another type.
                itemsSource = listAvvenimenti.ItemsSource as ObservableCollection<DataItemModel>;
                return itemsSource;
            }

            set
            {
                // Updates only the field; the list's source is unchanged, and the next get
                // overwrites the field again.
                itemsSource = value;
            }
        }

        public HomeSportItemModel Sport { get => sport; set => sport = value; }

        public void Select()
        {
            try
            {
                NavigatorService.Select("Home");
                NavigatorService.SetTipoCarrello(Tipo.Carrello.Reale, false);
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
                // The work is queued to a pool thread that only posts back to the main thread, so
                // the check runs on the UI thread and UpdateView returns at once; errors inside
                // the posted lambda are not caught by this try.
                Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // check scommesse esistenti
                        await NavigatorService.CheckExistScommessa(this.ItemsSource);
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
        }

        public void listAvvenimenti_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                NavigatorService.ShowWaiting();

                // Only the first selected row is used; a row without an event or a bet type does
                // nothing.
                var itemSelected = e.CurrentSelection?.FirstOrDefault() as DataItemModel;
                if (itemSelected != null)
                {
                    var avvenimento = itemSelected?.Avvenimento;
                    var tipoScommessa = itemSelected?.TipoScommessa;
                    if (avvenimento != null && tipoScommessa != null)
                    {
                        var sport = new SportModel();
                        // Needs Sport to be set, which OnBindingContextChanged or
                        // SportSelectedChanged does; a null Sport throws here, and the catch
                        // handles it.
                        sport.Codice = this.Sport.Codice;
                        sport.DescrizioneDisciplina = this.sport.DescrizioneDisciplina;

                        var gruppoManifestazione = new GruppoManifestazioneModel()
                        {
                            Codice = avvenimento.CodiceGruppoManifestazione,
                            Descrizione = avvenimento.DescrizioneGruppoManifestazione,
                            Tipo = Tipo.GruppoManifestazione.Reale.ToString()
                        };

                        var manifestazione = new ManifestazioneModel()
                        {
                            Codice = avvenimento.CodiceManifestazione,
                            Descrizione = avvenimento.DescrizioneManifestazione,
                            Tipo = Tipo.Manifestazione.Reale.ToString()
                        };

                        // Only the bet-type group code is carried over; the row itself is saved on
                        // NavigatorService, and the next BindView clears it.
                        var gruppoTipoScommessa = new GruppoTipoScommessaModel()
                        {
                            Codice = tipoScommessa.CodiceGruppoTipoScommessa
                        };

                        // salvo item
                        NavigatorService.AvvenimentoTopItemSelected = itemSelected;

                        // navigo in Avvenimento
                        NavigatorService.ShowDettaglioAvvenimento(sport, gruppoManifestazione, manifestazione, avvenimento,
                            gruppoTipoScommessa, true, false, true, false, false);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            finally
            {
                NavigatorService.HideWaiting();
            }
        }
    }
}
