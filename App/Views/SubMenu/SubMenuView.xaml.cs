/*
 * Shows a scrollable strip of sub-menu items built from a list of RunnerModel.SubMenu and keeps
 * the strip in step with that list. BindView and SynchronizeView match panel children to Models by
 * Codice. A matching item gets the new model, a new model is inserted at its list index, and an
 * item whose Codice has gone is removed. Afterwards the selected item, or the first item, is
 * selected, and its sub-menu is passed to the avvenimenti view held by NavigatorService unless its
 * Codice is -999.
 */
using App.Services;
using App.Views.AvvenimentoRunner;
using SharedLayer.Models;
using static SharedLayer.Models.RunnerModel;
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace App.Views.SubMenu
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class SubMenuView : ContentView, Interfaces.IView
  {
		#region Properties

    /// <summary>
    /// When true, BindView reconciles the items but neither selects one nor shows its sub-menu;
    /// SynchronizeView ignores this flag.
    /// </summary>
    public bool Link { get; set; }
    public AvvenimentoRunnerView View { get; set; }
    public List<RunnerModel.SubMenu> Models { get; set; }
    public IList<SubMenuItem> Items
    {
      get
      {
        // Builds a new list on each read, so a list taken earlier does not include items added or
        // removed since.
        var items = panelSubMenus.Children.Cast<SubMenuItem>();
        return items?.ToList();
      }
    }
    public RunnerModel.SubMenu SubMenuSelected { get { return ItemSelected?.Model; } }
    /// <summary>
    /// The first child with Selected set, or null if none is.
    /// </summary>
    public SubMenuItem ItemSelected { get { return Items?.FirstOrDefault(q => q.Selected); } }

		#endregion
		#region Ctor

    /// <summary>
    /// Models stays null here, so the bind started by InitView does nothing.
    /// </summary>
    public SubMenuView()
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
      finally
      {
      }
    }
    /// <summary>
    /// The properties are set before InitView because BindView reads Models and Link.
    /// </summary>
    public SubMenuView(AvvenimentoRunnerView view, List<RunnerModel.SubMenu> models, bool link)
    {
      try
      {
        InitializeComponent();

        Models = models;
        View = view;
        Link = link;

        InitView();
      }
      catch (Exception ex)
      {
        App.ManageException(ex);
      }
      finally
      {
      }
    }

		#endregion
		#region Methods

    /// <summary>
    /// Being async void, the constructor does not wait for BindView, so binding may finish after
    /// construction returns.
    /// </summary>
    private async void InitView()
    {
      try
      {
        InitLayout();
        await BindView();
      }
      catch (Exception ex)
      {
        App.ManageException(ex);
      }
      finally
      {
      }
    }
    private void InitLayout()
    {
      try
      {
        scrollView.Padding = new Thickness(0, 5, 0, 5);
      }
      catch (Exception ex)
      {
        App.ManageException(ex);
      }
      finally
      {
      }
    }

    public async System.Threading.Tasks.Task BindView()
    {
      List<RunnerModel.SubMenu> models;

      try
      {
        if (Models != null)
        {
          NavigatorService.ShowWaiting(false, 30);

          var items = Items;
          models = new List<RunnerModel.SubMenu>();

          // Models is read on a thread-pool thread; models receives the same list reference.
          await System.Threading.Tasks.Task.Run(() => { models = Models; });
          // An empty Models list leaves the current items untouched, so nothing is removed.
          if (models?.Count >= 1 && items != null)
          {
            var i = 0;
            foreach (var model in models)
            {
              // Searches the list read before the loop, so items inserted during this pass are
              // never matched.
              var item = items?.Where(q => q.Model?.Codice == model.Codice).FirstOrDefault();
              if (item == null)
              {
                item = new SubMenuItem(model, this);

                // Example: the earlier list has 2 items and models are A, B, C with only C new, so
                // i is 2, 2 >= 2, and C is appended; a new model at index 0 would go to the front.
                if (i >= items.Count)
                  panelSubMenus.Children.Add(item);
                else
                  panelSubMenus.Children.Insert(i, item);

              }
              else
              {
                item.Model = model;
              }
              i++;
            }

            // Also uses the earlier list, so items inserted in this pass are not considered for
            // removal.
            var itemsToDelete = items?.Where(q => models.All(r => r.Codice != q.Model?.Codice))?.ToList();
            if (itemsToDelete?.Count >= 1)
            {
              foreach (var item in itemsToDelete)
              {
                panelSubMenus.Children.Remove(item);
              }
            }

            if (!Link)
            {
              // Read again because children were added or removed above.
              items = Items;
              if (items?.Count >= 1)
              {
                // Keeps the previous selection if it survived the reconciliation, otherwise falls
                // back to the first item.
                var item = items?.FirstOrDefault(q => q.Selected) ?? items[0];
                Select(item);
                var subMenu = item?.Model;
                // An item with Codice -999 is selected without loading avvenimenti.
                if (subMenu.Codice != -999)
                  ShowAvvenimenti(subMenu);
              }
            }
          }

          NavigatorService.HideWaiting(true);
        }
      }
      catch (Exception ex)
      {
        App.ManageException(ex);
      }
      finally
      {
      }
    }
    /// <summary>
    /// Same reconciliation as BindView but without the waiting indicator, and it always selects and
    /// shows an item whatever Link is.
    /// </summary>
    public async void SynchronizeView()
    {
      List<RunnerModel.SubMenu> models;

      try
      {
        if (Models != null)
        {
          var items = Items;
          models = new List<RunnerModel.SubMenu>();

          await System.Threading.Tasks.Task.Run(() => { models = Models; });
          if (models?.Count >= 1 && items != null)
          {
            var i = 0;
            foreach (var model in models)
            {
              var item = items?.Where(q => q.Model?.Codice == model.Codice).FirstOrDefault();
              if (item == null)
              {
                item = new SubMenuItem(model, this);

                if (i >= items.Count)
                  panelSubMenus.Children.Add(item);
                else
                  panelSubMenus.Children.Insert(i, item);

              }
              else
              {
                item.Model = model;
              }
              i++;
            }

            var itemsToDelete = items?.Where(q => models.All(r => r.Codice != q.Model?.Codice))?.ToList();
            if (itemsToDelete?.Count >= 1)
            {
              foreach (var item in itemsToDelete)
              {
                panelSubMenus.Children.Remove(item);
              }
            }

            items = Items;
            if (items?.Count >= 1)
            {
              var item = items?.FirstOrDefault(q => q.Selected) ?? items[0];
              Select(item);
              var subMenu = item?.Model;
              if (subMenu.Codice != -999)
                ShowAvvenimenti(subMenu);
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
      }
    }
    /// <summary>
    /// Does nothing if subMenu is null or NavigatorService has no avvenimenti view.
    /// </summary>
    public void ShowAvvenimenti(RunnerModel.SubMenu subMenu)
    {
      try
      {
        if (subMenu != null)
        {

          var view = NavigatorService.ViewAvvenimentiRunner;
          if (view != null)
          {
            view.SubMenu = subMenu;
            view.BindViewAvvenimenti();
          }
        }

      }
      catch (Exception ex)
      {
        App.ManageException(ex);
      }
      finally
      {
      }
    }
    /// <summary>
    /// Clears Selected on every item whose Codice differs from item's, then sets it on item.
    /// </summary>
    public void Select(SubMenuItem item)
    {
      try
      {
        if (item != null)
        {
          var items = Items;
          if (items != null && items.Count >= 1)
          {
            var itemsOld = items.Where(q => q.Model?.Codice != item.Model?.Codice)?.ToList();
            if (itemsOld?.Count >= 1)
              itemsOld.ForEach(q => { q.Selected = false; });
          }

          item.Selected = true;
        }
      }
      catch (Exception ex)
      {
        App.ManageException(ex);
      }
      finally
      {
      }
    }
    public void ScrollSelected()
    {
      try
      {
        var item = ItemSelected;
        if (item != null)
        {
          // The scroll is not awaited; it brings the selected item to the end of the visible area.
          scrollView.ScrollToAsync(item, ScrollToPosition.End, true);
        }
      }
      catch (Exception ex)
      {
        App.ManageException(ex);
      }
      finally
      {

      }
    }

    /// <summary>
    /// Unlike the overload taking an item, this asks NavigatorService to select "Home".
    /// </summary>
    public void Select()
    {
      try
      {
        NavigatorService.Select("Home");
      }
      catch (Exception ex)
      {
        App.ManageException(ex);
      }
      finally
      {
      }
    }

    /// <summary>
    /// IView members that have no behaviour in this view.
    /// </summary>
    public void ResetView() { }
    public void UpdateView() { }

		#endregion

	}
}
