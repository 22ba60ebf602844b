/*
 * Shows a list of DataItemModel items for one sport in listAvvenimenti and opens an event's detail
 * page when an item is tapped. Constructing the view with a sport assigns Sport, which picks the
 * first group, competition, bet-type group and bet type. InitView then sets the item template,
 * creates the view model and calls BindView. BindView loads the view model, binds a collection to
 * the list and hooks tap handlers on the items. UpdateView and RefreshView later rerun parts of
 * this work on the main thread, sharing the remembered selection in
 * NavigatorService.AvvenimentoTopItemSelected.
 */
using App.Interfaces;
using App.Models;
using App.Services;
using App.ViewModels;
using SharedLayer.BusinessLogic;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.AvvenimentoTop
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvvenimentoTopView : ContentView, IView
    {
        /// <summary>
        /// Backing field for Sport; the Sport setter also recomputes the four selection properties
        /// from it.
        /// </summary>
        private SportModel sport;
        public ManifestazioneModel Manifestazione { get; set; }
        public GruppoTipoScommessaModel GruppoTipoScommessa { get; set; }
        public AvvenimentoTopViewModel ViewModel { get; set; }
        public GruppoManifestazioneModel GruppoManifestazione { get; set; }
        public TipoScommessaModel TipoScommessa { get; set; }

        public ObservableCollection<DataItemModel> ItemsSource
        {
            get
            {
                // Null when listAvvenimenti is null or its ItemsSource is not an
                // ObservableCollection<DataItemModel>, as it is before BindView has bound one.
                return listAvvenimenti?.ItemsSource as ObservableCollection<DataItemModel>;
            }
        }

        public SportModel Sport
        {
            get
            {
                return sport;
            }
            set
            {
                sport = value;
                // Each assignment overwrites all four selection properties, setting them to null
                // when the sport lacks the nested data.
                SetSport(Sport);
            }
        }

        /// <summary>
        /// Walks the hierarchy by taking the first element at each level, and the null-conditional
        /// chain stops at the first missing level. For example, a sport with an empty
        /// GruppoManifestaziones list leaves all four values null. The bet-type group comes from
        /// the first event of the chosen competition.
        /// </summary>
        private void SetSport(SportModel sport)
        {
            try
            {
                GruppoManifestazioneModel gruppoManifestazione = sport?.GruppoManifestaziones?.FirstOrDefault();
                ManifestazioneModel manifestazione = gruppoManifestazione?.Manifestaziones?.FirstOrDefault();
                GruppoTipoScommessaModel gruppoTipoScommessa = manifestazione?.Avvenimentos?.FirstOrDefault()?.GruppoTipoScommessas?.FirstOrDefault();
                TipoScommessaModel tipoScommessa = gruppoTipoScommessa?.TipoScommessas?.FirstOrDefault();

                GruppoManifestazione = gruppoManifestazione;
                Manifestazione = manifestazione;
                GruppoTipoScommessa = gruppoTipoScommessa;
                TipoScommessa = tipoScommessa;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Only loads the XAML and creates no view model, so BindView does nothing here until
        /// InitViewModel has run.
        /// </summary>
        public AvvenimentoTopView()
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

        public AvvenimentoTopView(SportModel sport)
        {
            try
            {
                InitializeComponent();
                // Sport must be set before InitView, because InitLayout passes the derived
                // Manifestazione to the template selector.
                Sport = sport;
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Declared async void because the constructor cannot await it, so BindView is still
        /// running after the constructor returns. Its exceptions are handled by the catch below.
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
                // Keeps any template that is already set, so it is created at most once per view
                // instance.
                if (listAvvenimenti.ItemTemplate == null)
                {
                    listAvvenimenti.ItemTemplate = new ItemTemplateEventoSelector(Manifestazione, this, Tipo.Carrello.Reale, false);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Replaces any existing view model. The items of the old one stay bound until BindView
        /// runs again.
        /// </summary>
        public void InitViewModel()
        {
            try
            {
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
                // A view built with the parameterless constructor has no view model until
                // InitViewModel is called, so nothing is loaded or bound.
                if (ViewModel != null)
                {
                    NavigatorService.ShowWaiting(false, 30d);

                    await ViewModel.Load(Sport);

                    #region Bind        
                    IList<DataItemModel> viewModelItems = ViewModel.Models;
                    ObservableCollection<DataItemModel> itemsSource = null;

                    // With at least one loaded item, a new collection replaces the bound one. With
                    // none, the collection already bound is cleared in place, so the list empties
                    // without a new source. If nothing was bound yet, itemsSource stays null.
                    if (viewModelItems != null && viewModelItems.Count >= 1)
                    {
                        itemsSource = new ObservableCollection<DataItemModel>(viewModelItems);
                    }
                    else
                    {
                        itemsSource = ItemsSource;
                        itemsSource?.Clear();
                    }

                    if (itemsSource?.Count >= 1)
                    {
                        listAvvenimenti.ScrollTo(itemsSource.FirstOrDefault(), ScrollToPosition.Start, false);
                    }

                    //Scommesse
                    await NavigatorService.CheckExistScommessa(itemsSource);

                    //Events
                    await RegisterEventi(itemsSource);

                    //Bind
                    BindingContext = itemsSource;
                    listAvvenimenti.ItemsSource = itemsSource;
                    #endregion

                    #region Scroll Top        
                    // Clears the remembered selection so that a later UpdateView does not scroll
                    // to an item from before this reload.
                    NavigatorService.AvvenimentoTopItemSelected = null;
                    // With an empty or null collection, a null item is passed as the scroll
                    // target.
                    NavigatorService.SetScrollTop(itemsSource?.FirstOrDefault(), null, listAvvenimenti);
                    #endregion
                    NavigatorService.HideWaiting(true);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Runs the subscription loop on a thread-pool thread. Because it is awaited, the handlers
        /// are attached before the collection is bound below.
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
                if (dataItems != null)
                {
                    foreach (DataItemModel item in dataItems)
                    {
                        // Only items with this template name get a tap handler, so taps on other
                        // items do nothing here.
                        if (item.TemplateName == "TemplateItemTopAvvenimento")
                        {
                            // Unsubscribing first means an item gets exactly one handler, even
                            // when BindView runs again over the same item instances.
                            item.ItemTapped -= ShowDettaglioAvvenimento;
                            item.ItemTapped += ShowDettaglioAvvenimento;
                        }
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
                // The tapped item arrives as sender. Nothing happens unless it carries both an
                // event and a bet type.
                if (sender is DataItemModel itemModelSelected)
                {
                    AvvenimentoModel avvenimento = itemModelSelected?.Avvenimento;
                    TipoScommessaModel tipoScommessa = itemModelSelected?.TipoScommessa;

                    if (avvenimento != null && tipoScommessa != null)
                    {
                        #region Set campi hidden
                        // Builds minimal group, competition and bet-type-group models from the
                        // codes and descriptions stored on the event itself. The selected item
                        // holds only the event and the bet type.
                        GruppoManifestazioneModel gruppoManifestazione = new GruppoManifestazioneModel
                        {
                            Codice = avvenimento.CodiceGruppoManifestazione,
                            Descrizione = avvenimento.DescrizioneGruppoManifestazione,
                            Tipo = Tipo.GruppoManifestazione.Reale.ToString()
                        };
                        ManifestazioneModel manifestazione = new ManifestazioneModel
                        {
                            Codice = avvenimento.CodiceManifestazione,
                            Descrizione = avvenimento.DescrizioneManifestazione,
                            Tipo = Tipo.Manifestazione.Reale.ToString()
                        };
                        GruppoTipoScommessaModel gruppoTipoScommessa = new GruppoTipoScommessaModel
                        {
                            Codice = tipoScommessa.CodiceGruppoTipoScommessa
                        };
                        #endregion

                        // Remembered so that UpdateView can scroll back to this item when the view
                        // is shown again.
                        NavigatorService.AvvenimentoTopItemSelected = itemModelSelected;

                        NavigatorService.ShowDettaglioAvvenimento(
                            Sport,
                            gruppoManifestazione,
                            manifestazione,
                            avvenimento,
                            gruppoTipoScommessa,
                            true,
                            false,
                            true,
                            false,
                            false,
                            null
                        );
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Selects the "Home" entry and sets the cart type to Reale.
        /// </summary>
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
                // Resets the shared tab state before the list is checked again.
                NavigatorService.TabGruppiTipiScommesse = TipoTabGruppiTipiScommesse.None;

                // The work is queued to the UI thread because it touches listAvvenimenti.
                // UpdateView returns at once, before the bet check or the scroll has run.
                Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        //CheckItemScommesse
                        await NavigatorService.CheckExistScommessa(ItemsSource);

                        //ScrollToItem
                        if (NavigatorService.AvvenimentoTopItemSelected != null)
                        {
                            // Looks up the remembered item's counterpart in the list. The stored
                            // reference is cleared whether or not a match is found, so each
                            // selection causes at most one scroll.
                            object itemToScroll = NavigatorService.GetAvvenimentoItemSelected(
                                NavigatorService.AvvenimentoTopItemSelected, listAvvenimenti);

                            if (itemToScroll != null)
                            {
                                NavigatorService.SetScrollTop(itemToScroll, null, listAvvenimenti);
                            }

                            NavigatorService.AvvenimentoTopItemSelected = null;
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
        /// Rebinds on the UI thread and resets IsRefreshing only after BindView has finished, so
        /// the refresh indicator stays visible until the reload ends. This also happens when
        /// BindView swallowed an exception.
        /// </summary>
        private void RefreshView(object sender, EventArgs e)
        {
            try
            {
                Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await BindView();

                        if (listAvvenimenti != null)
                        {
                            listAvvenimenti.IsRefreshing = false;
                        }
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
    }
}
