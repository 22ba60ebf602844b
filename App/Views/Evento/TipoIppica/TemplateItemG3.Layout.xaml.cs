/*
 * Builds in code a race-runner list row whose labels bind to the cell's context, plus three
 * headers bound to Evento1–Evento3.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica {
    public partial class TemplateItemG3 : ViewCell {
        private EventoHeader itemEvento1, itemEvento2, itemEvento3;

        /// <summary>
        /// Casts a shared app resource to T; a mismatched type throws at the cast.
        /// </summary>
        private static T Resource<T>(string key) {
            return (T)Application.Current.Resources[key];
        }

        private void InitializeComponent() {
            var root = new StackLayout {
                Padding = new Thickness(6),
                Orientation = StackOrientation.Vertical,
                BackgroundColor = Resource<Color>("BodyBackgroundColor")
            };

            var grid = new Grid {
                BackgroundColor = Resource<Color>("BodyBackgroundColor"),
                Padding = new Thickness(10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 10
            };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 24 });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 38 });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 17 });
            grid.RowDefinitions.Add(new RowDefinition { Height = 25 });
            grid.RowDefinitions.Add(new RowDefinition { Height = 30 });
            grid.RowDefinitions.Add(new RowDefinition { Height = 30 });
            grid.RowDefinitions.Add(new RowDefinition { Height = 12 });

            // Runner number, stall and shoeing
            var numberGrid = new Grid { RowSpacing = 0 };
            Grid.SetRow(numberGrid, 0);
            Grid.SetRowSpan(numberGrid, 2);
            Grid.SetColumn(numberGrid, 0);
            numberGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 24 });
            numberGrid.RowDefinitions.Add(new RowDefinition { Height = 24.5 });
            numberGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            numberGrid.RowDefinitions.Add(new RowDefinition { Height = 24.5 });

            var numberLabel = new Label {
                FontFamily = Resource<string>("RobotoCondensedBold"),
                TextColor = Resource<Color>("EvidenceColor"),
                FontSize = 16,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            Grid.SetRow(numberLabel, 0);
            Grid.SetColumn(numberLabel, 0);
            numberLabel.SetBinding(Label.TextProperty, "NumeroCavallo");
            numberGrid.Children.Add(numberLabel);

            var numberSeparator = new BoxView {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.1,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(numberSeparator, 1);
            Grid.SetColumn(numberSeparator, 0);
            numberGrid.Children.Add(numberSeparator);

            var stallLabel = new Label {
                FontFamily = Resource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                FontSize = 14,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start
            };
            Grid.SetRow(stallLabel, 2);
            Grid.SetColumn(stallLabel, 0);
            stallLabel.SetBinding(VisualElement.IsVisibleProperty, "IsTipoGaraGaloppo");
            stallLabel.SetBinding(Label.TextProperty, "Gabbia");
            numberGrid.Children.Add(stallLabel);

            var shoeingImage = new Image {
                HeightRequest = 20,
                MinimumHeightRequest = 20
            };
            Grid.SetRow(shoeingImage, 2);
            Grid.SetColumn(shoeingImage, 0);
            shoeingImage.SetBinding(Image.SourceProperty, "ImageFerri");
            shoeingImage.SetBinding(VisualElement.IsVisibleProperty, "IsTipoGaraTrotto");
            numberGrid.Children.Add(shoeingImage);

            grid.Children.Add(numberGrid);

            // Silks and stable report
            var silksLayout = new AbsoluteLayout { VerticalOptions = LayoutOptions.Center };
            Grid.SetRow(silksLayout, 0);
            Grid.SetRowSpan(silksLayout, 2);
            Grid.SetColumn(silksLayout, 1);

            var silksImage = new CachedImage {
                HeightRequest = 50,
                WidthRequest = 38,
                DownsampleToViewSize = true,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center
            };
            silksImage.SetBinding(CachedImage.SourceProperty, "UrlGiubbaImageSource");
            silksLayout.Children.Add(silksImage);

            var stableImage = new Image();
            stableImage.SetBinding(Image.SourceProperty, "ImageRapportoScuderia");
            AbsoluteLayout.SetLayoutFlags(stableImage, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(stableImage, new Rectangle(-0.3, 0.2, 16, 16));
            silksLayout.Children.Add(stableImage);

            grid.Children.Add(silksLayout);

            // Name, sex, coat and age
            var nameLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetRow(nameLayout, 0);
            Grid.SetColumn(nameLayout, 2);

            var infoButton = new SfButton {
                Margin = new Thickness(0, 0, 0, 0),
                PressedBackgroundColor = Color.Transparent
            };
            infoButton.SetBinding(SfButton.CommandProperty, "ItemInfoTappedCommand");
            infoButton.SetBinding(SfButton.CommandParameterProperty, ".");
            infoButton.SetValue(SfButton.BackgroundColorProperty, Color.Transparent);

            var nameLabel = new Label {
                FontFamily = Resource<string>("RobotoCondensedRegular"),
                FontSize = 15,
                TextDecorations = TextDecorations.Underline,
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            nameLabel.SetBinding(Label.TextProperty, "NomeCavalloExtended");
            nameLabel.SetBinding(Label.TextColorProperty, new Binding("NumeroArrivo", converter: Resource<IValueConverter>("NomeCavalloColorConverter")));
            infoButton.Content = nameLabel;
            nameLayout.Children.Add(infoButton);

            var sexSeparator = new Label {
                Text = "|",
                FontFamily = Resource<string>("RobotoCondensedRegular"),
                TextColor = Color.White,
                FontSize = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            sexSeparator.SetBinding(VisualElement.IsVisibleProperty, "IsSessoVisible");
            nameLayout.Children.Add(sexSeparator);

            var sexLabel = new Label {
                FontFamily = Resource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            sexLabel.SetBinding(Label.TextProperty, "Sesso");
            sexLabel.SetBinding(VisualElement.IsVisibleProperty, "IsSessoVisible");
            nameLayout.Children.Add(sexLabel);

            var coatSeparator = new Label {
                Text = "|",
                FontFamily = Resource<string>("RobotoCondensedRegular"),
                TextColor = Color.White,
                FontSize = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            coatSeparator.SetBinding(VisualElement.IsVisibleProperty, "IsMantelloVisible");
            nameLayout.Children.Add(coatSeparator);

            var coatLabel = new Label {
                FontFamily = Resource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            coatLabel.SetBinding(Label.TextProperty, "Mantello");
            coatLabel.SetBinding(VisualElement.IsVisibleProperty, "IsMantelloVisible");
            nameLayout.Children.Add(coatLabel);

            var ageSeparator = new Label {
                Text = "|",
                FontFamily = Resource<string>("RobotoCondensedRegular"),
                TextColor = Color.White,
                FontSize = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            ageSeparator.SetBinding(VisualElement.IsVisibleProperty, "IsEtaVisible");
            nameLayout.Children.Add(ageSeparator);

            var ageLabel = new Label {
                FontFamily = Resource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            ageLabel.SetBinding(Label.TextProperty, "Eta");
            ageLabel.SetBinding(VisualElement.IsVisibleProperty, "IsEtaVisible");
            nameLayout.Children.Add(ageLabel);

            grid.Children.Add(nameLayout);

            // Rider, weight and distance, rating and blinkers
            var detailsLayout = new StackLayout {
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };
            Grid.SetRow(detailsLayout, 1);
            Grid.SetColumn(detailsLayout, 2);

            var riderLayout = new StackLayout {
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                Spacing = 1
            };

            var riderLabel = new Label {
                FontFamily = Resource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                FontSize = 12,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Start
            };
            riderLabel.SetBinding(Label.TextProperty, "FantinoDriver");
            riderLayout.Children.Add(riderLabel);

            var weightLabel = new Label {
                FontFamily = Resource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                FontSize = 12,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Start
            };
            weightLabel.SetBinding(Label.TextProperty, "PesoDistanza");
            riderLayout.Children.Add(weightLabel);

            detailsLayout.Children.Add(riderLayout);

            var ratingLayout = new StackLayout {
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                Spacing = 1
            };
            ratingLayout.SetBinding(VisualElement.IsVisibleProperty, "IsRatingParaocchi");

            var ratingLabel = new Label {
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

            var blinkersImage = new SvgCachedImage {
                HeightRequest = 16,
                DownsampleToViewSize = true,
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(10, 0),
                HorizontalOptions = LayoutOptions.Center
            };
            blinkersImage.SetBinding(VisualElement.IsVisibleProperty, "IsParaocchiGaloppo");
            blinkersImage.SetValue(CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("paraocchi.svg"));
            ratingLayout.Children.Add(blinkersImage);

            detailsLayout.Children.Add(ratingLayout);

            grid.Children.Add(detailsLayout);

            // Extra information
            var extraInfo1Label = new Label {
                FontFamily = Resource<string>("OswaldRegular"),
                TextColor = Resource<Color>("EvidenceColor"),
                FontSize = 11,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetRow(extraInfo1Label, 0);
            Grid.SetColumn(extraInfo1Label, 3);
            extraInfo1Label.SetBinding(Label.TextProperty, "InfoAggiuntiva1");
            grid.Children.Add(extraInfo1Label);

            var extraInfo2Label = new Label {
                FontFamily = Resource<string>("OswaldRegular"),
                TextColor = Color.FromHex("#FFEBBA"),
                FontSize = 11,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetRow(extraInfo2Label, 1);
            Grid.SetColumn(extraInfo2Label, 3);
            extraInfo2Label.SetBinding(Label.TextProperty, "InfoAggiuntiva2");
            grid.Children.Add(extraInfo2Label);

            // Statistics button
            var statsButton = new SfButton {
                Margin = new Thickness(0, 4, 0, 4),
                PressedBackgroundColor = Color.Transparent
            };
            Grid.SetRow(statsButton, 0);
            Grid.SetRowSpan(statsButton, 2);
            Grid.SetColumn(statsButton, 4);
            statsButton.SetBinding(SfButton.CommandProperty, "ItemTappedCommand");
            statsButton.SetBinding(SfButton.CommandParameterProperty, ".");
            statsButton.SetValue(SfButton.BackgroundColorProperty, Color.Transparent);
            statsButton.Content = new Image {
                Source = "icon_stat",
                HeightRequest = 18,
                WidthRequest = 17,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End
            };
            grid.Children.Add(statsButton);

            // Market headers
            var eventsGrid = new Grid {
                RowSpacing = 0,
                Margin = new Thickness(0, 3, 0, 3)
            };
            Grid.SetRow(eventsGrid, 2);
            Grid.SetColumn(eventsGrid, 0);
            Grid.SetColumnSpan(eventsGrid, 5);
            eventsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            eventsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            eventsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            eventsGrid.RowDefinitions.Add(new RowDefinition { Height = 30 });

            itemEvento1 = new EventoHeader();
            Grid.SetRow(itemEvento1, 0);
            Grid.SetColumn(itemEvento1, 0);
            itemEvento1.SetBinding(EventoHeader.ModelProperty, ".");
            itemEvento1.SetBinding(BindableObject.BindingContextProperty, "Evento1");
            eventsGrid.Children.Add(itemEvento1);

            itemEvento2 = new EventoHeader();
            Grid.SetRow(itemEvento2, 0);
            Grid.SetColumn(itemEvento2, 1);
            itemEvento2.SetBinding(EventoHeader.ModelProperty, ".");
            itemEvento2.SetBinding(BindableObject.BindingContextProperty, "Evento2");
            eventsGrid.Children.Add(itemEvento2);

            itemEvento3 = new EventoHeader();
            Grid.SetRow(itemEvento3, 0);
            Grid.SetColumn(itemEvento3, 2);
            itemEvento3.SetBinding(EventoHeader.ModelProperty, ".");
            itemEvento3.SetBinding(BindableObject.BindingContextProperty, "Evento3");
            eventsGrid.Children.Add(itemEvento3);

            grid.Children.Add(eventsGrid);

            var bottomSeparator = new BoxView {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.5,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 10, 0, 0)
            };
            Grid.SetRow(bottomSeparator, 3);
            Grid.SetColumn(bottomSeparator, 0);
            Grid.SetColumnSpan(bottomSeparator, 5);
            grid.Children.Add(bottomSeparator);

            root.Children.Add(grid);
            View = root;
        }
    }
}
