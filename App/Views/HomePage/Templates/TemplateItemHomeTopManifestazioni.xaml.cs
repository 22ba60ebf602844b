/*
 * A Xamarin.Forms view that lists top manifestazioni and navigates to a chosen one. The
 * constructor builds the XAML and then the view model. BindView loads the view model, then either
 * pushes a fresh collection into listManifestazioni or empties the collection already bound. It
 * also shows or hides the home menu entries of the matching section. Tapping an item shows a
 * waiting indicator, builds sport, group and manifestazione models from the tapped row, and opens
 * the avvenimenti screen.
 */
using App.Models;
using App.Resources;
using App.Services;
using App.ViewModels;
using Syncfusion.XForms.Buttons;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static App.Interfaces.IView;

namespace App.Views.HomePage.Templates
{
    public partial class TemplateItemHomeTopManifestazioni : ContentView, Interfaces.IView
    {
        /// <summary>
        /// When this is zero or negative, BindView passes 600 to Load instead.
        /// </summary>
        public int RefreshTime { get; set; }
        public TopManifestazioniViewModel ViewModel { get; set; }

        private ObservableCollection<SharedLayer.Models.HomePage.HomeTopManifestazioneModel> itemsSource;
        /// <summary>
        /// The getter always re-reads listManifestazioni.ItemsSource, so it returns whatever
        /// collection is currently bound, or null if that source is not this collection type.
        /// </summary>
        public ObservableCollection<SharedLayer.Models.HomePage.HomeTopManifestazioneModel> ItemsSource { get => itemsSource = listManifestazioni.ItemsSource as ObservableCollection<SharedLayer.Models.HomePage.HomeTopManifestazioneModel>; set => itemsSource = value; }

        public TemplateItemHomeTopManifestazioni() : base()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so ViewModel is set before any BindView call.
            InitView();
        }

        private void InitView()
        {
            try
            {
                InitViewModel();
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
                // If this throws, ViewModel stays null and BindView does nothing.
                ViewModel = new TopManifestazioniViewModel();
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
                    // For example, RefreshTime 120 calls Load(120), while RefreshTime 0 calls
                    // Load(600).
                    await ((RefreshTime > 0) ? ViewModel.Load(RefreshTime) : ViewModel.Load(600));

                    ObservableCollection<SharedLayer.Models.HomePage.HomeTopManifestazioneModel> coll = null;

                    var list = ViewModel.Models;

                    if (list != null && list.Count >= 1)
                    {
                        // A non-empty result is copied into a new collection that replaces the
                        // bound one.
                        coll = new ObservableCollection<SharedLayer.Models.HomePage.HomeTopManifestazioneModel>(list);
                    }
                    else
                    {
                        // For an empty or null result, the bound collection is cleared in place;
                        // if nothing is bound, null is passed on.
                        coll = ItemsSource;

                        coll?.Clear();
                    }

                    NavigatorService.UpdateCollectionView(listManifestazioni, coll);

                    // Picks the menu entries of this section so their visibility follows whether
                    // there is data.
                    var items = NavigatorService.HomePageMenuItemModels?.Where(x => x.Section == "top_manifestazioni")?.ToList();
                    
                    if (items != null)
                    {
                        // A null list counts as empty, so the entries are hidden.
                        var value = list?.Any() ?? false;

                        foreach (var item in items)
                        {
                            item.IsVisible = value;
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
        /// ResetView, Select and UpdateView are empty members of IView.
        /// </summary>
        public void ResetView()
        {
        }

        public void Select()
        {
        }

        public void UpdateView()
        {
        }

        private void TopManifestazioneClicked(object sender, EventArgs e)
        {
            try
            {
                // The finally block hides this indicator even when navigation throws or the sender
                // does not match.
                NavigatorService.ShowWaiting(false, 30);
                
                if (sender is SfButton button && button.BindingContext is SharedLayer.Models.HomePage.HomeTopManifestazioneModel model)
                {
                    var sportModel = new SharedLayer.Models.SportModel()
                    {
                        Codice = model.CodiceDisciplina,
                        DescrizioneDisciplina = model.Disciplina
                    };

                    var gruppoManifestazioneModel = new SharedLayer.Models.GruppoManifestazioneModel()
                    {
                        Codice = model.CodiceGruppoManifestazione,
                        Tipo = "Reale",
                        Descrizione = model.DescrizioneGruppoManifestazione
                    };

                    var manifestazioneModel = new SharedLayer.Models.ManifestazioneModel()
                    {
                        Codice = model.Codice,
                        CodiceGruppoManifestazione = model.CodiceGruppoManifestazione,
                        Tipo = "Reale",
                        Descrizione = model.Descrizione
                    };

                    // The model's Tab value is converted by a direct cast.
                    var tab = (SharedLayer.BusinessLogic.TipoTabGruppiTipiScommesse)model.Tab;

                    NavigatorService.ShowAvvenimenti(sportModel, gruppoManifestazioneModel, manifestazioneModel, true, tab);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            finally
            {
                NavigatorService.HideWaiting(false);
            }
        }
    }
}
