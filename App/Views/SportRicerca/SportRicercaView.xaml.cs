/*
 * Shows a scrollable list of sport entries, each a SportRicercaItem in panelSports, built from the
 * Models list and kept in step with it by matching on Codice. The constructors build the layout
 * and start an asynchronous bind that runs BindViewSports on the main thread. BindViewSports
 * removes, inserts or updates entries and, on a normal refresh, selects the first one and asks the
 * search view to rebuild its results. Select keeps a single sport code selected, and
 * ScrollSelected scrolls to the item found by NextItemSelected. The syncing flag is shared between
 * these calls and stops a refresh from starting while another is running.
 */
using App.Interfaces;
using App.Models;
using App.Services;
using App.Views.Ricerca;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.SportRicerca
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SportRicercaView : ContentView, IView
    {
        /**********************************************************************
        * fields
        **********************************************************************/

        private bool syncing = false;

        /**********************************************************************
        * properties
        **********************************************************************/

        public List<SportModel> Models { get; set; }
        /// <summary>
        /// Null when no entry is selected.
        /// </summary>
        public SportModel Sport => this.Items?.FirstOrDefault(q => q.Selected)?.Model;
        /// <summary>
        /// Builds a new list from panelSports.Children on each read, so it is a snapshot: later
        /// changes to the panel are not reflected in a list already obtained.
        /// </summary>
        public IList<SportRicercaItem> Items => this.panelSports.Children.Cast<SportRicercaItem>().ToList();
        public SportRicercaItem ItemSelected => this.Items?.FirstOrDefault(q => q.Selected);
        public SportRicercaItem NextItemSelected => GetNextItemSelected();

        /// <summary>
        /// Gives the selected entry unless it is the last one, in which case it gives the entry
        /// just before it. With four entries and the third selected, index is 2 and 2 &lt; 3, so
        /// items[2] is returned. With the fourth selected, index is 3, so items[2] is returned.
        /// </summary>
        private SportRicercaItem GetNextItemSelected()
        {
            try
            {
                var items = this.Items;
                if (items != null && items.Count >= 1)
                {
                    if (items?.Count(q => q.Selected) >= 1)
                    {
                        var index = 0;
                        foreach (var item in items)
                        {
                            // Stops at the first selected entry, so index is its position.
                            if (item.Selected) break;
                            index++;
                        }

                        if (index < items?.Count - 1)
                            return items[index];
                        else
                            return items[index - 1];
                    }
                    else
                    {
                        // Nothing is selected, so there is no target to scroll to.
                        return null;
                    }
                }
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }

            return null;
        }

        /**********************************************************************
        * constructors
        **********************************************************************/ 

        public SportRicercaView()
        {
            try
            {
                // InitializeComponent must run first, because binding reads panelSports.
                InitializeComponent();
                InitView();
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        public SportRicercaView(List<SportModel> models)
        {
            try
            {
                InitializeComponent();
                // Models is set before InitView so the first bind has data. The parameterless
                // constructor leaves Models null, and then the first bind changes nothing.
                this.Models = models;
                InitView();
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        /// <summary>
        /// Declared async void, so no caller can await it; its errors are handled here.
        /// </summary>
        private async void InitView()
        {
            try
            {
                InitNavigator();
                await BindView();
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        private void InitNavigator()
        {
        }
 
        public async Task BindView()
        {
            try
            {
                // The await ends once the main-thread work is queued, not when BindViewSports has
                // finished.
                await Task.Run(() =>
                {
                    //sincronizza l'interfaccia utente con il thread principale
                    //per poter accedere agli elementi grafici al suo interno
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        BindViewSports();
                    });
                });
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }
 
        /// <summary>
        /// Passing synchronize true skips the waiting indicator and the default selection, and
        /// leaves the current selection as it is.
        /// </summary>
        public void BindViewSports(bool synchronize = false)
        {
            try
            {
                //evita di aggiornare i dati (dalla sync) che potrebbero interferire con quelli corrnenti
                //per esempio quelli del carrello
                if (this.syncing == false)
                {
                    this.syncing = true;
 
                    if (this.Models != null)
                    {
                        if (synchronize == false)
                            NavigatorService.ShowWaiting();

                        //recupera tutti gli sport correnti
                        var items = this.Items;

                        // With an empty Models list the block is skipped, so no entries are
                        // removed.
                        if (this.Models?.Count >= 1 && items != null)
                        {
                            //rimuove gli sport cancellati
                            var toDelete = items.Where(q => !this.Models.Any(r => r.Codice == q.Model?.Codice))?.ToList();
                            if (toDelete?.Count >= 1)
                            {
                                for (int i = 0; i < toDelete.Count; i++)
                                {
                                    this.panelSports.Children.Remove(toDelete[i]);
                                }
                            }

                            //aggiunge gli sport aggiunti o modifica quelli esistenti
                            var index = 0;
                            foreach (var model in this.Models)
                            {
                                var item = items?.Where(q => q.Model?.Codice == model.Codice)?.FirstOrDefault();
                                if (item == null)
                                {
                                    item = new SportRicercaItem(model, this);
                                    // The comparison uses the snapshot taken before the removals.
                                    if (index >= items.Count)
                                        this.panelSports.Children.Add(item);
                                    else
                                        this.panelSports.Children.Insert(index, item);
                                }
                                else
                                {
                                    // An existing entry keeps its control and its selection and
                                    // only gets the new model.
                                    item.Model = model;
                                }
                                index++;
                            }

                            //se nessuno sport e' selezionato seleziona il primo
                            if (synchronize == false)
                            {
                                // Read again so the count includes the entries just added.
                                items = this.Items;
                                if (items != null && items.Count >= 1)
                                {
                                    var selected = items?.FirstOrDefault(q => q.Selected);
                                    if (selected == null)
                                    {
                                        selected = items[0];
                                        Select(selected);
                                        // The results are rebuilt only when a default sport was
                                        // chosen here.
                                        ShowRisultati();
                                    }
                                }
                            }
                        }
 
                        if (synchronize == false)
                            NavigatorService.HideWaiting();
                    }
                    this.syncing = false;
                }
            }
            catch (Exception exception)
            {
                // Cleared here as well, otherwise one error would block every later refresh.
                this.syncing = false;
                App.ManageException(exception);
            }
        }

        public void ShowRisultati()
        {
            try
            {
                // The cast requires ViewRicerca to be a RicercaView when it is not null.
                var view = (RicercaView)NavigatorService.ViewRicerca;
                if (view != null)
                {
                    view.BindViewRisultati();
                }
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        public void Select(SportRicercaItem item)
        {
            try
            {
                if (item != null)
                {
                    //deselezionare gli altri sport
                    var items = this.Items;
                    if (items != null && items.Count >= 1)
                    {
                        // Entries are matched by Codice, so an entry with the same code as item
                        // keeps its current state.
                        var toDeselect = items.Where(q => q.Model?.Codice != item.Model?.Codice)?.ToList();
                        if (toDeselect?.Count >= 1)
                        {
                            toDeselect.ForEach(q =>
                            {
                                q.Selected = false;
                            });
                        }
                    }

                    //seleziona sport
                    item.Selected = true;
                }
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        public void ScrollSelected()
        {
            try
            {
                // Returns null if nothing is selected, and then no scroll happens.
                var toScroll = this.NextItemSelected;
                if (toScroll != null)
                {
                    //scroll to
                    this.scrollView.ScrollToAsync(toScroll, ScrollToPosition.End, true);
                }
            }
            catch (Exception exception)
            {
                App.ManageException(exception);
            }
        }

        /// <summary>
        /// Has no body, so calling it does nothing.
        /// </summary>
        public void Select()
        {
        }

        /// <summary>
        /// Has no body, so the view keeps its entries and selection.
        /// </summary>
        public void ResetView()
        {
        }

        /// <summary>
        /// Has no body. Refreshing is done with BindViewSports.
        /// </summary>
        public void UpdateView()
        {
        }
    }
}
