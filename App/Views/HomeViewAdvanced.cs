using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Interfaces;
using App.Models;
using App.Services;
using App.ViewModels;
using Xamarin.Forms;

namespace App.Views
{
    /// <summary>
    /// The home page: the sections the back end lists for it (DataService.GetHomePageDataAsync:
    /// shortcuts, banners, featured events, top competitions...), each drawn with the template
    /// its TemplateName names.
    /// </summary>
    public class HomeViewAdvanced : ContentView, IView
    {
        private readonly StackLayout itemsContainer;

        public HomePageViewModel ViewModel { get; set; }

        public IList<HomePageMenuItemModel> HomePageItemModels { get; set; }

        public HomeViewAdvanced()
        {
            try
            {
                itemsContainer = new StackLayout { Spacing = 0, Padding = 0 };
                BindableLayout.SetItemTemplateSelector(itemsContainer, new ItemTemplateHomePageSelector());
                Content = new ScrollView { Content = itemsContainer, VerticalOptions = LayoutOptions.FillAndExpand };
                ViewModel = new HomePageViewModel();
                BindView().GetAwaiter();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Loads the home sections again and shows them (the items of a previous load were
        /// disposed when the user left the home).
        /// </summary>
        public async Task BindView()
        {
            try
            {
                await ViewModel.Load();
                HomePageItemModels = NavigatorService.HomePageMenuItemModels?.ToList();
                BindableLayout.SetItemsSource(itemsContainer, HomePageItemModels);
                await BindViewTemplates();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Each block keeps the template view drawing it; the templates that load their own data
        /// are given the block's refresh time and bound.
        /// </summary>
        private async Task BindViewTemplates()
        {
            var views = itemsContainer.Children.ToList();
            for (int i = 0; i < views.Count && i < HomePageItemModels?.Count; i++)
            {
                var model = HomePageItemModels[i];
                model.View = views[i] as IView;
                switch (views[i])
                {
                    case global::App.Views.HomePage.Templates.TemplateItemHomeShortcuts shortcuts:
                        shortcuts.RefreshTime = model.RefreshTime;
                        await shortcuts.BindView();
                        break;
                    case global::App.Views.HomePage.Templates.TemplateItemHomeInEvidenza inEvidenza:
                        inEvidenza.RefreshTime = model.RefreshTime;
                        await inEvidenza.BindView();
                        break;
                    case global::App.Views.HomePage.Templates.TemplateItemHomeTopManifestazioni topManifestazioni:
                        topManifestazioni.RefreshTime = model.RefreshTime;
                        await topManifestazioni.BindView();
                        break;
                }
            }
        }

        /// <summary>
        /// Reloads the banners, whose content depends on the user being logged or not.
        /// </summary>
        public void BindViewBanners()
        {
            try
            {
                foreach (var view in itemsContainer.Children.OfType<global::App.Views.HomePage.Templates.TemplateItemHomeBanner>().ToList())
                {
                    var model = view.BindingContext;
                    view.BindingContext = null;
                    view.BindingContext = model;
                }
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
                foreach (var view in itemsContainer.Children.OfType<IView>().ToList())
                {
                    view.UpdateView();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
