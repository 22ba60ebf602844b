/*
 * Shows a list of home-page shortcuts in a collection view and turns a tap on one into navigation
 * to its events. The constructor creates a HomeShortcutsViewModel. BindView then loads it and
 * hands a fresh ObservableCollection of its Models to NavigatorService.UpdateCollectionView.
 * ShortcutClicked reads the tapped shortcut from the grid's tap gesture parameter and builds
 * sport, group and event models for NavigatorService.ShowAvvenimenti, filling different fields for
 * real and featured shortcuts. Each non-empty method routes exceptions to App.ManageException
 * instead of rethrowing.
 */
using App.Interfaces;
using App.Services;
using App.ViewModels;
using SharedLayer.BusinessLogic;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using SharedLayer.Models.HomePage;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.HomePage.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemHomeShortcuts : ContentView, IView
    {
        #region Properties

        /// <summary>
        /// Backing field for ItemsSource. The getter overwrites it from the collection view on
        /// every read, so it only holds the last value read or set.
        /// </summary>
        private ObservableCollection<HomeShortcutModel> itemsSource;

        /// <summary>
        /// Value that BindView passes to ViewModel.Load. Zero or a negative value means 600 is used
        /// instead.
        /// </summary>
        public int RefreshTime { get; set; }

        public HomeShortcutsViewModel ViewModel { get; set; } // View data provider

        /// <summary>
        /// Returns shortcutsCollection's current source cast to
        /// ObservableCollection&lt;HomeShortcutModel&gt;. It is null when the control holds nothing
        /// or holds a list of another type. Setting it does not change the control.
        /// </summary>
        public ObservableCollection<HomeShortcutModel> ItemsSource
        {
            get 
            {
                itemsSource = shortcutsCollection.ItemsSource as ObservableCollection<HomeShortcutModel>;
                return itemsSource; 
            }
            set { itemsSource = value; }
        }

        #endregion
        #region Constructors

        public TemplateItemHomeShortcuts()
        {
            // XAML controls such as shortcutsCollection exist only after this call; InitView then
            // creates the ViewModel.
            InitializeComponent();
            InitView();
        }


        #endregion

        #region Public Methods
        private void InitView()
        {
            try
            {
                // Inizializza il ViewModel
                this.InitViewModel();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Replaces any existing ViewModel with a new one. If construction throws, the exception is
        /// handled and ViewModel keeps its previous value. When called from the constructor that
        /// value is null, so BindView then does nothing.
        /// </summary>
        public void InitViewModel()
        {
            try
            {
                ViewModel = new HomeShortcutsViewModel();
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
                    // For example, RefreshTime 120 loads with 120, while the default 0 or -5 loads
                    // with 600. The load completes before Models is read.
                    await (RefreshTime > 0 ? ViewModel.Load(RefreshTime) : ViewModel.Load(600));

                    var result = ViewModel.Models;

                    // Aggiornamento della lista della collectionview
                    shortcutsCollection.ItemsSource = null;

                    ObservableCollection<HomeShortcutModel> ocShortcuts = null;
                    // Costruisce la lista con un nuovo oggetto per forzare il refresh della pagina
                    if (result != null && result.Count >= 1)
                    {
                        // Copies Models into a new collection object, so the control gets a
                        // different instance from the one it last showed.
                        ocShortcuts = new ObservableCollection<HomeShortcutModel>(result);
                    }
                    else
                    {
                        // Aggiorna la lista con Observableobject vuoto 
                        ocShortcuts = ItemsSource;
                        // ItemsSource reads the control, whose source was set to null just above.
                        // This check decides whether Clear runs before the value goes to
                        // UpdateCollectionView.
                        if (ocShortcuts != null)
                        {
                            // Imposta la Shortcut collection con una collection vuota 
                            ocShortcuts.Clear();
                        }
                    }

                    // Aggiorna la collection view con la lista di shortcuts
                    NavigatorService.UpdateCollectionView(shortcutsCollection, ocShortcuts);

                }

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion
        #region AWESOMEFUNZIONI
        private void ShortcutClicked(object sender, EventArgs e)
        {
            try
            {
                // Only taps raised by a Grid are handled. The shortcut comes from the
                // CommandParameter of the grid's first gesture recognizer, so if any other
                // recognizer is placed first, the tap does nothing.
                if (sender is Grid grdButtonsSfunatura)
                {
                    TapGestureRecognizer gesture = grdButtonsSfunatura.GestureRecognizers.FirstOrDefault() as TapGestureRecognizer;
                    if (gesture != null)
                    {
                        if (gesture.CommandParameter is HomeShortcutModel shortcut)
                        {
                            // Shown only once a shortcut is found, but the finally block hides the
                            // indicator on every path, including early exits and exceptions.
                            NavigatorService.ShowWaiting(false, 30);

                            // Real shortcuts need FiltroReale. A shortcut whose Tipo matches
                            // neither branch, or that lacks its filter, only shows and hides the
                            // waiting indicator.
                            if (shortcut.Tipo == Tipo.GruppoManifestazione.Reale.ToString() && shortcut.FiltroReale != null)
                            {

                                var ccd = shortcut.CodiceDisciplina;
                                var desDisc = shortcut.Sport;
                                var tipo = shortcut.Tipo;
                                // A missing or non-numeric Gruppo leaves the group code at 0; for
                                // example "12" gives 12 and "x" gives 0. Manif is parsed the same
                                // way.
                                int.TryParse(shortcut.FiltroReale.Gruppo, out int gccgm);
                                var descrizioneGM = shortcut.DescrizioneGruppoManifestazione;
                                int.TryParse(shortcut.FiltroReale.Manif, out int cmanifestaz);
                                var descrizioneManifestazione = shortcut.Descrizione;
                                // A null Tab gives 0. A non-numeric Tab makes Convert.ToInt32
                                // throw, which the catch below handles, so no navigation happens.
                                var tab = shortcut.Tab != null ? Convert.ToInt32(shortcut.Tab) : 0;

                                var sport = new SportModel()
                                {
                                    Codice = ccd,
                                    DescrizioneDisciplina = desDisc
                                };

                                var groupEvent = new GruppoManifestazioneModel()
                                {
                                    Codice = gccgm,
                                    Tipo = tipo,
                                    Descrizione = descrizioneGM
                                };

                                // The event carries the same parsed group code as groupEvent,
                                // which links the two.
                                var evento = new ManifestazioneModel()
                                {
                                    Codice = cmanifestaz,
                                    CodiceGruppoManifestazione = gccgm,
                                    Tipo = tipo,
                                    Descrizione = descrizioneManifestazione
                                };

                                // The numeric tab is cast straight to the enum, so values without
                                // a named member pass through unchanged.
                                NavigatorService.ShowAvvenimenti(sport, groupEvent, evento, true,
                                                                 (TipoTabGruppiTipiScommesse)tab);

                            }
                            else if (shortcut.Tipo == Tipo.GruppoManifestazione.PrimoPiano.ToString() && shortcut.FiltroPrimoPiano != null)
                            {

                                var ccd = shortcut.CodiceDisciplina;
                                var desDisc = shortcut.Sport;
                                var tipo = shortcut.Tipo;
                                var descrizioneManifestazione = shortcut.Descrizione;
                                // Featured shortcuts use no tab and no group code. Instead, the
                                // event takes the shortcut's own Codice and its FiltroPrimoPiano.
                                var tab = TipoTabGruppiTipiScommesse.None;

                                var sport = new SportModel()
                                {
                                    Codice = ccd,
                                    DescrizioneDisciplina = desDisc
                                };

                                var groupEvent = new GruppoManifestazioneModel()
                                {
                                    Tipo = tipo,
                                    Descrizione = shortcut.DescrizioneGruppoManifestazione
                                };

                                var evento = new ManifestazioneModel()
                                {
                                    Codice = shortcut.Codice,
                                    Tipo = tipo,
                                    DescrizioneGruppoManifestazione = shortcut.DescrizioneGruppoManifestazione,
                                    Descrizione = descrizioneManifestazione,
                                    FiltroPrimoPiano = shortcut.FiltroPrimoPiano
                                };

                                NavigatorService.ShowAvvenimenti(sport, groupEvent, evento, true,
                                                                 tab);

                            }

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
                NavigatorService.HideWaiting(false);
            }
        }

        /// <summary>
        /// Opens the live section whatever element raised the event.
        /// </summary>
        private void LiveClicked(object sender, EventArgs e)
        {
            try
            {
                NavigatorService.ShowLive();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion
        /// <summary>
        /// Has no body; calling it leaves the view and its ViewModel untouched.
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
    }
}
