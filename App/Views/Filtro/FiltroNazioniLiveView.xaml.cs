/*
 * Shows a toggleable list of live event groups, keyed by CodiceGruppoManifestazione, and keeps
 * NavigatorService.FiltriNazioniLive in step with what is selected. A null filter means "all", and
 * the tuttoLive button is then highlighted. BindView loads from the view model, rebuilds the list
 * and restores the selection from the shared filter. SynchronizeView reloads and merges the new
 * data into the existing collection through UpdateCollectionViewLive, keeping selections by code.
 * Item taps and the "all" button rewrite the filter and ask NavigatorService.ViewLive to rebind
 * its events, so the parameterized constructor, which creates ViewModel, must run before BindView
 * or SynchronizeView do anything.
 */
using App.Models;
using App.Services;
using App.ViewModels;
using FFImageLoading.Forms;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Mime;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Filtro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FiltroNazioniLiveView : ContentView
    {
        /// <summary>
        /// Backing field. The getter below overwrites it from the list, so a value assigned through
        /// the setter is kept only until the next read.
        /// </summary>
        private ObservableCollection<FiltroNazioniLiveItemModel> itemsSource;

        public FiltroNazioniLiveViewModel ViewModel { get; set; }

        public SportModel Sport { get; set; }

        public GruppoSwitchLiveModel GruppoSwitch { get; set; }

        public ObservableCollection<FiltroNazioniLiveItemModel> ItemsSource
        {
            get
            {
                // Always reflects the CollectionView's current source. The result is null when
                // that source is null or is not an ObservableCollection of this item type.
                itemsSource = this.listManifestazioni.ItemsSource as ObservableCollection<FiltroNazioniLiveItemModel>;
                return itemsSource;
            }
            set => itemsSource = value;
        }

        /// <summary>
        /// True when no group is selected, meaning no filter is applied. It starts true to match a
        /// null FiltriNazioniLive.
        /// </summary>
        public bool TutteSelected { get; set; } = true;

        /// <summary>
        /// Set for the duration of SynchronizeView, so a call arriving while an earlier one is
        /// still awaiting Load returns at once.
        /// </summary>
        private bool syncing;

        /// <summary>
        /// Leaves Sport, GruppoSwitch and ViewModel null, so BindView and SynchronizeView skip
        /// their work for an instance built this way.
        /// </summary>
        public FiltroNazioniLiveView()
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
        /// Exceptions go to App.ManageException, so an instance is still returned even if setup
        /// fails partway, possibly without a ViewModel.
        /// </summary>
        public FiltroNazioniLiveView(SportModel sport, GruppoSwitchLiveModel gruppoSwitch)
        {
            try
            {
                InitializeComponent();
                this.Sport = sport;
                this.GruppoSwitch = gruppoSwitch;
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

        }

        private void InitViewModel()
        {
            try
            {
                ViewModel = new FiltroNazioniLiveViewModel();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Full rebind: awaits the view model load, installs a fresh collection, derives item
        /// selection from the shared filter, then refreshes the live events view.
        /// </summary>
        public async Task BindView()
        {
            try
            {
                if (ViewModel != null)
                {
                    NavigatorService.ShowWaiting(false, 30);
                    await this.ViewModel.Load(this.Sport, this.GruppoSwitch);

                    var source = this.ViewModel.Models;
                    // Copies the models into a new collection. A null or empty Models gives an
                    // empty list rather than a null source.
                    var observableCollection = source != null && source.Count >= 1
                        ? new ObservableCollection<FiltroNazioniLiveItemModel>(source)
                        : new ObservableCollection<FiltroNazioniLiveItemModel>();

                    this.BindingContext = observableCollection;
                    // Clearing the source before assigning makes the CollectionView see a change
                    // even if it already held a collection.
                    this.listManifestazioni.ItemsSource = null;
                    this.listManifestazioni.ItemsSource = observableCollection;
                    this.ItemsSource = observableCollection;

                    NavigatorService.UpdateCollectionView(listManifestazioni, observableCollection);

                    bool anySelected = false;

                    // Restores selection by code. For example, with a filter holding code 5 and
                    // loaded codes 3, 5 and 7, only item 5 ends up selected and anySelected is
                    // true.
                    foreach (var item in observableCollection)
                    {
                        if (NavigatorService.FiltriNazioniLive?.Any(x => x.CodiceGruppoManifestazione == item.CodiceGruppoManifestazione) ?? false)
                        {
                            item.IsSelected = true;
                            anySelected = true;
                        }
                        else
                        {
                            item.IsSelected = false;
                        }
                    }

                    TutteSelected = !anySelected;
                    // Rebuilds the filter from the loaded items only, so codes no longer present
                    // drop out. A filter of {5, 9} over loaded codes 3, 5, 7 becomes [item 5]. No
                    // selection stores null.
                    NavigatorService.FiltriNazioniLive = anySelected ? this.ItemsSource.Where(x => x.IsSelected).ToList() : null;
                    // EvidenceColor marks "all" as active, and BodyBackgroundColor is used when a
                    // specific selection exists.
                    this.tuttoLive.BackgroundColor = anySelected ? (Color)Application.Current.Resources["BodyBackgroundColor"] : (Color)Application.Current.Resources["EvidenceColor"];

                    var viewAvvenimentiLive = NavigatorService.ViewLive;

                    if (viewAvvenimentiLive != null)
                    {
                        // The events view reads FiltriNazioniLive, so it must be rebound after the
                        // filter is written. The caller's name is passed as the second argument.
                        await viewAvvenimentiLive.BindViewAvvenimentiByNazioni(false, nameof(BindView));
                    }

                    // Registers this instance as the current filter view in NavigatorService.
                    NavigatorService.FiltroNazioniLiveView = this;

                    NavigatorService.HideWaiting(true);
                }


            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

        }

        /// <summary>
        /// Lighter refresh than BindView. It reloads data but merges it into the existing
        /// collection instead of replacing it, and it does not rebind the events view.
        /// </summary>
        public async Task SynchronizeView()
        {
            try
            {
                if (!syncing)
                {
                    syncing = true;

                    if (ViewModel != null)
                    {
                        await this.ViewModel.Load(this.Sport, this.GruppoSwitch);
                        var viewModelSource = this.ViewModel.Models;
                        this.UpdateCollectionViewLive(listManifestazioni, viewModelSource);

                        NavigatorService.FiltroNazioniLiveView = this;
                    }

                    // Cleared here and in the catch block, so one failed load does not block every
                    // later sync.
                    syncing = false;
                }
            }
            catch (Exception ex)
            {
                syncing = false;
                App.ManageException(ex);
            }
        }

        public void UpdateView()
        {
            try
            {
                Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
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

        /// <summary>
        /// Item taps arrive from an SfButton whose BindingContext is the item. The list stays
        /// disabled until the toggle and rebind finish, and the finally block re-enables it on
        /// every path.
        /// </summary>
        private async void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                listManifestazioni.IsEnabled = false;
                var button = sender as Syncfusion.XForms.Buttons.SfButton;

                if (button != null && button.BindingContext is FiltroNazioniLiveItemModel item)
                {
                    // Stamps the time of this user change on NavigatorService.ViewAvvenimentiLive
                    // before the filter changes.
                    NavigatorService.ViewAvvenimentiLive.T1Synchro = DateTime.Now;
                    await ToggleSelection(item);
                    NavigatorService.FiltroNazioniLiveView = this;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            finally
            {
                listManifestazioni.IsEnabled = true;
            }
        }

        /// <summary>
        /// Flips one item, then recomputes the flags from the whole list. For example, if A is the
        /// only selected item and is tapped, nothing remains selected, TutteSelected becomes true
        /// and the filter becomes null.
        /// </summary>
        private async Task ToggleSelection(FiltroNazioniLiveItemModel item)
        {
            try
            {
                if (item != null)
                {
                    item.IsSelected = !item.IsSelected;

                    bool anySelected = this.ItemsSource.Any(x => x.IsSelected);
                    TutteSelected = !anySelected;

                    NavigatorService.FiltriNazioniLive = anySelected ? this.ItemsSource.Where(x => x.IsSelected).ToList() : null;
                    this.tuttoLive.BackgroundColor = anySelected ? (Color)Application.Current.Resources["BodyBackgroundColor"] : (Color)Application.Current.Resources["EvidenceColor"];

                    var viewAvvenimentiLive = NavigatorService.ViewLive;

                    if (viewAvvenimentiLive != null)
                    {
                        await viewAvvenimentiLive.BindViewAvvenimentiByNazioni(false, nameof(ToggleSelection));
                    }

                    NavigatorService.FiltroNazioniLiveView = this;
                }


            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Does nothing when "all" is already active. Otherwise it deselects every item, clears the
        /// filter and rebinds the events view.
        /// </summary>
        private async void OnSelectionChanged_TuttoLive(object sender, EventArgs e)
        {
            if (!this.TutteSelected)
            {
                try
                {
                    listManifestazioni.IsEnabled = false;
                    NavigatorService.ViewAvvenimentiLive.T1Synchro = DateTime.Now;

                    foreach (var item in this.ItemsSource)
                    {
                        item.IsSelected = false;
                    }

                    NavigatorService.FiltriNazioniLive = null;
                    this.TutteSelected = true;
                    this.tuttoLive.BackgroundColor = (Color)Application.Current.Resources["EvidenceColor"];

                    var viewAvvenimentiLive = NavigatorService.ViewLive;

                    if (viewAvvenimentiLive != null)
                    {
                        await viewAvvenimentiLive.BindViewAvvenimentiByNazioni(false, nameof(OnSelectionChanged_TuttoLive));
                    }

                    NavigatorService.FiltroNazioniLiveView = this;
                }
                catch (Exception ex)
                {
                    App.ManageException(ex);
                }
                finally
                {
                    listManifestazioni.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Merges newCollection into the list's existing ObservableCollection in place, carrying
        /// selection across by code rather than by position.
        /// </summary>
        public void UpdateCollectionViewLive(CollectionView collectionView, IList<FiltroNazioniLiveItemModel> newCollection)
        {
            if (collectionView == null || newCollection == null)
            {
                return;
            }

            try
            {
                if (collectionView.ItemsSource is ObservableCollection<FiltroNazioniLiveItemModel> observableCollection)
                {
                    // Same codes in the same order means nothing changes. The current instances,
                    // their selection and the shared filter are left as they are.
                    if (observableCollection.Select(x => x.CodiceGruppoManifestazione).SequenceEqual(newCollection.Select(x => x.CodiceGruppoManifestazione)))
                    {
                        return;

                    }

                    // Snapshot of selected codes taken before any slot is replaced, since the
                    // replacements lose their old IsSelected values.
                    var selectedIds = new HashSet<int>(observableCollection
                        .Where(x => x.IsSelected)
                        .Select(x => x.CodiceGruppoManifestazione));

                    // With 4 old items and 6 new ones, slots 0 to 3 are replaced and 4 to 5 are
                    // appended. With 6 old and 4 new, slots 0 to 3 are replaced and the last two
                    // are removed.
                    int commonCount = Math.Min(observableCollection.Count, newCollection.Count);

                    for (int i = 0; i < commonCount; i++)
                    {
                        observableCollection[i] = newCollection[i];
                        // Selection follows the code, so a selected group that moves to another
                        // position stays selected.
                        observableCollection[i].IsSelected = selectedIds.Contains(observableCollection[i].CodiceGruppoManifestazione);
                    }

                    for (int i = commonCount; i < newCollection.Count; i++)
                    {
                        var item = newCollection[i];
                        item.IsSelected = selectedIds.Contains(item.CodiceGruppoManifestazione);
                        observableCollection.Add(item);
                    }

                    while (observableCollection.Count > newCollection.Count)
                    {
                        observableCollection.RemoveAt(observableCollection.Count - 1);
                    }

                    bool anySelected = observableCollection.Any(x => x.IsSelected);
                    // Recomputed after the merge, so groups that disappeared also leave the
                    // filter. An empty result stores null.
                    NavigatorService.FiltriNazioniLive = anySelected ? observableCollection.Where(x => x.IsSelected).ToList() : null;

                    // The colour change is dispatched to the main thread.
                    Application.Current.Dispatcher.BeginInvokeOnMainThread(() =>
                    {
                        this.tuttoLive.BackgroundColor = anySelected ? (Color)Application.Current.Resources["BodyBackgroundColor"] : (Color)Application.Current.Resources["EvidenceColor"];
                    });
                }
                else
                {
                    // When the list holds no ObservableCollection of this type, a new one is
                    // assigned. The shared filter and the button colour are left unchanged on this
                    // path.
                    collectionView.ItemsSource = new ObservableCollection<FiltroNazioniLiveItemModel>(newCollection);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
