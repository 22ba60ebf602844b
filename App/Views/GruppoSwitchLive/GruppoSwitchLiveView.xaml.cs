/*
 * Shows a row of selectable live-group items, one for each model that GruppoSwitchLiveViewModel
 * loads for the current Sport. A constructor creates the view model, and BindView must then be
 * awaited to load the models, rebuild panelContainer and restore the selection that
 * NavigatorService keeps for that sport. The selection lives only in each item's Selected flag, so
 * Items, ItemSelected and GruppoSwitchLiveSelected work it out again from the panel's children on
 * every read. Every method passes exceptions to App.ManageException instead of throwing them.
 */
using App.ViewModels;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.GruppoSwitchLive
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GruppoSwitchLiveView : ContentView, global::App.Interfaces.IView
    {


        /// <summary>
        /// Passed to the view model's Load and used as the key for the selection stored in
        /// NavigatorService; it stays null when the parameterless constructor is used.
        /// </summary>
        public SportModel Sport { get; set; }

        public GruppoSwitchLiveViewModel ViewModel { get; set; }

        /// <summary>
        /// Returns the model of the first child whose Selected is true, or null when no child is
        /// selected.
        /// </summary>
        public GruppoSwitchLiveModel GruppoSwitchLiveSelected
        {
            get
            {
                var items = Items;
                if (items == null)
                    return null;

                return items.FirstOrDefault(q => q.Selected)?.Model;
            }
        }

        /// <summary>
        /// Builds a new list on each access by casting every child of panelContainer, so a child of
        /// any other type makes the cast throw.
        /// </summary>
        public IList<GruppoSwitchLiveItem> Items => panelContainer.Children.Cast<GruppoSwitchLiveItem>().ToList();

        public GruppoSwitchLiveItem ItemSelected
        {
            get
            {
                var items = Items;
                if (items == null)
                    return null;

                return items.FirstOrDefault(q => q.Selected);
            }
        }
        public GruppoSwitchLiveView()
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
        /// Stores the sport so that BindView can later load and select by it.
        /// </summary>
        public GruppoSwitchLiveView(SportModel sport)
        {
            try
            {
                InitializeComponent();
                this.Sport = sport;

                InitView();


            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Runs InitViewModel and then InitNavigator; a failure in either goes to
        /// App.ManageException, so construction still completes.
        /// </summary>
        private void InitView()
        {


            try
            {


                InitViewModel();

                InitNavigator();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }




        private void InitNavigator()
        {



        }

        private void InitViewModel()
        {


            try
            {
                this.ViewModel = new GruppoSwitchLiveViewModel();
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


                // Nothing happens when ViewModel is null, which is the case if creating it failed.
                if (this.ViewModel != null)
                {



                    // The waiting indicator is shown before the load and hidden only after the
                    // selection has been restored.
                    Services.NavigatorService.ShowWaiting(false, 30d);

                    await this.ViewModel.Load(this.Sport, false);

                    // The old items are removed after the load, so the panel is rebuilt from the
                    // fresh Models.
                    panelContainer.Children.Clear();

                    var models = this.ViewModel.Models;

                    GruppoSwitchLiveItem item = null;

                    if (models != null && models.Count >= 1)
                    {
                        foreach (GruppoSwitchLiveModel model in models)
                        {

                            item = new GruppoSwitchLiveItem(model);

                            this.panelContainer.Children.Add(item);


                        }

                    }

                    var items = this.Items;

                    if (items != null && items.Count >= 1)
                    {

                        // Reuses the item remembered for this sport; if none is remembered, the
                        // first item becomes the default.
                        var itemSelected = Services.NavigatorService.GetGruppoSwitchLiveSelected(this.Sport);

                        if (itemSelected == null)
                            itemSelected = items[0];

                        //seleziona il filtro grlive dell'avv dello slip
                        item = this.Items.FirstOrDefault(q => q.Model != null && q.Model.CodiceDisciplina == itemSelected.Model.CodiceDisciplina && q.Model.Codice == itemSelected.Model.Codice);

                        // The remembered item may come from an earlier build, so the new items are
                        // matched by CodiceDisciplina and Codice; if nothing matches, no item is
                        // selected and nothing is stored.
                        if (item != null)
                        {



                            item.Selected = true;

                            // Stores the new instance so that the next BindView for this sport
                            // finds it again.
                            Services.NavigatorService.SetGruppoSwitchLiveSelected(this.Sport, item);



                        }


                    }




                    Services.NavigatorService.HideWaiting(false);

                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ShowAvvenimentiLive()
        {
            try
            {

                // Nothing happens when NavigatorService.ViewLive is null.
                Services.NavigatorService.ViewLive?.BindViewAvvenimenti(false, "ShowAvvenimentiLive");


            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

        }

        public void Select(GruppoSwitchLiveItem item)
        {
            try
            {


                if (item != null)
                {
                    ///Questo foreach serve forzatamente per deselezionare tutti
                    /// gli item di amppo selecteds nel caso in cui ci siano due item selected

                    var items = Items;

                    if (items != null && items.Count >= 1)
                    {
                        // Only Codice is compared, so items that share the target's Codice keep
                        // their state; with Codice A, B and C and B chosen, A and C are cleared
                        // and then B is set.
                        List<GruppoSwitchLiveItem> itemsSelected = items.Where(q => q.Model?.Codice != item.Model?.Codice)?.ToList();

                        if (itemsSelected?.Count >= 1)
                        {

                            itemsSelected.ForEach(q =>
                            {

                                q.Selected = false;

                            });



                        }


                    }

                    item.Selected = true;
                }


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
                // Hands the fixed key "LIVE" to NavigatorService and leaves the items as they are.
                Services.NavigatorService.Select("LIVE");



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



    }
}
