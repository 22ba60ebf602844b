/*
 * Shows a sport's top "manifestazioni" in the collection view listManifestazioni and opens the
 * chosen one's events. The SportModel constructor creates the view model. BindView then loads
 * models for the sport's code and swaps in a new ItemsSource. SynchronizeView reloads and merges
 * the result into the existing ItemsSource in place, so the control keeps its items. Tapping an
 * item's button builds group and event models from that item and hands them to NavigatorService
 * for navigation. Exceptions in the methods with a try block go to App.ManageException rather than
 * propagating.
 */
using App.Services;
using App.ViewModels;
using Newtonsoft.Json;
using SharedLayer.BusinessLogic;
using SharedLayer.Models;
using Syncfusion.XForms.Buttons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SharedLayer.BusinessLogic.Enumeration;

namespace App.Views.TopManifestazione
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TopManifestazioneView : ContentView
    {
        #region Fields

        /// <summary>
        /// Set while SynchronizeView runs, so an overlapping call returns without doing anything.
        /// It is cleared on both normal completion and exception, so a failed sync does not block
        /// later ones.
        /// </summary>
        private bool syncing = false;

        #endregion

        #region Properties

        /// <summary>
        /// BindView sets this false first and true only when the load returned at least one model.
        /// </summary>
        public bool TopVisible { get; set; }

        public TopManifestazioneViewModel ViewModel { get; set; }

        public SportModel Sport { get; set; }

        /// <summary>
        /// The collection the list currently shows. BindView replaces it, and SynchronizeView edits
        /// this same instance and merges into it.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<TopManifestazioneModel> ItemsSource { get; set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Only builds the XAML, leaving ViewModel and Sport null, so BindView and SynchronizeView
        /// skip their work until ViewModel is set.
        /// </summary>
        public TopManifestazioneView()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }

        /// <summary>
        /// Sport may be null; the loads then receive a null code through Sport?.Codice.
        /// </summary>
        public TopManifestazioneView(SportModel sport)
        {
            try
            {
                InitializeComponent();

                Sport = sport;

                InitView();
            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }

        #endregion

        #region Methods

        #region Init

        private void InitView()
        {
            try
            {
                InitLayout();

                InitViewModel();
            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }

        private void InitLayout()
        {
        }

        private void InitViewModel()
        {
            try
            {
                ViewModel = new TopManifestazioneViewModel();

            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }

        #endregion

        #region View

        public async Task BindView()
        {
            try
            {
                if (ViewModel != null)
                {
                    TopVisible = false;

                    // The waiting indicator is shown before the load and hidden with
                    // HideWaiting(true) once the new source is in place.
                    NavigatorService.ShowWaiting(false, 30);

                    await ViewModel.Load(Sport?.Codice);

                    var list = ItemsSource;

                    var collection = ViewModel.Models;

                    // With one or more models, a fresh collection copies them and the list is
                    // marked visible. Otherwise the current ItemsSource is reused and cleared;
                    // list is null if none was ever set.
                    if (collection != null && collection.Count >= 1)
                    {
                        list = new System.Collections.ObjectModel.ObservableCollection<TopManifestazioneModel>(collection);

                        TopVisible = true;
                    }
                    else
                    {
                        list = ItemsSource;

                        list?.Clear();
                    }

                    // Detaching and reattaching makes the second assignment a real property
                    // change, even when list is the same cleared instance as before. The
                    // one-millisecond delay yields between the two steps.
                    listManifestazioni.ItemsSource = null;

                    await Task.Delay(1);

                    listManifestazioni.ItemsSource = list;
                    // Kept so that a later SynchronizeView merges into the instance now on screen.
                    ItemsSource = list;

                    NavigatorService.UpdateCollectionView(listManifestazioni, list);

                    await Task.Delay(1);

                    NavigatorService.HideWaiting(true);
                }
            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }

        /// <summary>
        /// Async void, so callers cannot await it or observe failures; exceptions are handled
        /// inside.
        /// </summary>
        private async void SynchronizeView()
        {
            try
            {
                if (!syncing)
                {
                    syncing = true;

                    if (ViewModel != null)
                    {
                        await ViewModel.Load(Sport?.Codice);

                        var collection = ItemsSource;

                        // Merging needs a collection already shown. If BindView never set one, the
                        // freshly loaded models are discarded here.
                        if (collection != null)
                        {
                            var itemsSourceSync = new System.Collections.ObjectModel.ObservableCollection<TopManifestazioneModel>();

                            var elementsSync = ViewModel.Models;

                            if (elementsSync != null && elementsSync.Count >= 1)
                            {
                                itemsSourceSync = new System.Collections.ObjectModel.ObservableCollection<TopManifestazioneModel>(elementsSync);
                            }

                            // index is the item's position in the new list. A missing item is
                            // inserted at that position, or appended when the position is past the
                            // current end. For example, shown [A,C] and loaded [A,B,C]: A matches
                            // at 0; B is missing and goes in at 1, giving [A,B,C]; C matches at 2.
                            var index = 0;

                            foreach (var itemSourceSync in itemsSourceSync)
                            {
                                var item = collection?.Where(q => q.Codice == itemSourceSync.Codice)?.FirstOrDefault();
                                if (item == null)
                                {
                                    if (index >= collection.Count)
                                    {
                                        collection.Add(itemSourceSync);
                                    }
                                    else
                                    {
                                        collection.Insert(index, itemSourceSync);
                                    }
                                }
                                else
                                {
                                    // Existing items are matched by Codice and only get their
                                    // Descrizione refreshed; they are not moved.
                                    item.Descrizione = itemSourceSync.Descrizione;
                                }
                                index++;
                            }

                            // Drops shown items whose code is absent from the new load, but items
                            // with Codice 0 are always kept. An empty load therefore removes every
                            // item except those with code 0.
                            var elementsToRemove = collection?.Where(q => q.Codice != 0 && itemsSourceSync.All(r => r.Codice != q.Codice))?.ToList();

                            if (elementsToRemove?.Count >= 1)
                            {
                                foreach (var element in elementsToRemove)
                                {
                                    collection.Remove(element);
                                }
                            }

                            ItemsSource = collection;
                        }
                    }

                    syncing = false;
                }
            }
            catch (Exception exc)
            {
                syncing = false;

                App.ManageException(exc);
            }
        }

        public void Select()
        {
            try
            {
                // Marks the "SPORT" selection in the navigator and switches the cart type to
                // Tipo.Carrello.Reale.
                NavigatorService.Select("SPORT");

                NavigatorService.SetTipoCarrello(Tipo.Carrello.Reale, false);
            }
            catch (Exception exc)
            {
                App.ManageException(exc);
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
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }

        public void ResetView()
        {
        }

        #endregion

        #region Events

        private void TopManifClicked(object sender, EventArgs e)
        {
            try
            {
                // Reacts only when the sender is an SfButton whose BindingContext is a
                // TopManifestazioneModel, as set by the item template; any other sender is
                // ignored.
                if (sender is SfButton button && button.BindingContext is TopManifestazioneModel model)
                {
                    // The navigation work runs through NavigatorService.AsyncExecute, with 25
                    // passed as its second argument.
                    NavigatorService.AsyncExecute(() =>
                    {
                        // Both the group and the event are tagged Tipo.Manifestazione.Reale, and
                        // both copy their codes and descriptions from the tapped item.
                        var gruppoManifestazione = new GruppoManifestazioneModel
                        {
                            Codice = model.CodiceGruppoManifestazione,
                            Descrizione = model.DescrizioneGruppoManifestazione,
                            Tipo = Tipo.Manifestazione.Reale.ToString(),
                            CodiceDisciplina = model.CodiceDisciplina
                        };

                        var manifestazione = new ManifestazioneModel
                        {
                            Codice = model.Codice,
                            CodiceDisciplina = model.CodiceDisciplina,
                            CodiceGruppoManifestazione = model.CodiceGruppoManifestazione,
                            DescrizioneGruppoManifestazione = model.DescrizioneGruppoManifestazione,
                            Descrizione = model.Descrizione,
                            Tipo = Tipo.Manifestazione.Reale.ToString()
                        };

                        // The selected event is stored on the navigator before ShowAvvenimenti is
                        // called with the sport, group and event.
                        NavigatorService.ManifestazioneItemSelected = manifestazione;

                        NavigatorService.ShowAvvenimenti(Sport, gruppoManifestazione, manifestazione);
                    }, 25);
                }
            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }

        #endregion

        #endregion
    }
}
