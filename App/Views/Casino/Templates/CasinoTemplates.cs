using System;
using SharedLayer.Models.Casino;
using Xamarin.Forms;

namespace App.Views.Casino.Templates
{
    /// <summary>
    /// The rows of the casino lobby (CasinoView's list), one cell for each TemplateName a
    /// CasinoDataModel row names (CasinoListViewItemTemplateSelector picks them); each shows its
    /// part of the row when the row is bound.
    /// </summary>
    public abstract class TemplateItemCasino : ViewCell
    {
        protected CasinoDataModel Model => BindingContext as CasinoDataModel;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            try
            {
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        protected abstract void BindView();

        /// <summary>
        /// A game tile of the given size bound to one game (none hides it).
        /// </summary>
        protected static CasinoGiocoViewItem GameTile(CasinoGiocoItemModel game, double width, double height)
        {
            return new CasinoGiocoViewItem { WidthRequest = width, HeightRequest = height, BindingContext = game };
        }
    }

    /// <summary>
    /// A row of a kind the lobby does not know: it takes no room.
    /// </summary>
    public class TemplateItemCasinoEmpty : TemplateItemCasino
    {
        public TemplateItemCasinoEmpty()
        {
            View = new StackLayout { HeightRequest = 0 };
        }

        protected override void BindView()
        {
            View.IsVisible = false;
        }
    }

    /// <summary>
    /// A picture across the lobby, as tall as its original proportions give.
    /// </summary>
    public class TemplateItemCasinoBanner : TemplateItemCasino
    {
        private readonly Image image = new Image { Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.FillAndExpand };

        public TemplateItemCasinoBanner()
        {
            View = new StackLayout { Padding = new Thickness(0, 5), Children = { image } };
        }

        protected override void BindView()
        {
            var banner = Model?.Banner;
            image.Source = banner?.ImageUrl;
            if (banner != null && banner.OriginalWidth > 0)
            {
                var width = Application.Current?.MainPage?.Width > 0 ? Application.Current.MainPage.Width : banner.OriginalWidth;
                image.HeightRequest = width * banner.OriginalHeight / banner.OriginalWidth;
            }
        }
    }

    /// <summary>
    /// A section title with its subtitle.
    /// </summary>
    public class TemplateItemCasinoTitle : TemplateItemCasino
    {
        private readonly Label lblTitle = new Label { FontSize = 18, FontAttributes = FontAttributes.Bold };
        private readonly Label lblSubTitle = new Label { FontSize = 12, TextColor = Color.Gray };

        public TemplateItemCasinoTitle()
        {
            View = new StackLayout { Padding = new Thickness(0, 8, 0, 4), Spacing = 0, Children = { lblTitle, lblSubTitle } };
        }

        protected override void BindView()
        {
            lblTitle.Text = Model?.Title?.Title;
            lblSubTitle.Text = Model?.Title?.SubTitle;
            lblSubTitle.IsVisible = !string.IsNullOrEmpty(lblSubTitle.Text);
        }
    }

    /// <summary>
    /// The row's games side by side, scrolled sideways.
    /// </summary>
    public class TemplateItemCarouselGames : TemplateItemCasino
    {
        private readonly StackLayout panelGames = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 6 };

        public TemplateItemCarouselGames()
        {
            View = new ScrollView { Orientation = ScrollOrientation.Horizontal, HorizontalScrollBarVisibility = ScrollBarVisibility.Never, Content = panelGames };
        }

        protected override void BindView()
        {
            panelGames.Children.Clear();
            foreach (var game in Model?.GamesList?.Games ?? new CasinoGiocoItemModel[] { })
            {
                panelGames.Children.Add(GameTile(game, 120, 120));
            }
        }
    }

    /// <summary>
    /// One game across the lobby.
    /// </summary>
    public class TemplateItemGame : TemplateItemCasino
    {
        private readonly CasinoGiocoViewItem tile = new CasinoGiocoViewItem { HeightRequest = 180 };

        public TemplateItemGame()
        {
            View = new StackLayout { Padding = new Thickness(0, 3), Children = { tile } };
        }

        protected override void BindView()
        {
            tile.BindingContext = Model?.Game;
        }
    }

    /// <summary>
    /// Two games side by side (the left one and the right one).
    /// </summary>
    public class TemplateItemGame2Columns : TemplateItemCasino
    {
        private readonly CasinoGiocoViewItem tileLeft = new CasinoGiocoViewItem { HeightRequest = 150 };
        private readonly CasinoGiocoViewItem tileRight = new CasinoGiocoViewItem { HeightRequest = 150 };

        public TemplateItemGame2Columns()
        {
            var grid = new Grid { ColumnSpacing = 6, Padding = new Thickness(0, 3) };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.Children.Add(tileLeft, 0, 0);
            grid.Children.Add(tileRight, 1, 0);
            View = grid;
        }

        protected override void BindView()
        {
            tileLeft.BindingContext = Model?.GameLeft;
            tileRight.BindingContext = Model?.GameRight;
        }
    }
}
