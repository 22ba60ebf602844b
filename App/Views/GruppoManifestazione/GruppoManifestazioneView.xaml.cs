using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using SharedLayer.BusinessLogic;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using App.ViewModels;
using App.Services;
using App.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace App.Views.GruppoManifestazione
{
    public partial class GruppoManifestazioneView : ContentView, IView
    {       
        /// <summary>
        /// Stops overlapping refreshes: while a SynchronizeView is awaiting the load, further calls
        /// return at once without doing anything.
        /// </summary>
        private bool syncing = false;
        public GruppoManifestazioneViewModel ViewModel { get; set; }
        public SportModel Sport { get; set; }
        public ObservableCollection<GruppoManifestazioneModel> ItemsSource { get; set; }

        public GruppoManifestazioneView()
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
        /// The constructor without arguments only builds the layout; only this one sets Sport and
        /// starts loading.
        /// </summary>
        public GruppoManifestazioneView(SportModel sport)
        {
            try
            {
                // VALORIZZO IL CONTAINER PAGE
                InitializeComponent();

                // IMPOSTO LE VARIABILE
                Sport = sport;

                // INIZIALIZZO IL LAYOUT DELLA VIEW
                // INIZIALIZZO IL VIEW MODEL
                // RICHIAMO I METODI API AFFINCHE' POPOLO IL VIEWMODEL
                // POPOLO LA VIEW
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Runs as async void from the constructor, so the view is returned before the data has
        /// loaded; errors are handled here, since the caller cannot await them.
        /// </summary>
        private async void InitView()
        {
            try
            {
                // INIZIALIZZO IL LAYOUT DELLA VIEW
                InitLayout();

                // INIZIALIZZO IL VIEW MODEL
                InitViewModel();

                // RICHIAMO I METODI API AFFINCHE' POPOLO IL VIEWMODEL
                // POPOLO LA VIEW
                await BindView();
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
                ViewModel = new GruppoManifestazioneViewModel();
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
                // POPOLO LA VIEW
                if (ViewModel != null)
                {
                    // VISUALIZZO IL LOADER
                    NavigatorService.ShowWaiting(false, 30);
                    
                    // VALORIZZO L'ID
                    int? id = Sport?.Codice;

                    // REGISTRO L'EVENTO DI VISITA DELLA PAGINA
                    RegisterGalritecPageVisitReportEvent(Sport);
                    
                    // CARICO IL view_model
                    await ViewModel.Load(id, false);

                    // COPIO LA CACHE SUL itemsSource
                    ObservableCollection<GruppoManifestazioneModel> itemsSource = ItemsSource;

                    // VERIFICO I PREFERITI
                    IList<GruppoManifestazioneModel> models = ViewModel.Models;
                    // Favourites are checked on the view model's list before it is copied, so the
                    // copied items carry the Preferita flag read by ShowManifestazioni.
                    await NavigatorService.CheckGruppoManifestazioniPreferite(Sport, models);
                    // A non-empty result replaces the collection with a new instance; an empty one
                    // clears the previous collection in place and rebinds that same instance,
                    // which stays null on the first load.
                    if (models?.Count >= 1)
                    {
                        itemsSource = new ObservableCollection<GruppoManifestazioneModel>(models);
                    }
                    else
                    {
                        // PULISCO LA LISTA
                        itemsSource?.Clear();
                    }

                    // IMPOSTO IL view_model
                    BindingContext = itemsSource;

                    // POPOLO LA LISTA DI GRUPPO MANIFESTAZIONI
                    listGruppiManifestazioni.ItemsSource = itemsSource;

                    // SETTO GLI ITEM
                    ItemsSource = itemsSource;
                    
                    // NASCONDO IL LOADER
                    NavigatorService.HideWaiting(true);
                }
            }
            catch (Exception ex)
            {
                NavigatorService.HideWaiting(true);

                App.ManageException(ex);
            }
        }

        #region GALRITEC EVENT REPORT

        private void RegisterGalritecPageVisitReportEvent(SportModel sport)
        {
            try
            {
                // VALORIZZO I PARAMETRI
                const string codDisciplinaString = "cod_disciplina";
                // With a Sport whose Codice is 12 the page reported is
                // "GruppoManifestazione?cod_disciplina=12"; with a null Sport the value after "="
                // is empty.
                string paginaParametri = $"{codDisciplinaString}={sport?.Codice}";
                string pagina = $"GruppoManifestazione?{paginaParametri}";

                // INVOCO L'EVENTO DI VISITA DELLA PAGINA
                GalritecService.Shared.PageVisitReportEvent(pagina, String.Empty);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        private async void SynchronizeView()
        {
            try
            {
                // VERIFICO SE SONO IN SINCRONIZZAZIONE
                if (!syncing)
                {
                    // IMPOSTO LA VARIABILE PER LA SINCRONIZZAZIONE
                    syncing = true;

                    // POPOLO LA VIEW
                    if (ViewModel != null)
                    {
                        // VALORIZZO L'ID
                        int? id = Sport?.Codice;

                        // SINCRONIZZO IL MODELLO
                        await ViewModel.Load(id, true);

                        // RIMUOVO GLI ELEMENTI NON PIU' PRESENTI NEL SERVER
                        ObservableCollection<GruppoManifestazioneModel> itemsSource = ItemsSource;
                        // When no list has been bound yet, the refresh binds a new collection
                        // and fills it below.
                        if (itemsSource == null)
                        {
                            itemsSource = new ObservableCollection<GruppoManifestazioneModel>();
                            BindingContext = itemsSource;
                            listGruppiManifestazioni.ItemsSource = itemsSource;
                        }
                        if (itemsSource != null)
                        {
                            // VALORIZZO I GRUPPI SINCRONIZZATI
                            ObservableCollection<GruppoManifestazioneModel> itemsSourceSync = new ObservableCollection<GruppoManifestazioneModel>();

                            // VERIFICO I PREFERITI
                            IList<GruppoManifestazioneModel> models = ViewModel.Models;
                            await NavigatorService.CheckGruppoManifestazioniPreferite(Sport, models);
                            // If the server returns no groups, itemsSourceSync stays empty, so the
                            // removal step below clears every group except those with Codice 0.
                            if (models?.Count >= 1)
                            {
                                // RIAGGIORNO ITEM SOURCE SYNC
                                itemsSourceSync = new ObservableCollection<GruppoManifestazioneModel>(models);
                            }

                            // AGGIUNGO GLI ELEMENTI MANCANTI
                            int index = 0;
                            // Items new to the server list go in at their position in the fresh
                            // list, or at the end once that index passes the current count;
                            // matched items are updated in place, so the bound ListView keeps its
                            // rows and scroll position during a pull-down refresh.
                            foreach (GruppoManifestazioneModel itemSourceSync in itemsSourceSync)
                            {
                                // CERCO IL GRUPPO MANIFESTAZIONE ALL'INTERNO DELLA LISTA
                                GruppoManifestazioneModel itemSource = itemsSource?.Where(q => q.Codice == itemSourceSync.Codice).FirstOrDefault();

                                // AGGIUNGO IL GRUPPO SE NON ESISTE
                                if (itemSource == null)
                                {
                                    // VERIFICO SE INSERIRE IN CODA E VERIFICO SE INSERIRE IN POSIZIONE SPECIFICA
                                    if (index >= itemsSource.Count)
                                    {
                                        itemsSource.Add(itemSourceSync);
                                    }
                                    else
                                    {
                                        itemsSource.Insert(index, itemSourceSync);
                                    }
                                }
                                else
                                {
                                    // MODIFICO IL GRUPPO MANIFESTAZIONE
                                    itemSource.Descrizione = itemSourceSync.Descrizione;
                                    // Only Descrizione and Counter are copied onto existing items;
                                    // the Preferita value on kept items is not refreshed here.
                                    itemSource.Counter = itemSourceSync.Counter;
                                }
                                index++;
                            }

                            // RIMUOVO GLI ELEMENTI NON INCLUSI NELLA LISTA
                            List<GruppoManifestazioneModel> itemsSourceRemove = itemsSource?.Where(q => q.Codice != 0 && itemsSourceSync.All(r => r.Codice != q.Codice))?.ToList();
                            if (itemsSourceRemove?.Count >= 1)
                            {
                                foreach (GruppoManifestazioneModel itemSourceRemove in itemsSourceRemove)
                                {
                                    itemsSource.Remove(itemSourceRemove);
                                }
                            }
                            ItemsSource = itemsSource;
                        }
                    }

                    // RESETTO LA VARIABILE DI SINCRONIZZAZIONE
                    syncing = false;
                }
            }
            catch (Exception ex)
            {
                // The flag is reset here too, otherwise one failed refresh would block every later
                // SynchronizeView call.
                syncing = false;
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Called when this view becomes the active one: it marks the "SPORT" navigator and
        /// switches the cart type to Reale.
        /// </summary>
        public void Select()
        {
            try
            {
                // IMPOSTO IL NAVIGATORE
                NavigatorService.Select("SPORT");

                // IMPOSTO IL TIPO CARRELLO REALE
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
                // Scrolls the list back to the last chosen group, stored in
                // NavigatorService.GruppoManifestazioneItemSelected, once the main thread picks up
                // the posted call.
                Task.Run(() =>
                {
                    // AGGIORNO LA VIEW
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // SCROLLO IN ALTO
                        NavigatorService.SetScrollTop(NavigatorService.GruppoManifestazioneItemSelected, null, this.listGruppiManifestazioni);
                    });
                });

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
                // The work is posted back to the main thread because SynchronizeView and
                // IsRefreshing touch the bound collection and the ListView.
                await Task.Run(() =>
                {
                    // ESEGUO SUL THREAD PRINCIPALE
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // SINCRONIZZO LA VIEW
                        this.SynchronizeView();

                         // FERMO IL COMPONENTE DI REFRESH
                         if (listGruppiManifestazioni != null)
                         {
                             // The spinner is stopped right after SynchronizeView is started, not
                             // after it finishes, because that async void call returns at its
                             // first await.
                             listGruppiManifestazioni.IsRefreshing = false;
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

        #region EVENTI GRAFICI
        /// <summary>
        /// Handler for the ListView Refreshing event; it only forwards to the public RefreshView.
        /// </summary>
        private void RefreshView(object sender, EventArgs e)
        {
            try
            {
                // RIAGGIORNO LA VIEW
                RefreshView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowManifestazioni(object sender, ItemTappedEventArgs e)
        {
            try
            {
                // VALORIZZO IL GRUPPO MANIFESTAZIONI
                // NAVIGO IN MANIFESTAZIONI O IN AVVENIMENTI
                NavigatorService.AsyncExecute(() =>
                {
                    // The favourites group opens the favourite competition's events directly; any
                    // other group opens its list of competitions and becomes the group that
                    // UpdateView scrolls back to.
                    if (e.Item is GruppoManifestazioneModel gruppoManifestazioneModel)
                    {
                        // VERIFICO SE IL GRUPPO E' QUELLO DEI PREFERITI
                        if (gruppoManifestazioneModel.Preferita)
                        {
                            ManifestazioneModel manifestazioneModel = NavigatorService.GetManifestazionePreferita(Sport);

                            // IMPOSTO LA MANIFESTAZIONE SELEZIONATA
                            NavigatorService.ManifestazioneItemSelected = manifestazioneModel;

                            // NAVIGO IN AVVENIMENTI
                            NavigatorService.ShowAvvenimenti(Sport, gruppoManifestazioneModel, manifestazioneModel, false, null);
                        }
                        else
                        {
                            // IMPOSTO IL GRUPPO MANIFESTAZIONI SELEZIONATO
                            NavigatorService.GruppoManifestazioneItemSelected = gruppoManifestazioneModel;

                            // NAVIGO IN MANIFESTAZIONI
                            NavigatorService.ShowManifestazioni(Sport, gruppoManifestazioneModel);
                        }
                    }
                }, 25);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion
    }
}
