/*
 * Builds in code the cell view for one runner: number, stall or shoes, silks, name details,
 * jockey, rating, extra info, a stats button and four event headers, all bound by path to the
 * cell's BindingContext. InitializeComponent assembles the tree and sets View, and the static
 * helpers make the repeated labels and headers from app-wide resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.XForms.Buttons;

namespace App.Views.Evento.TipoIppica
{
    public partial class TemplateItemG4 : ViewCell
    {
        private EventoHeader itemEvento1, itemEvento2, itemEvento3, itemEvento4;

        private static T Resource<T>(string key)
        {
            // A missing key, or a value of another type, makes this throw.
            return (T)Application.Current.Resources[key];
        }

        private static Label CreateSeparatorLabel(string visibilityPath)
        {
            var separator = new Label
            {
                Text = "|",
                FontFamily = Resource<string>("RobotoCondensedRegular"),
                TextColor = Color.White,
                FontSize = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            // Uses the same visibility flag as its detail label, so a hidden field leaves no stray
            // bar.
            separator.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            return separator;
        }

        private static Label CreateDetailLabel(string textPath, string visibilityPath)
        {
            var detail = new Label
            {
                FontFamily = Resource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            detail.SetBinding(Label.TextProperty, textPath);
            detail.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            return detail;
        }

        private static EventoHeader CreateEventoHeader(string eventoPath)
        {
            var header = new EventoHeader();
            header.SetBinding(EventoHeader.ModelProperty, ".");
            // This binding resolves against the cell's context, so the Model binding to "."
            // receives that event object.
            header.SetBinding(BindableObject.BindingContextProperty, eventoPath);
            return header;
        }

        private void InitializeComponent()
        {
            var content = new StackLayout
            {
                Padding = new Thickness(6),
                Orientation = StackOrientation.Vertical,
                BackgroundColor = Resource<Color>("BodyBackgroundColor")
            };

            var mainGrid = new Grid
            {
                BackgroundColor = Resource<Color>("BodyBackgroundColor"),
                Padding = new Thickness(10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 10
            };
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 24 });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 38 });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 17 });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = 25 });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = 30 });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = 30 });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = 12 });

            // Horse number, stall or shoes
            var numberGrid = new Grid { RowSpacing = 0 };
            numberGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 24 });
            numberGrid.RowDefinitions.Add(new RowDefinition { Height = 24.5 });
            numberGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            numberGrid.RowDefinitions.Add(new RowDefinition { Height = 24.5 });

            var numberLabel = new Label
            {
                FontFamily = Resource<string>("RobotoCondensedBold"),
                TextColor = Resource<Color>("EvidenceColor"),
                FontSize = 16,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            numberLabel.SetBinding(Label.TextProperty, "NumeroCavallo");
            numberGrid.Children.Add(numberLabel, 0, 0);

            var numberSeparator = new BoxView
            {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.1,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            numberGrid.Children.Add(numberSeparator, 0, 1);

            var stallLabel = new Label
            {
                FontFamily = Resource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                FontSize = 14,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start
            };
            stallLabel.SetBinding(VisualElement.IsVisibleProperty, "IsTipoGaraGaloppo");
            stallLabel.SetBinding(Label.TextProperty, "Gabbia");
            numberGrid.Children.Add(stallLabel, 0, 2);

            var shoesImage = new Image
            {
                HeightRequest = 20,
                MinimumHeightRequest = 20
            };
            shoesImage.SetBinding(Image.SourceProperty, "ImageFerri");
            shoesImage.SetBinding(VisualElement.IsVisibleProperty, "IsTipoGaraTrotto");
            numberGrid.Children.Add(shoesImage, 0, 2);

            mainGrid.Children.Add(numberGrid, 0, 0);
            Grid.SetRowSpan(numberGrid, 2);

            // Silks
            var silksLayout = new AbsoluteLayout { VerticalOptions = LayoutOptions.Center };

            var silksImage = new FFImageLoading.Forms.CachedImage
            {
                HeightRequest = 50,
                WidthRequest = 38,
                DownsampleToViewSize = true,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center
            };
            silksImage.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, "UrlGiubbaImageSource");
            silksLayout.Children.Add(silksImage);

            var stableImage = new Image();
            stableImage.SetBinding(Image.SourceProperty, "ImageRapportoScuderia");
            AbsoluteLayout.SetLayoutFlags(stableImage, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(stableImage, new Rectangle(-0.3, 0.2, 16, 16));
            silksLayout.Children.Add(stableImage);

            mainGrid.Children.Add(silksLayout, 1, 0);
            Grid.SetRowSpan(silksLayout, 2);

            // Name, sex, coat and age
            var nameLayout = new StackLayout { Orientation = StackOrientation.Horizontal };

            var nameButton = new SfButton { Margin = new Thickness(0, 0, 0, 0) };
            nameButton.SetBinding(SfButton.CommandProperty, "ItemInfoTappedCommand");
            nameButton.SetBinding(SfButton.CommandParameterProperty, ".");
            nameButton.SetValue(SfButton.BackgroundColorProperty, Color.Transparent);
            nameButton.SetValue(SfButton.PressedBackgroundColorProperty, Color.Transparent);

            var nameLabel = new Label
            {
                FontFamily = Resource<string>("RobotoCondensedRegular"),
                FontSize = 15,
                TextDecorations = TextDecorations.Underline,
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            nameLabel.SetBinding(Label.TextProperty, "NomeCavalloExtended");
            nameLabel.SetBinding(Label.TextColorProperty, new Binding("NumeroArrivo", converter: Resource<IValueConverter>("NomeCavalloColorConverter")));
            nameButton.Content = nameLabel;
            nameLayout.Children.Add(nameButton);

            nameLayout.Children.Add(CreateSeparatorLabel("IsSessoVisible"));
            nameLayout.Children.Add(CreateDetailLabel("Sesso", "IsSessoVisible"));
            nameLayout.Children.Add(CreateSeparatorLabel("IsMantelloVisible"));
            nameLayout.Children.Add(CreateDetailLabel("Mantello", "IsMantelloVisible"));
            nameLayout.Children.Add(CreateSeparatorLabel("IsEtaVisible"));
            nameLayout.Children.Add(CreateDetailLabel("Eta", "IsEtaVisible"));

            mainGrid.Children.Add(nameLayout, 2, 0);

            // Jockey, weight, rating and blinkers
            var detailsLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };

            var jockeyLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                Spacing = 1
            };

            var jockeyLabel = new Label
            {
                FontFamily = Resource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                FontSize = 12,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Start
            };
            jockeyLabel.SetBinding(Label.TextProperty, "FantinoDriver");
            jockeyLayout.Children.Add(jockeyLabel);

            var weightLabel = new Label
            {
                FontFamily = Resource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                FontSize = 12,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Start
            };
            weightLabel.SetBinding(Label.TextProperty, "PesoDistanza");
            jockeyLayout.Children.Add(weightLabel);

            detailsLayout.Children.Add(jockeyLayout);

            var ratingLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                Spacing = 1
            };
            ratingLayout.SetBinding(VisualElement.IsVisibleProperty, "IsRatingParaocchi");

            var ratingLabel = new Label
            {
                FontFamily = Resource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                FontSize = 12,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Start
            };
            ratingLabel.SetBinding(VisualElement.IsVisibleProperty, "IsTipoGaraGaloppo");
            ratingLabel.SetBinding(Label.TextProperty, "RatingCavallo");
            ratingLayout.Children.Add(ratingLabel);

            var blinkersImage = new FFImageLoading.Svg.Forms.SvgCachedImage
            {
                HeightRequest = 16,
                DownsampleToViewSize = true,
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(10, 0),
                HorizontalOptions = LayoutOptions.Center
            };
            blinkersImage.SetBinding(VisualElement.IsVisibleProperty, "IsParaocchiGaloppo");
            blinkersImage.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("paraocchi.svg"));
            ratingLayout.Children.Add(blinkersImage);

            detailsLayout.Children.Add(ratingLayout);

            mainGrid.Children.Add(detailsLayout, 2, 1);

            // Additional info
            var info1Label = new Label
            {
                FontFamily = Resource<string>("OswaldRegular"),
                TextColor = Resource<Color>("EvidenceColor"),
                FontSize = 11,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End
            };
            info1Label.SetBinding(Label.TextProperty, "InfoAggiuntiva1");
            mainGrid.Children.Add(info1Label, 3, 0);

            var info2Label = new Label
            {
                FontFamily = Resource<string>("OswaldRegular"),
                TextColor = Color.FromRgb(255, 235, 186),
                FontSize = 11,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End
            };
            info2Label.SetBinding(Label.TextProperty, "InfoAggiuntiva2");
            mainGrid.Children.Add(info2Label, 3, 1);

            // Statistics
            var statsButton = new SfButton { Margin = new Thickness(0, 4, 0, 4) };
            statsButton.SetBinding(SfButton.CommandProperty, "ItemTappedCommand");
            statsButton.SetBinding(SfButton.CommandParameterProperty, ".");
            statsButton.SetValue(SfButton.BackgroundColorProperty, Color.Transparent);
            statsButton.SetValue(SfButton.PressedBackgroundColorProperty, Color.Transparent);
            statsButton.Content = new Image
            {
                Source = ImageSource.FromFile("icon_stat"),
                HeightRequest = 18,
                WidthRequest = 17,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End
            };
            mainGrid.Children.Add(statsButton, 4, 0);
            Grid.SetRowSpan(statsButton, 2);

            // Event headers
            var eventsGrid = new Grid
            {
                RowSpacing = 0,
                Margin = new Thickness(0, 3, 0, 3)
            };
            eventsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            eventsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            eventsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            eventsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            eventsGrid.RowDefinitions.Add(new RowDefinition { Height = 30 });

            itemEvento1 = CreateEventoHeader("Evento1");
            eventsGrid.Children.Add(itemEvento1, 0, 0);
            itemEvento2 = CreateEventoHeader("Evento2");
            eventsGrid.Children.Add(itemEvento2, 1, 0);
            itemEvento3 = CreateEventoHeader("Evento3");
            eventsGrid.Children.Add(itemEvento3, 2, 0);
            itemEvento4 = CreateEventoHeader("Evento4");
            eventsGrid.Children.Add(itemEvento4, 3, 0);

            mainGrid.Children.Add(eventsGrid, 0, 2);
            Grid.SetColumnSpan(eventsGrid, 5);

            var bottomSeparator = new BoxView
            {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.5,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 10, 0, 0)
            };
            mainGrid.Children.Add(bottomSeparator, 0, 3);
            Grid.SetColumnSpan(bottomSeparator, 5);

            content.Children.Add(mainGrid);
            View = content;
        }
    }
}
