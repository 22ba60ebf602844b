/*
 * Hosts the sports screen: a sport selector panel, a global filter panel, a "top" events panel and
 * a nested group view for one sport. On construction it registers itself with NavigatorService,
 * places a new FiltroGlobaleView, then binds the filters and the sport list. Each child view is
 * found by casting a panel's children to the expected type and taking the first one, so each panel
 * is kept to one child by clearing it before adding. The public BindViewTopManifestazioni and
 * BindViewGruppiManifestazioni take a sport and rebuild or rebind the lower panels. Every method
 * catches its exceptions and hands them to App.ManageException instead of throwing.
 */
using App.Interfaces;
using App.Services;
using App.Views.Filtro;
using App.Views.GruppoManifestazione;
using App.Views.Ricerca;
using App.Views.Sport;
using App.Views.TopManifestazione;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GruppoManifestazioneView : ContentView, IView
    {
        /// <summary>
        /// Stati
        /// </summary>
        public bool ResetSport { get; set; } = false;
        /// <summary>
        /// Backing field for Sport; it is written directly so the property setter can run the list
        /// selection after storing it.
        /// </summary>
        private SportModel sport = null;
        public SportModel Sport 
        { 
            get => sport;
            set
            {
                sport = value;
                SetSportSelected();
            }
        }
        /// <summary>
        /// Finds the item in the sport list whose Model.Codice equals the stored sport's Codice and
        /// selects it; if there is no SportView yet or no matching code, nothing changes.
        /// </summary>
        private void SetSportSelected()
        {
            try
            {
                if (Sport != null)
                {
                    // Cast throws if a panel child is not a SportView; that exception ends in the
                    // catch below.
                    SportView viewSportSelected = panelSports.Children?.Cast<SportView>()?.FirstOrDefault();
                    SportItem itemSport = viewSportSelected?.Items?.FirstOrDefault(q => q.Model?.Codice == sport?.Codice);
                    if (itemSport != null)
                    {
                        viewSportSelected.Select(itemSport);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public GruppoManifestazioneView()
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
        /// Sport is assigned before InitView, so the field is already set when BindView runs; at
        /// that moment panelSports has no SportView, so the setter's selection step finds nothing
        /// to select.
        /// </summary>
        public GruppoManifestazioneView(SportModel sport)
        { 
            try
            {
                InitializeComponent();
                Sport = sport;
                InitView(); 
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #region [ INIT ]

        /// <summary>
        /// Order matters: the navigator is registered first, then the filter view is placed so that
        /// BindViewFiltri can find it in panelFiltroGlobale.
        /// </summary>
        private void InitView()
        {
            try
            {
                InitNavigator();
                InitFiltroGlobale();
                // BindView returns a Task that a constructor cannot await; errors inside it are
                // handled by its own try/catch.
                BindView();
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
                // The filter view receives this instance as its first argument.
                FiltroGlobaleView viewFilter = new FiltroGlobaleView(this, false);
                panelFiltroGlobale.Children.Clear();
                panelFiltroGlobale.Children.Add(viewFilter);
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
                NavigatorService.ViewGruppiManifestazioni = this;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Click handler that toggles the filter view's visibility; it does nothing when no filter
        /// view has been placed.
        /// </summary>
        public void ShowHideFilter(object sender, EventArgs e)
        {
            try
            {
                FiltroGlobaleView viewFiltro = panelFiltroGlobale.Children?.Cast<FiltroGlobaleView>()?.FirstOrDefault();
                if (viewFiltro != null)
                {
                    viewFiltro.ShowHide();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion [ INIT ]

        #region [ DATA ]

        public async Task BindView()
        {
            try
            {
                BindViewFiltri();
                await BindViewSports();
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
                // A null FiltroGlobale counts as inactive, so the label stays white and the white
                // icon is used.
                bool filterActive = NavigatorService.FiltroGlobale?.Active ?? false;
                // The resource lookup throws if "EvidenceColor" is not defined; the catch below
                // handles it.
                this.lblFilter.TextColor = filterActive ? (Color)Application.Current.Resources["EvidenceColor"] : Color.White;
                this.imgFilter.Source = filterActive ? "icon_filter_orange" : "icon_filter_white";
                FiltroGlobaleView viewFiltro = panelFiltroGlobale.Children?.Cast<FiltroGlobaleView>()?.FirstOrDefault();
                if (viewFiltro != null)
                {
                    viewFiltro.BindView();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// The first call creates the sport list and adds it; only later calls pass ResetSport down
        /// and rebind the existing list.
        /// </summary>
        private async Task BindViewSports()
        {
            try
            {
                SportView viewSportList = panelSports.Children?.Cast<SportView>()?.FirstOrDefault();
                if (viewSportList == null)
                {
                    viewSportList = new SportView(this);
                    panelSports.Children.Clear();
                    panelSports.Children.Add(viewSportList);
                }
                else
                {
                    viewSportList.ResetSport = this.ResetSport;
                    await viewSportList.BindView();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// A null sport leaves the panels as they are.
        /// </summary>
        public async Task BindViewTopManifestazioni(SportModel sport)
        {
            try
            {
                if (sport != null)
                {
                    TopManifestazioneView view = panelTopManifestazioni.Children?.Cast<TopManifestazioneView>()?.FirstOrDefault();
                    // A new view is built and bound before visibility is decided, because
                    // TopVisible is only known after BindView.
                    view = new TopManifestazioneView(sport);
                    await view.BindView();
                    if (view.TopVisible)
                    {
                        panelTopManifestazioni.IsVisible = panelTitoloTopManifestazioni.IsVisible = panelTitoloGruppiManifestazioni.IsVisible = true;
                        panelTopManifestazioni.Children.Clear();
                        panelTopManifestazioni.Children.Add(view);
                    }
                    else
                    {
                        // When there is nothing to show, the three panels are hidden but any
                        // earlier child stays in panelTopManifestazioni.
                        panelTopManifestazioni.IsVisible = panelTitoloTopManifestazioni.IsVisible = panelTitoloGruppiManifestazioni.IsVisible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Reuses the nested view when it shows the same sport code, otherwise replaces it; for
        /// example, a panel showing code "A" asked for "B" gets a new view, while asking for "A"
        /// again reassigns Sport and awaits BindView.
        /// </summary>
        public async Task BindViewGruppiManifestazioni(SportModel sport)
        {
            try
            {
                if (sport != null)
                {
                    // The fully qualified name picks the nested GruppoManifestazione type, which
                    // shares this class's name.
                    GruppoManifestazione.GruppoManifestazioneView view = panelGruppiManifestazioni.Children?.Cast<GruppoManifestazione.GruppoManifestazioneView>()?.FirstOrDefault();
                    if (view == null || view.Sport?.Codice != sport?.Codice)
                    {
                        view = new GruppoManifestazione.GruppoManifestazioneView(sport);
                        panelGruppiManifestazioni.Children.Clear();
                        panelGruppiManifestazioni.Children.Add(view);
                    }
                    else
                    {
                        view.Sport = sport;
                        await view.BindView();
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion [ DATA ]


        /// <summary>
        /// Marks the "SPORT" section as selected in the navigator, sets the cart type to
        /// Tipo.Carrello.Reale, then scrolls the sport list to its selected item if the list
        /// exists.
        /// </summary>
        public void Select()
        {
            try
            {
                NavigatorService.Select("SPORT");
                NavigatorService.SetTipoCarrello(Tipo.Carrello.Reale, false);

                SportView viewSport = panelSports.Children?.Cast<SportView>()?.FirstOrDefault();
                if (viewSport != null)
                    viewSport.ScrollSelected();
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
        /// Only the nested group view is refreshed; the sport list, filter and top panels are not
        /// touched.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                GruppoManifestazione.GruppoManifestazioneView viewGruppoManifestazione = panelGruppiManifestazioni.Children?.Cast<GruppoManifestazione.GruppoManifestazioneView>()?.FirstOrDefault();
                if (viewGruppoManifestazione != null)
                {
                    viewGruppoManifestazione.UpdateView();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

         #region [ EVENT ]


        private void ShowSearch(object sender, EventArgs e)
        {
            try
            {
                // A new search view is created each time the handler runs.
                NavigatorService.ShowViewMain(new RicercaView());
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion [ EVENT ]
        
    }
}
