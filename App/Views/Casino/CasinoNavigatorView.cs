/*
 * Builds a horizontally scrolling row of section buttons from the casino navigator fetched through
 * DataService, keeping only items whose Visibile flag is set. BindView rebuilds the row, raises
 * BannerChanged when the model allows it, then selects an item. Select bolds the matching button
 * and raises SelectionChanged. The selected field carries the choice across rebinds, and both
 * methods pass errors to App.ManageException instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Services;
using App.Views.Casino.ViewModels;
using SharedLayer.Models.Casino;
using Xamarin.Forms;

namespace App.Views.Casino
{
    /// <summary>
    /// The casino's sections, one tab each, over the lobby (CasinoView). BindView loads them from
    /// the server and opens the first; a tap opens another. The lobby hears which section opened
    /// (SelectionChanged) and the banner the sections come with (BannerChanged).
    /// </summary>
    public class CasinoNavigatorView : ContentView
    {
        public event EventHandler<CasinoNavigatorItemViewModel> SelectionChanged;

        public event EventHandler<CasinoBannerModel> BannerChanged;

        /// <summary>
        /// Each button's BindingContext is its item, which is how Select finds the button to bold.
        /// </summary>
        private readonly StackLayout panelItems = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 6, VerticalOptions = LayoutOptions.Center };

        /// <summary>
        /// Remembered across BindView calls and matched by GetPage against the freshly loaded
        /// items.
        /// </summary>
        private CasinoNavigatorItemModel selected;

        public CasinoNavigatorView()
        {
            Content = new ScrollView
            {
                Orientation = ScrollOrientation.Horizontal,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                Content = panelItems
            };
        }

        public async Task BindView()
        {
            try
            {
                var model = await new DataService().GetCasinoNavigator(NavigatorService.UserInfo?.Token);
                // A null model or null Items gives an empty list, so the row is cleared and
                // nothing is selected.
                var items = model?.Items?.Where(q => q.Visibile).ToList() ?? new List<CasinoNavigatorItemModel>();

                // Cleared first so repeated BindView calls do not stack duplicate buttons.
                panelItems.Children.Clear();
                foreach (var item in items)
                {
                    var button = new Button { Text = item.Category, BindingContext = item };
                    button.Clicked += (sender, e) => Select(item);
                    panelItems.Children.Add(button);
                }

                // Both the flag and a non-null banner are required; otherwise no banner event is
                // raised.
                if (model?.CasinoBannerVisible == true && model.CasinoBanner != null)
                {
                    BannerChanged?.Invoke(this, model.CasinoBanner);
                }

                // The section open before stays open when it is still there.
                var toSelect = items.FirstOrDefault(q => q.GetPage == selected?.GetPage) ?? items.FirstOrDefault();
                if (toSelect != null)
                {
                    Select(toSelect);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void Select(CasinoNavigatorItemModel item)
        {
            try
            {
                selected = item;
                foreach (var button in panelItems.Children.OfType<Button>())
                {
                    // Compared by reference, so only the button built for this exact item instance
                    // turns bold.
                    button.FontAttributes = button.BindingContext == item ? FontAttributes.Bold : FontAttributes.None;
                }
                // Raised on every call, including a tap on the section already open.
                SelectionChanged?.Invoke(this, new CasinoNavigatorItemViewModel { Item = item });
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
