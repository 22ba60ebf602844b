/*
 * Loads the ManifestazionePreferita items from a view model into the listManifestazioni list, and
 * shows an empty-state panel when there are none. The constructor sets up the template, registers
 * the view with NavigatorService, creates the view model and then starts BindView. BindView also
 * runs on pull-to-refresh through RefreshView. SynchronizeView makes the other views held by
 * NavigatorService rebind themselves. Every method sends exceptions to App.ManageException instead
 * of letting them propagate.
 */
using App.Interfaces;
using App.Services;
using App.ViewModels;
using System;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using System.Collections.ObjectModel;
using App.Models;
using SharedLayer.BusinessLogic.Enumeration;

namespace App.Views.ManifestazionePreferita
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManifestazionePreferitaView : ContentView, IView
    {

        public ManifestazionePreferitaViewModel ViewModel { get; set; }

        public ObservableCollection<DataItemModel> ItemsSource { get; set; }

        public ManifestazionePreferitaView()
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

        private void InitView()
        {
            try
            {

                // InitViewModel must run before BindView, because BindView does nothing while
                // ViewModel is null.
                InitLayout();

                InitNavigator();

                InitViewModel();

                // BindView is not awaited, so the constructor returns before the load finishes.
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

                // A template selector is assigned only when the XAML did not already supply an
                // ItemTemplate.
                if (listManifestazioni.ItemTemplate == null)
                {
                    listManifestazioni.ItemTemplate = new ItemTemplateManifestazionePreferitaSelector();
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

                // Other code reaches this view through this static reference, and any instance
                // constructed later replaces it.
                NavigatorService.ViewManifestazioniPreferite = this;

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

                ViewModel = new ManifestazionePreferitaViewModel();

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void GoBack(object sender, EventArgs e)
        {
            try
            {

                // The flag is cleared after showing the menu view, so later back presses skip this
                // step.
                if (NavigatorService.FromNewConto)
                {
                    NavigatorService.ShowMenuContoView();
                    NavigatorService.FromNewConto = false;
                }

                // The back navigation is scheduled through NavigatorService.AsyncExecute instead
                // of being called directly.
                NavigatorService.AsyncExecute(() =>
                {
                    NavigatorService.GoBack();
                }, 25);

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

                NavigatorService.Select("Conto");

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

                    NavigatorService.ShowWaiting(false, 30d);

                    await ViewModel.Load(false);

                    // Starts from the current collection. With no models, that same collection is
                    // cleared rather than replaced, so a null ItemsSource stays null. For example,
                    // a first load with zero models leaves items null and shows panelDataEmpty.
                    var items = ItemsSource;

                    var list = ViewModel.Models;

                    if (list != null && list.Count >= 1)
                    {
                        // One or more models replace the old collection reference with a new
                        // collection holding those models.
                        items = new ObservableCollection<DataItemModel>(list);
                    }
                    else
                    {
                        items?.Clear();
                    }

                    // The same collection is set as the binding context, the list source and the
                    // public ItemsSource, so all three stay consistent.
                    BindingContext = items;
                    listManifestazioni.ItemsSource = items;
                    ItemsSource = items;

                    panelDataEmpty.IsVisible = (items == null || items?.Count == 0);

                    NavigatorService.HideWaiting(true);

                }

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void SynchronizeView()
        {
            try
            {
                // Each registered view is null-checked because it may not have been created yet.
                var viewGruppiManifestazioni = NavigatorService.ViewGruppiManifestazioni;
                if (viewGruppiManifestazioni != null)
                {
                    viewGruppiManifestazioni.BindView();
                }
                var viewManifestazioni = NavigatorService.ViewManifestazioni;
                if (viewManifestazioni != null)
                {
                    viewManifestazioni.BindView();
                }
                var viewAvvenimenti = NavigatorService.ViewAvvenimenti;
                if (viewAvvenimenti != null)
                {
                    // An avvenimenti view that shows a PrimoPiano-typed Manifestazione has it
                    // swapped for the current favourite of its Sport before it rebinds.
                    if (viewAvvenimenti.Manifestazione?.Tipo == Tipo.Manifestazione.PrimoPiano.ToString())
                    {

                        var sport = viewAvvenimenti.Sport;

                        viewAvvenimenti.Manifestazione = NavigatorService.GetManifestazionePreferita(sport);
                    }
                    viewAvvenimenti.BindViewAvvenimenti(false);
                    
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ResetView()
        {
        }

        public void UpdateView()
        {
        }

        /// <summary>
        /// This is the list's refresh event handler, and it delegates to the public overload.
        /// </summary>
        private void RefreshView(object sender, EventArgs e)
        {
            try
            {

                RefreshView();

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async void RefreshView()
        {
            try
            {

                // The background task only posts work to the main thread. BindView starts there
                // without being awaited, so IsRefreshing goes false before the load completes.
                await Task.Run(() =>
                {

                    Device.BeginInvokeOnMainThread(() =>
                    {

                        BindView();

                        if (listManifestazioni != null)
                        {
                            listManifestazioni.IsRefreshing = false;
                        }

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
