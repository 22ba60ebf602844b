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
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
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
