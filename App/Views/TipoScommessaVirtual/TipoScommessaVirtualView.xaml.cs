/*
 * Keeps a row of TipoScommessaVirtualItem children in panelTipiScommesse in step with the models
 * that a TipoScommessaVirtualViewModel loads for the sport's Sigla. The sport constructor creates
 * the view model and starts BindView without awaiting it. BindView matches existing children to
 * the loaded models by Codice: it updates matches, inserts new items and removes children no model
 * carries any more. It then makes sure an item is selected and forwards it to
 * NavigatorService.ViewVirtual. Selection lives only in each item's Selected flag, and the child
 * items call back into Select and ShowAvvenimentiVirtual when tapped.
 */
using App.Services;
using SharedLayer.Models;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;

namespace App.Views.TipoScommessaVirtual
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TipoScommessaVirtualView : ContentView
    {
        #region Properties

        public SportModel Sport { get; set; }

        public ViewModels.TipoScommessaVirtualViewModel ViewModel { get; set; }

        public IList<TipoScommessaVirtualItem> Items
        {
            get
            {
                // Each read builds a fresh list from the current children, so a list held across
                // changes goes stale. The Cast throws if the panel ever holds a child of another
                // type.
                return this.panelTipiScommesse.Children.Cast<TipoScommessaVirtualItem>()?.ToList();
            }
        }

        public TipoScommessaModel TipoScommessaSelected
        {
            get
            {
                return this.ItemSelected?.Model;
            }
        }

        public TipoScommessaVirtualItem ItemSelected
        {
            get
            {
                // Returns the first child whose Selected flag is true, or null when none is
                // selected.
                return this.Items?.FirstOrDefault(q => q.Selected);
            }
        }

        #endregion

        public TipoScommessaVirtualView()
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

        public TipoScommessaVirtualView(SportModel sport)
        {
            try
            {
                InitializeComponent();

                this.Sport = sport;

                // InitView is async void, so the constructor returns before loading finishes. Its
                // errors are handled inside InitView rather than by this catch.
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        async void InitView()
        {
            try
            {
                this.InitViewModel();

                await this.BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void InitViewModel()
        {
            try
            {
                this.ViewModel = new ViewModels.TipoScommessaVirtualViewModel();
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
                if (this.ViewModel != null)
                {
                    // The waiting indicator is hidden both at the end of the success path and in
                    // the catch block.
                    NavigatorService.ShowWaiting();

                    var sigla = this.Sport?.Sigla;

                    await this.ViewModel.Load(sigla);

                    var items = this.Items;

                    var models = this.ViewModel.Models;

                    // When the load yields no models, existing children are left untouched, and
                    // the selection step below still runs on them.
                    if(models?.Count >= 1 && items != null)
                    {
                        // tipiScommessa
                        var index = 0;

                        foreach (var model in models)
                        {
                            // Example: models [A, B] and children [B, C]. A has no match, and
                            // index 0 is below the count of 2, so A is inserted at position 0. B
                            // matches and is updated. C is removed below, leaving [A, B].
                            var item = items?.Where(q => q.Model?.Codice == model.Codice)?.FirstOrDefault();

                            if(item == null)
                            {
                                // create
                                item = new TipoScommessaVirtualItem(this.Sport, model, this);

                                // The comparison uses the snapshot count taken before this loop,
                                // not the live child count, so new items at later indexes are
                                // appended.
                                if (index >= items.Count)
                                {
                                    this.panelTipiScommesse.Children.Add(item);
                                }
                                else
                                {
                                    this.panelTipiScommesse.Children.Insert(index, item);
                                }
                            }
                            else
                            {
                                // update
                                item.Sport = this.Sport;
                                item.Model = model;
                            }

                            index++;
                        }

                        // dopo
                        var deprecatedItems = items.Where(q => models.All(r => r.Codice != q.Model?.Codice))?.ToList();

                        if (deprecatedItems?.Count >= 1)
                        {
                            foreach (var item in deprecatedItems)
                            {
                                this.panelTipiScommesse.Children.Remove(item);
                            }
                        }
                    }

                    // Re-read because the earlier snapshot no longer reflects the inserts and
                    // removals.
                    items = this.Items;

                    if(items?.Count >= 1)
                    {
                        var itemSelected = items?.FirstOrDefault(q => q.Selected);

                        if(itemSelected == null)
                        {
                            // When nothing is selected yet, as on the first load, the first child
                            // becomes the selection.
                            itemSelected = items[0];
                        }

                        this.Select(itemSelected);

                        var tipoScommessa = itemSelected?.Model;

                        // An item with Codice -999 is still selected but does not trigger any
                        // content display.
                        if(tipoScommessa.Codice != -999)
                        {
                            this.ShowAvvenimentiVirtual(this.Sport, tipoScommessa);
                        }
                    }

                    NavigatorService.HideWaiting();
                }
            }
            catch (Exception ex)
            {
                NavigatorService.HideWaiting();

                App.ManageException(ex);
            }
        }

        public void ScrollSelected()
        {
            try
            {
                var itemSelected = this.ItemSelected;

                if(itemSelected != null)
                {
                    // The scroll is not awaited. It animates until the selected item sits at the
                    // end of the visible area.
                    this.scrollView.ScrollToAsync(itemSelected, ScrollToPosition.End, true);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ShowAvvenimentiVirtual(SportModel sport, TipoScommessaModel model)
        {
            try
            {
                if(model != null)
                {
                    var viewAvvenimentiVirtual = NavigatorService.ViewVirtual;

                    // When NavigatorService has no ViewVirtual, the request is silently dropped.
                    if (viewAvvenimentiVirtual != null)
                    {
                        viewAvvenimentiVirtual.BindViewAvvenimentiVirtual(sport, model);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ShowDettaglioAvvenimento(TipoScommessaModel model)
        {
            
        }

        public void Select(TipoScommessaVirtualItem item)
        {
            try
            {
                if(item != null)
                {
                    var items = this.Items;

                    if(items != null && items.Count >= 1)
                    {
                        // Every item with a different Codice is deselected. Items sharing the
                        // target's Codice keep their current state.
                        var deprecatedItems = items.Where(q => q.Model?.Codice != item.Model?.Codice).ToList();

                        if(deprecatedItems?.Count >= 1)
                        {
                            deprecatedItems.ForEach(q =>
                            {
                                q.Selected = false;
                            });
                        }
                    }

                    // Setting Selected to true restyles the label through the item's
                    // BindViewSelection.
                    item.Selected = true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

	}
}
