/*
 * Builds in code a list cell for one horse's entry: number with stall or shoes, silks, the name as
 * a tappable button followed by details, jockey and rating, extra info, a statistics button and a
 * row of five odds headers. The view tree is created once, on the first non-null binding context.
 * Most elements take their data from bindings on that context.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    public partial class TemplateItemG5 : ViewCell
    {
        

        private EventoHeader itemEvento1, itemEvento2, itemEvento3, itemEvento4, itemEvento5;

        bool firstTime = true;
        protected override void OnBindingContextChanged()
        {
            // Later binding-context changes reuse the built tree and only refresh the bindings, so
            // the cell is not rebuilt each time it is recycled.
            if (firstTime && this.BindingContext != null)
            {
                InitializeComponent();
                firstTime = false;
            }
            base.OnBindingContextChanged();
        }

        private static T Resource<T>(string key)
        {
            // The cast fails if the resource value is not of type T.
            return (T)Application.Current.Resources[key];
        }

        private static Label CreateWhiteLabel(string fontKey, double fontSize, string visiblePath)
        {
            var label = new Label
            {
                FontFamily = Resource<string>(fontKey),
                TextColor = Color.White,
                FontSize = fontSize,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            label.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            return label;
        }

        /// <summary>
        /// Callers pass the same visibility path as the detail that follows, so a hidden detail
        /// also hides its "|".
        /// </summary>
        private static Label CreateSeparatorLabel(string visiblePath)
        {
            var label = CreateWhiteLabel("RobotoCondensedRegular", 15, visiblePath);
            label.Text = "|";
            return label;
        }

        private static Label CreateDetailLabel(string textPath, string visiblePath)
        {
            var label = CreateWhiteLabel("RobotoCondensedLight", 12, visiblePath);
            label.SetBinding(Label.TextProperty, textPath);
            label.LineBreakMode = LineBreakMode.TailTruncation;
            return label;
        }

        private static EventoHeader CreateEventoHeader(int column, string path)
        {
            var header = new EventoHeader();
            Grid.SetRow(header, 0);
            Grid.SetColumn(header, column);
            header.SetBinding(EventoHeader.ModelProperty, ".");
            // Each header gets the row item's matching EventoN property as its context.
            header.SetBinding(BindableObject.BindingContextProperty, path);
            return header;
        }

        /// <summary>
        /// The main grid has five columns and four rows, and the odds grid spans all five columns
        /// in the third row.
        /// </summary>
        private void InitializeComponent()
        {
            // Horse number, stall and shoes
            var numeroLabel = new Label
            {
                FontFamily = Resource<string>("RobotoCondensedBold"),
                TextColor = Resource<Color>("EvidenceColor"),
                FontSize = 16,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            numeroLabel.SetBinding(Label.TextProperty, "NumeroCavallo");
            Grid.SetRow(numeroLabel, 0);
            Grid.SetColumn(numeroLabel, 0);

            var numeroSeparator = new BoxView
            {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.1,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(numeroSeparator, 1);
            Grid.SetColumn(numeroSeparator, 0);

            var gabbiaLabel = new Label
            {
                FontFamily = Resource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                FontSize = 14,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start
            };
            gabbiaLabel.SetBinding(VisualElement.IsVisibleProperty, "IsTipoGaraGaloppo");
            gabbiaLabel.SetBinding(Label.TextProperty, "Gabbia");
            Grid.SetRow(gabbiaLabel, 2);
            Grid.SetColumn(gabbiaLabel, 0);

            var ferriImage = new Image
            {
                HeightRequest = 20,
                MinimumHeightRequest = 20
            };
            ferriImage.SetBinding(Image.SourceProperty, "ImageFerri");
            ferriImage.SetBinding(VisualElement.IsVisibleProperty, "IsTipoGaraTrotto");
            Grid.SetRow(ferriImage, 2);
            Grid.SetColumn(ferriImage, 0);

            var numeroGrid = new Grid
            {
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(24) }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(24.5) },
                    new RowDefinition { Height = new GridLength(1) },
                    new RowDefinition { Height = new GridLength(24.5) }
                }
            };
            Grid.SetRow(numeroGrid, 0);
            Grid.SetRowSpan(numeroGrid, 2);
            Grid.SetColumn(numeroGrid, 0);
            numeroGrid.Children.Add(numeroLabel);
            numeroGrid.Children.Add(numeroSeparator);
            numeroGrid.Children.Add(gabbiaLabel);
            numeroGrid.Children.Add(ferriImage);

            // Silks
            var giubbaImage = new FFImageLoading.Forms.CachedImage
            {
                HeightRequest = 50,
                WidthRequest = 38,
                DownsampleToViewSize = true,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center
            };
            giubbaImage.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, "UrlGiubbaImageSource");

            var scuderiaImage = new Image();
            scuderiaImage.SetBinding(Image.SourceProperty, "ImageRapportoScuderia");
            AbsoluteLayout.SetLayoutFlags(scuderiaImage, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(scuderiaImage, new Rectangle(-0.3, 0.2, 16, 16));

            var giubbaLayout = new AbsoluteLayout
            {
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(giubbaLayout, 0);
            Grid.SetRowSpan(giubbaLayout, 2);
            Grid.SetColumn(giubbaLayout, 1);
            giubbaLayout.Children.Add(giubbaImage);
            giubbaLayout.Children.Add(scuderiaImage);

            // Horse name and details
            var nomeLabel = new Label
            {
                FontFamily = Resource<string>("RobotoCondensedRegular"),
                FontSize = 15,
                TextDecorations = TextDecorations.Underline,
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            nomeLabel.SetBinding(Label.TextProperty, "NomeCavalloExtended");
            nomeLabel.SetBinding(Label.TextColorProperty, new Binding("NumeroArrivo", converter: Resource<IValueConverter>("NomeCavalloColorConverter")));

            var nomeButton = new Syncfusion.XForms.Buttons.SfButton
            {
                Margin = new Thickness(0, 0, 0, 0),
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent,
                Content = nomeLabel
            };
            nomeButton.SetBinding(Syncfusion.XForms.Buttons.SfButton.CommandProperty, "ItemInfoTappedCommand");
            nomeButton.SetBinding(Syncfusion.XForms.Buttons.SfButton.CommandParameterProperty, ".");

            var nomeLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetRow(nomeLayout, 0);
            Grid.SetColumn(nomeLayout, 2);
            nomeLayout.Children.Add(nomeButton);
            nomeLayout.Children.Add(CreateSeparatorLabel("IsSessoVisible"));
            nomeLayout.Children.Add(CreateDetailLabel("Sesso", "IsSessoVisible"));
            nomeLayout.Children.Add(CreateSeparatorLabel("IsMantelloVisible"));
            nomeLayout.Children.Add(CreateDetailLabel("Mantello", "IsMantelloVisible"));
            nomeLayout.Children.Add(CreateSeparatorLabel("IsEtaVisible"));
            nomeLayout.Children.Add(CreateDetailLabel("Eta", "IsEtaVisible"));

            // Jockey, weight, rating and blinkers
            var fantinoLabel = new Label
            {
                FontFamily = Resource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                FontSize = 12,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Start
            };
            fantinoLabel.SetBinding(Label.TextProperty, "FantinoDriver");

            var pesoLabel = new Label
            {
                FontFamily = Resource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                FontSize = 12,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Start
            };
            pesoLabel.SetBinding(Label.TextProperty, "PesoDistanza");

            var fantinoLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                Spacing = 1
            };
            fantinoLayout.Children.Add(fantinoLabel);
            fantinoLayout.Children.Add(pesoLabel);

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

            var paraocchiImage = new FFImageLoading.Svg.Forms.SvgCachedImage
            {
                Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("paraocchi.svg"),
                HeightRequest = 16,
                DownsampleToViewSize = true,
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(10, 0),
                HorizontalOptions = LayoutOptions.Center
            };
            paraocchiImage.SetBinding(VisualElement.IsVisibleProperty, "IsParaocchiGaloppo");

            var ratingLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                Spacing = 1
            };
            ratingLayout.SetBinding(VisualElement.IsVisibleProperty, "IsRatingParaocchi");
            ratingLayout.Children.Add(ratingLabel);
            ratingLayout.Children.Add(paraocchiImage);

            var dettagliLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };
            Grid.SetRow(dettagliLayout, 1);
            Grid.SetColumn(dettagliLayout, 2);
            dettagliLayout.Children.Add(fantinoLayout);
            dettagliLayout.Children.Add(ratingLayout);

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
            Grid.SetRow(info1Label, 0);
            Grid.SetColumn(info1Label, 3);

            var info2Label = new Label
            {
                FontFamily = Resource<string>("OswaldRegular"),
                TextColor = new Color(1, 0.9215686321258545, 0.729411780834198, 1),
                FontSize = 11,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End
            };
            info2Label.SetBinding(Label.TextProperty, "InfoAggiuntiva2");
            Grid.SetRow(info2Label, 1);
            Grid.SetColumn(info2Label, 3);

            // Statistics button
            var statButton = new Syncfusion.XForms.Buttons.SfButton
            {
                Margin = new Thickness(0, 4, 0, 4),
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent,
                Content = new Image
                {
                    Source = "icon_stat",
                    HeightRequest = 18,
                    WidthRequest = 17,
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.End
                }
            };
            statButton.SetBinding(Syncfusion.XForms.Buttons.SfButton.CommandProperty, "ItemTappedCommand");
            statButton.SetBinding(Syncfusion.XForms.Buttons.SfButton.CommandParameterProperty, ".");
            Grid.SetRow(statButton, 0);
            Grid.SetRowSpan(statButton, 2);
            Grid.SetColumn(statButton, 4);

            // Odds
            itemEvento1 = CreateEventoHeader(0, "Evento1");
            itemEvento2 = CreateEventoHeader(1, "Evento2");
            itemEvento3 = CreateEventoHeader(2, "Evento3");
            itemEvento4 = CreateEventoHeader(3, "Evento4");
            itemEvento5 = CreateEventoHeader(4, "Evento5");

            var eventiGrid = new Grid
            {
                RowSpacing = 0,
                Margin = new Thickness(0, 3, 0, 3),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(30) }
                }
            };
            Grid.SetRow(eventiGrid, 2);
            Grid.SetColumn(eventiGrid, 0);
            Grid.SetColumnSpan(eventiGrid, 5);
            eventiGrid.Children.Add(itemEvento1);
            eventiGrid.Children.Add(itemEvento2);
            eventiGrid.Children.Add(itemEvento3);
            eventiGrid.Children.Add(itemEvento4);
            eventiGrid.Children.Add(itemEvento5);

            var bottomSeparator = new BoxView
            {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.5,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 10, 0, 0)
            };
            Grid.SetRow(bottomSeparator, 3);
            Grid.SetColumn(bottomSeparator, 0);
            Grid.SetColumnSpan(bottomSeparator, 5);

            var mainGrid = new Grid
            {
                BackgroundColor = Resource<Color>("BodyBackgroundColor"),
                Padding = new Thickness(10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 10,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(24) },
                    new ColumnDefinition { Width = new GridLength(38) },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(17) }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(25) },
                    new RowDefinition { Height = new GridLength(30) },
                    new RowDefinition { Height = new GridLength(30) },
                    new RowDefinition { Height = new GridLength(12) }
                }
            };
            mainGrid.Children.Add(numeroGrid);
            mainGrid.Children.Add(giubbaLayout);
            mainGrid.Children.Add(nomeLayout);
            mainGrid.Children.Add(dettagliLayout);
            mainGrid.Children.Add(info1Label);
            mainGrid.Children.Add(info2Label);
            mainGrid.Children.Add(statButton);
            mainGrid.Children.Add(eventiGrid);
            mainGrid.Children.Add(bottomSeparator);

            var rootLayout = new StackLayout
            {
                Padding = new Thickness(6),
                Orientation = StackOrientation.Vertical,
                BackgroundColor = Resource<Color>("BodyBackgroundColor")
            };
            rootLayout.Children.Add(mainGrid);

            View = rootLayout;
        }
    }
    
}
