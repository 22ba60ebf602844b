/*
 * Builds in code the cell for one race: a padded stack wrapping a grid of five columns and four
 * rows. Most shown values are bindings that resolve against the cell's BindingContext, so they
 * stay empty until it is set. Three helpers build the repeated runner badge, odds and divider
 * pieces. Fonts and colors are read from the running application's resources.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Syncfusion.XForms.Border;
using Syncfusion.XForms.Buttons;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Corsa
{
    public partial class TemplateItemCorsa : ViewCell
    {
        /// <summary>
        /// Column 4 holds the arrow across rows 0–1, and the race kind and separator span all five
        /// columns. In the runners grid the divider before pairs 2 and 3 uses that pair's
        /// visibility flag, so hiding a pair also hides its divider.
        /// </summary>
        private void InitializeComponent()
        {
            var flagImage = new SvgCachedImage
            {
                HeightRequest = 14,
                WidthRequest = 14,
                DownsampleToViewSize = true,
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.Center
            };
            flagImage.SetBinding(CachedImage.SourceProperty, "UrlFlagNazioneCorsa");

            var flagButton = new SfButton
            {
                CornerRadius = new Thickness(7),
                HeightRequest = 14,
                WidthRequest = 14,
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Content = flagImage
            };

            var raceDescriptionLabel = new Label
            {
                FontFamily = FromResources<string>("OswaldMedium"),
                TextColor = Color.White,
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                TranslationX = 5
            };
            raceDescriptionLabel.SetBinding(Label.TextProperty, "Corsa.DescrizioneCorsaCompatta");

            var titleLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0, 0, 5, 0)
            };
            titleLayout.Children.Add(flagButton);
            titleLayout.Children.Add(raceDescriptionLabel);

            var raceTypeIcon = new Image
            {
                WidthRequest = 16,
                MinimumHeightRequest = 16,
                VerticalOptions = LayoutOptions.Center,
                TranslationY = 1
            };
            raceTypeIcon.SetBinding(Image.SourceProperty, "IconTipoGara");

            var trioIcon = new Image
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                HeightRequest = 12,
                Aspect = Aspect.AspectFit
            };
            trioIcon.SetBinding(VisualElement.IsVisibleProperty, "FlagTris");
            trioIcon.SetBinding(Image.SourceProperty, "IconaTris");

            var trioBorder = new SfBorder
            {
                BackgroundColor = FromResources<Color>("DarkColor"),
                WidthRequest = 20,
                HorizontalOptions = LayoutOptions.Center,
                CornerRadius = new Thickness(3),
                BorderColor = Color.Transparent,
                Content = trioIcon
            };
            trioBorder.SetBinding(VisualElement.IsVisibleProperty, "FlagTris");

            var trioLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 20,
                HorizontalOptions = LayoutOptions.Center,
                Padding = new Thickness(0),
                Spacing = 0
            };
            trioLayout.Children.Add(trioBorder);

            var meetingLabel = new Label
            {
                FontFamily = FromResources<string>("OswaldMedium"),
                TextColor = Color.White,
                MaxLines = 1,
                FontSize = 11,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start
            };
            meetingLabel.SetBinding(Label.TextProperty, "Corsa.DescrizioneRiunione");
            meetingLabel.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleIppodromo");

            var meetingLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0, 0, 2, 0)
            };
            meetingLayout.Children.Add(meetingLabel);

            var distanceLabel = new Label
            {
                FontFamily = FromResources<string>("OswaldRegular"),
                TextColor = Color.White,
                FontSize = 10,
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 1,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start
            };
            distanceLabel.SetBinding(Label.TextProperty, "DistanzaTempo");

            var statusIcon = new Image
            {
                WidthRequest = 10,
                HorizontalOptions = LayoutOptions.Center,
                MinimumHeightRequest = 10,
                VerticalOptions = LayoutOptions.Center,
                TranslationX = 2,
                TranslationY = 1
            };
            statusIcon.SetBinding(Image.SourceProperty, new Binding("Corsa.CodiceStatoAvvenimento", converter: FromResources<IValueConverter>("CorsaStatoIconColorConverter")));

            var timeLabel = new Label
            {
                FontSize = 12,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.White,
                TranslationX = 5
            };
            timeLabel.SetBinding(Label.TextProperty, "Corsa.Orario");

            var statusLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };
            AbsoluteLayout.SetLayoutFlags(statusLayout, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(statusLayout, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            statusLayout.Children.Add(statusIcon);
            statusLayout.Children.Add(timeLabel);

            var statusContainer = new AbsoluteLayout
            {
                Padding = new Thickness(0, 0, 5, 0)
            };
            statusContainer.Children.Add(statusLayout);

            var extraDescriptionLabel = new Label
            {
                FontFamily = FromResources<string>("OswaldRegular"),
                TextColor = Color.White,
                FontSize = 12,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start
            };
            extraDescriptionLabel.SetBinding(Label.TextProperty, "DescrizioneAggiuntiva");

            var runnersGrid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 2
            };
            for (int column = 0; column < 8; column++)
            {
                runnersGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            }
            runnersGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            runnersGrid.Children.Add(CreateRunnerBadge("InfoView1Cavallo", "IsVisibleInfoView1"), 0, 0);
            runnersGrid.Children.Add(CreateOddsLabel("InfoView1Quota", "IsVisibleInfoView1"), 1, 0);
            runnersGrid.Children.Add(CreateDividerLabel("IsVisibleInfoView2"), 2, 0);
            runnersGrid.Children.Add(CreateRunnerBadge("InfoView2Cavallo", "IsVisibleInfoView2"), 3, 0);
            runnersGrid.Children.Add(CreateOddsLabel("InfoView2Quota", "IsVisibleInfoView2"), 4, 0);
            runnersGrid.Children.Add(CreateDividerLabel("IsVisibleInfoView3"), 5, 0);
            runnersGrid.Children.Add(CreateRunnerBadge("InfoView3Cavallo", "IsVisibleInfoView3"), 6, 0);
            runnersGrid.Children.Add(CreateOddsLabel("InfoView3Quota", "IsVisibleInfoView3"), 7, 0);

            var arrowImage = new Image
            {
                Margin = new Thickness(0, 4, 0, 4),
                Source = "arrow_right",
                HeightRequest = 10,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };

            var raceKindLabel = new Label
            {
                FontFamily = FromResources<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                FontSize = 11,
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            raceKindLabel.SetBinding(Label.TextProperty, "Corsa.TipoCorsa");
            raceKindLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowingTipoCorsa");

            var separator = new BoxView
            {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.5,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 10, 0, 0)
            };
            separator.SetBinding(VisualElement.IsVisibleProperty, "Separator");

            var mainGrid = new Grid
            {
                BackgroundColor = FromResources<Color>("BodyBackgroundColor"),
                Padding = new Thickness(5, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 1
            };
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(11) });

            mainGrid.Children.Add(titleLayout, 0, 0);
            mainGrid.Children.Add(raceTypeIcon, 1, 0);
            mainGrid.Children.Add(trioLayout, 1, 1);
            mainGrid.Children.Add(meetingLayout, 2, 0);
            mainGrid.Children.Add(distanceLabel, 3, 0);
            mainGrid.Children.Add(statusContainer, 0, 1);
            mainGrid.Children.Add(extraDescriptionLabel, 2, 1);
            mainGrid.Children.Add(runnersGrid, 3, 1);
            mainGrid.Children.Add(arrowImage, 4, 5, 0, 2);
            mainGrid.Children.Add(raceKindLabel, 0, 5, 2, 3);
            mainGrid.Children.Add(separator, 0, 5, 3, 4);

            var rootLayout = new StackLayout
            {
                Padding = new Thickness(6),
                Orientation = StackOrientation.Vertical,
                BackgroundColor = FromResources<Color>("BodyBackgroundColor")
            };
            rootLayout.Children.Add(mainGrid);

            View = rootLayout;
        }

        private static SfBorder CreateRunnerBadge(string numberPath, string visibilityPath)
        {
            var numberLabel = new Label
            {
                FontFamily = FromResources<string>("RobotoCondensedBold"),
                TextColor = Color.Black,
                FontSize = 10,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            numberLabel.SetBinding(Label.TextProperty, numberPath);

            var badge = new SfBorder
            {
                CornerRadius = new Thickness(20),
                BackgroundColor = Color.White,
                WidthRequest = 16,
                HeightRequest = 16,
                BorderColor = Color.FromHex("#83A4C6"),
                Content = numberLabel
            };
            // Only the border takes the visibility binding; the number label is hidden along with
            // it as its content.
            badge.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            return badge;
        }

        private static Label CreateOddsLabel(string oddsPath, string visibilityPath)
        {
            var oddsLabel = new Label
            {
                FontFamily = FromResources<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                FontSize = 11,
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            oddsLabel.SetBinding(Label.TextProperty, oddsPath);
            oddsLabel.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            return oddsLabel;
        }

        /// <summary>
        /// The bar's text is fixed; only its visibility is bound.
        /// </summary>
        private static Label CreateDividerLabel(string visibilityPath)
        {
            var dividerLabel = new Label
            {
                Text = "|",
                FontFamily = FromResources<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                FontSize = 9,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            dividerLabel.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            return dividerLabel;
        }

        /// <summary>
        /// The cast is direct, so a missing key or a value of another type throws instead of giving
        /// a default.
        /// </summary>
        private static T FromResources<T>(string key)
        {
            return (T)Application.Current.Resources[key];
        }
    }
}
