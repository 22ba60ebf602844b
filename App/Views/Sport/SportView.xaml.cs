/*
 * Keeps panelSports filled with one SportItem per sport loaded by SportViewModel, marks one item
 * as selected and passes that sport to the navigator's manifestazioni view. Both constructors
 * create the view model and then start BindView without awaiting it, so loading continues after
 * construction returns. BindView and SynchronizeView run the same steps: load, match items to
 * models by Codice, update or insert, remove items whose Codice is gone, then choose and publish
 * the selection. Items is rebuilt from panelSports.Children on every read, so a list taken earlier
 * does not show later inserts or removals. Each method sends exceptions to App.ManageException
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Sport
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SportView : ContentView, Interfaces.IView
    {
        /// <summary>
        /// When true, BindView clears every selection so the first item gets selected, and
        /// ScrollSelected scrolls to the top instead of to the selected item; SynchronizeView does
        /// not read it.
        /// </summary>
        public bool ResetSport { get; set; }
        
        public GruppoManifestazioneView View { get; set; }

        public ViewModels.SportViewModel ViewModel { get; set; }

        /// <summary>
        /// Builds a new list on every read by casting each child of panelSports to SportItem.
        /// </summary>
        public IList<SportItem> Items => panelSports.Children.Cast<SportItem>()?.ToList();

        public SharedLayer.Models.SportModel SportSelected => ItemSelected?.Model;

        /// <summary>
        /// Returns the first item in panel order whose Selected is true, or null when none is;
        /// SportSelected is that item's model.
        /// </summary>
        public SportItem ItemSelected => Items?.FirstOrDefault(q => q.Selected);

        public SportView()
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

        public SportView(GruppoManifestazioneView view)
        {
            try
            {
                InitializeComponent();

                // Set before InitView so the parent view is already assigned when loading starts.
                View = view;

                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// async void, so callers cannot wait for the load; exceptions from the view model or
        /// BindView are caught here.
        /// </summary>
        private async void InitView()
        {
            try
            {
                InitViewModel();

                await BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitViewModel()
        {
            try
            {
                ViewModel = new ViewModels.SportViewModel();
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
                    Services.NavigatorService.ShowWaiting(false, 30);

                    await ViewModel.Load(false);

                    var items = Items;

                    // The panel is reconciled only when at least one model loaded; an empty or
                    // null model list leaves the existing items and selection untouched.
                    if (ViewModel.Models?.Count >= 1 && items != null)
                    {
                        int index = 0;

                        foreach (var model in ViewModel.Models)
                        {
                            // Matches against the snapshot taken before the loop, so items
                            // inserted in this loop are not searched and index is compared with
                            // the snapshot's count.
                            var item = items?.Where(q => q.Model?.Codice == model.Codice)?.FirstOrDefault();

                            if (item == null)
                            {
                                item = new SportItem(model, this);

                                // Example: the snapshot has 2 items and the models are A, B, new
                                // C; C arrives at index 2, and 2 >= 2 appends it, while a new
                                // model at index 0 would be inserted at the front.
                                if (index >= items.Count)
                                {
                                    panelSports.Children.Add(item);
                                }
                                else
                                {
                                    panelSports.Children.Insert(index, item);
                                }
                            }
                            else
                            {
                                // A matched item stays at its current position in the panel; only
                                // its model is replaced, so a change in model order does not
                                // reorder existing items.
                                item.Model = model;
                            }

                            index++;
                        }

                        // Computed from the same snapshot, so only items present before this load
                        // can be removed.
                        var remove = items?.Where(q => !ViewModel.Models.Any(r => r.Codice == q.Model?.Codice))?.ToList();
                        if (remove?.Count >= 1)
                        {
                            foreach (var item in remove)
                            {
                                panelSports.Children.Remove(item);
                            }
                        }

                        // Re-read so the selection step sees the panel after the inserts and
                        // removals above.
                        items = Items;
                        if (items != null && items.Count >= 1)
                        {
                            if (ResetSport == true && items != null)
                            {
                                foreach (var q in items)
                                {
                                    q.Selected = false;
                                }
                            }

                            var itemSelected = items?.FirstOrDefault(q => q.Selected);
                            if (itemSelected == null)
                            {
                                // With no selected item, for example after ResetSport cleared them
                                // all, the first item in panel order becomes the selection.
                                itemSelected = items[0];
                            }

                            Select(itemSelected);

                            var sport = itemSelected?.Model;
                            // An item whose Codice is -999 is still selected but is not passed to
                            // ShowGruppiManifestazioni.
                            if (sport.Codice != -999)
                            {
                                await ShowGruppiManifestazioni(sport);
                            }
                        }
                    }

                    Services.NavigatorService.HideWaiting(true);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Runs the same reconciliation as BindView but calls Load(true), shows no waiting
        /// indicator and ignores ResetSport, so a still-present selected item keeps its selection.
        /// </summary>
        public async Task SynchronizeView()
        {
            try
            {
                if (ViewModel != null)
                {
                    await ViewModel.Load(true);

                    var items = Items;

                    if (ViewModel.Models?.Count >= 1 && items != null)
                    {
                        int index = 0;

                        foreach (var model in ViewModel.Models)
                        {
                            var item = items?.Where(q => q.Model?.Codice == model.Codice)?.FirstOrDefault();

                            if (item == null)
                            {
                                item = new SportItem(model, this);
                                // Same rule as in BindView: an index past the snapshot's count
                                // appends, otherwise the item is inserted at that index.
                                if (index >= items.Count)
                                {
                                    panelSports.Children.Add(item);
                                }
                                else
                                {
                                    panelSports.Children.Insert(index, item);
                                }
                            }
                            else
                            {
                                item.Model = model;
                            }

                            index++;
                        }

                        var remove = items?.Where(q => !ViewModel.Models.Any(r => r.Codice == q.Model?.Codice))?.ToList();
                        if (remove?.Count >= 1)
                        {
                            foreach (var item in remove)
                            {
                                panelSports.Children.Remove(item);
                            }
                        }

                        items = Items;
                        if (items != null && items.Count >= 1)
                        {
                            var itemSelected = items?.FirstOrDefault(q => q.Selected);
                            if (itemSelected == null)
                            {
                                itemSelected = items[0];
                            }

                            Select(itemSelected);

                            var sport = itemSelected?.Model;
                            if (sport.Codice != -999)
                            {
                                await ShowGruppiManifestazioni(sport);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async Task ShowGruppiManifestazioni(SharedLayer.Models.SportModel sport)
        {
            try
            {
                if (sport != null)
                {
                    // The global sport is set first, so it changes even when
                    // ViewGruppiManifestazioni is null and nothing is rebound.
                    Services.NavigatorService.GlobalSportSelected = sport;

                    var view = Services.NavigatorService.ViewGruppiManifestazioni;
                    if (view != null)
                    {
                        // Top manifestazioni are bound before the groups, and each call finishes
                        // before the next begins.
                        await view.BindViewTopManifestazioni(sport);
                        await view.BindViewGruppiManifestazioni(sport);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Clears Selected on every item whose Codice differs from the given item's, then selects
        /// the given item; the item does not have to be in the panel.
        /// </summary>
        public void Select(SportItem item)
        {
            try
            {
                if (item != null)
                { 
                    var items = Items;
                    if (items != null && items.Count >= 1)
                    { 
                        // Items that share the given item's Codice are left as they are, so this
                        // clears only the other sports.
                        var unselect = items.Where(q => q.Model?.Codice != item.Model?.Codice)?.ToList();
                        if (unselect?.Count >= 1)
                        {
                            unselect.ForEach(q => q.Selected = false);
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

        public void ScrollSelected()
        {
            try
            {
                if (ResetSport == true)
                {
                    // The scroll is started without being awaited, so the method returns before
                    // the animation ends.
                    scrollView.ScrollToAsync(0, 0, true);
                }
                else
                { 
                    var item = ItemSelected;
                    if (item != null)
                    {                    
                        // Scrolls until the selected item sits at the end of the visible area.
                        scrollView.ScrollToAsync(item, ScrollToPosition.End, true);
                    }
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
                // Unlike Select(SportItem), this changes no items; it only asks the navigator to
                // select "SCOMMESSE".
                Services.NavigatorService.Select("SCOMMESSE");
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
