/*
 * Shows the featured event list on the home page, filled from AvvenimentoInEvidenzaViewModel. The
 * constructor sets the item template and creates the view model. BindView loads data, replaces or
 * clears the list's items, runs NavigatorService.CheckExistScommessa on them, pushes them to
 * listAvvenimenti, and shows or hides the "in_evidenza" home menu entries. UpdateView reruns only
 * the CheckExistScommessa step. Select marks "Home" and sets the cart type to Reale.
 */
namespace App.Views.HomePage.Templates
{
    using global::App.Controls;
    using global::App.Interfaces;
    using global::App.Models;
    using global::App.Services;
    using global::App.ViewModels;
    using Newtonsoft.Json;
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Xamarin.Forms.Xaml;

    public partial class TemplateItemHomeInEvidenza : ContentView, IView
    {
        /// <summary>
        /// The getter overwrites this field from listAvvenimenti.ItemsSource, so a value given to
        /// the setter is not what the getter returns.
        /// </summary>
        private ObservableCollection<DataItemModel> itemsSource;

        public TemplateItemHomeInEvidenza()
        {
            InitializeComponent();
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
                // A template from XAML is kept; otherwise a selector gets this view and cart type
                // Reale.
                if (listAvvenimenti.ItemTemplate == null)
                    listAvvenimenti.ItemTemplate = new ItemTemplateEventoSelector(null, this, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.Reale);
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
                ViewModel = new AvvenimentoInEvidenzaViewModel();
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
                    // A RefreshTime of 0 or less falls back to 600; a RefreshTime of 120 passes
                    // 120.
                    await (RefreshTime > 0 ? ViewModel.Load(RefreshTime) : ViewModel.Load(600));

                    var models = ViewModel.Models;
                    ObservableCollection<DataItemModel> itemsSource;
                    // With at least one model, a new collection is built. Otherwise the list's
                    // current collection is cleared in place; it is null if the list holds no
                    // ObservableCollection<DataItemModel>.
                    if (models != null && models.Count >= 1)
                        itemsSource = new ObservableCollection<DataItemModel>(models);
                    else
                    {
                        itemsSource = ItemsSource;
                        itemsSource?.Clear();
                    }
                    // The check runs on the collection before it is handed to listAvvenimenti.
                    await NavigatorService.CheckExistScommessa(itemsSource);

                    NavigatorService.UpdateCollectionView(listAvvenimenti, itemsSource);

                    var homePageMenuItems = NavigatorService.HomePageMenuItemModels
                                                            ?.Where(x => x.Section == "in_evidenza")
                                                            .ToList();

                    if (homePageMenuItems != null)
                    {
                        // The menu entries are visible only when the load returned at least one
                        // model.
                        var isVisible = (models != null && models.Any());
                        foreach (var item in homePageMenuItems)
                        {
                            item.IsVisible = isVisible;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public AvvenimentoInEvidenzaViewModel ViewModel { get; set; }

        public ObservableCollection<DataItemModel> ItemsSource
        {
            get
            {
                // Each read takes the list's current ItemsSource, so it reflects what is shown.
                itemsSource = listAvvenimenti.ItemsSource as ObservableCollection<DataItemModel>;
                return itemsSource;
            }
            set
            {
                itemsSource = value;
            }
        }

        /// <summary>
        /// The default 0 makes BindView use 600.
        /// </summary>
        public int RefreshTime { get; set; } = 0;

        public void Select()
        {
            try
            {
                NavigatorService.Select("Home");
                NavigatorService.SetTipoCarrello(SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.Reale);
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
                Task.Run(() =>
                {
                    // The check runs on the main thread, and UpdateView returns without waiting
                    // for it.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await NavigatorService.CheckExistScommessa(ItemsSource);
                    });
                });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Nothing is reset; the list keeps its items until the next BindView.
        /// </summary>
        public void ResetView() { }
    }
}
