/*
 * Builds the visual tree of a list cell for one horse in a race. The cell shows the number with
 * stall or shoes, silks with a stable badge, the name with optional sex, coat and age, the jockey
 * and weight, rating and blinkers, extra info, a place-odds badge, a stats button and two odds
 * cells. The data comes through bindings to the cell's binding context. Static helpers read
 * app-wide resources and set grid positions.
 */
using App.Models;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Newtonsoft.Json;
using Xamarin.Forms;
using Syncfusion.XForms.Buttons;
using Xamarin.Essentials;

namespace App.Views.Evento.TipoIppica
{
    public partial class TemplateItemSC_AO : ViewCell
    {
        /// <summary>
        /// These are the two odds cells. Each gets the whole runner as Model, while its
        /// BindingContext is narrowed to Evento1 or Evento2.
        /// </summary>
        private EventoItemLabel itemEvento1;
        private EventoItemLabel itemEvento2;

        private void InitializeComponent()
        {
            var root = new StackLayout
            {
                Padding = new Thickness(6),
                Orientation = StackOrientation.Vertical,
                BackgroundColor = Resource<Color>("BodyBackgroundColor")
            };

            var grid = new Grid
            {
                BackgroundColor = Resource<Color>("BodyBackgroundColor"),
                Padding = new Thickness(10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 10
            };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(24) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(38) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(17) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(12) });

            // Horse number, with stall (flat racing) or shoes (trotting) below
            var numeroGrid = new Grid { RowSpacing = 0 };
            numeroGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(24) });
            numeroGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(24.5) });
            numeroGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            numeroGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(24.5) });
            Place(numeroGrid, 0, 0, rowSpan: 2);

            var numeroLabel = new Label
            {
                FontFamily = Resource<string>("RobotoCondensedBold"),
                TextColor = Resource<Color>("EvidenceColor"),
                FontSize = 16,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            numeroLabel.SetBinding(Label.TextProperty, "NumeroCavallo");
            Place(numeroLabel, 0, 0);
            numeroGrid.Children.Add(numeroLabel);

            var numeroSeparator = new BoxView
            {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.1,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Place(numeroSeparator, 1, 0);
            numeroGrid.Children.Add(numeroSeparator);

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
            Place(gabbiaLabel, 2, 0);
            numeroGrid.Children.Add(gabbiaLabel);

            var ferriImage = new Image
            {
                HeightRequest = 20,
                MinimumHeightRequest = 20
            };
            ferriImage.SetBinding(Image.SourceProperty, "ImageFerri");
            ferriImage.SetBinding(VisualElement.IsVisibleProperty, "IsTipoGaraTrotto");
            Place(ferriImage, 2, 0);
            numeroGrid.Children.Add(ferriImage);

            grid.Children.Add(numeroGrid);

            // Jockey silks with the stable badge
            var giubbaLayout = new AbsoluteLayout { VerticalOptions = LayoutOptions.Center };
            Place(giubbaLayout, 0, 1, rowSpan: 2);

            var giubbaImage = new CachedImage
            {
                HeightRequest = 50,
                WidthRequest = 38,
                DownsampleToViewSize = true,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center
            };
            giubbaImage.SetBinding(CachedImage.SourceProperty, "UrlGiubbaImageSource");
            giubbaLayout.Children.Add(giubbaImage);

            var scuderiaImage = new Image();
            scuderiaImage.SetBinding(Image.SourceProperty, "ImageRapportoScuderia");
            AbsoluteLayout.SetLayoutFlags(scuderiaImage, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(scuderiaImage, new Rectangle(-0.3, 0.2, 16, 16));
            giubbaLayout.Children.Add(scuderiaImage);

            grid.Children.Add(giubbaLayout);

            // Horse name, sex, coat and age
            var nomeLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            Place(nomeLayout, 0, 2);

            var nomeButton = new SfButton
            {
                Margin = new Thickness(0, 0, 0, 0),
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            nomeButton.SetBinding(SfButton.CommandProperty, "ItemInfoTappedCommand");
            nomeButton.SetBinding(SfButton.CommandParameterProperty, ".");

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
            nomeButton.Content = nomeLabel;
            nomeLayout.Children.Add(nomeButton);

            nomeLayout.Children.Add(CreateSeparatorLabel("IsSessoVisible"));
            nomeLayout.Children.Add(CreateDetailLabel("Sesso", "IsSessoVisible"));
            nomeLayout.Children.Add(CreateSeparatorLabel("IsMantelloVisible"));
            nomeLayout.Children.Add(CreateDetailLabel("Mantello", "IsMantelloVisible"));
            nomeLayout.Children.Add(CreateSeparatorLabel("IsEtaVisible"));
            nomeLayout.Children.Add(CreateDetailLabel("Eta", "IsEtaVisible"));

            grid.Children.Add(nomeLayout);

            // Jockey, weight/distance, rating and blinkers
            var dettagliLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };
            Place(dettagliLayout, 1, 2);

            var fantinoLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                Spacing = 1,
                TranslationY = -4
            };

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
            fantinoLayout.Children.Add(fantinoLabel);

            var pesoLabel = new Label
            {
                FontFamily = Resource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                FontSize = 12,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Start
            };
            pesoLabel.SetBinding(Label.TextProperty, "PesoDistanza");
            fantinoLayout.Children.Add(pesoLabel);

            dettagliLayout.Children.Add(fantinoLayout);

            var ratingLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                Spacing = 1,
                TranslationY = -6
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

            var paraocchiImage = new SvgCachedImage
            {
                Source = ImageSource.FromFile("paraocchi.svg"),
                HeightRequest = 16,
                DownsampleToViewSize = true,
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(10, 0),
                HorizontalOptions = LayoutOptions.Center
            };
            paraocchiImage.SetBinding(VisualElement.IsVisibleProperty, "IsParaocchiGaloppo");
            ratingLayout.Children.Add(paraocchiImage);

            dettagliLayout.Children.Add(ratingLayout);

            grid.Children.Add(dettagliLayout);

            // Additional information
            var info1Label = CreateInfoLabel("InfoAggiuntiva1");
            Place(info1Label, 0, 3);
            grid.Children.Add(info1Label);

            var info2Label = CreateInfoLabel("InfoAggiuntiva2");
            Place(info2Label, 1, 3);
            grid.Children.Add(info2Label);

            // Place odds badge
            var quotaFrame = new Frame
            {
                Padding = new Thickness(5, 0, 5, 0),
                HeightRequest = 20,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.White,
                Margin = new Thickness(0, 0, 0, 0),
                CornerRadius = Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android ? 3 : 0,
                HasShadow = false
            };
            Place(quotaFrame, 1, 3);

            var quotaLabel = new Label
            {
                LineBreakMode = LineBreakMode.TailTruncation,
                Padding = new Thickness(0, 0, 0, 0),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 14,
                FontFamily = Resource<string>("OswaldRegular")
            };
            quotaLabel.SetBinding(BindableObject.BindingContextProperty, ".");
            quotaLabel.SetBinding(Label.TextProperty, "Evento1.QuotaVincenteComplementareFormatted");
            quotaLabel.SetBinding(Label.TextColorProperty, new Binding("Evento1.MainVincenteComplementare", converter: Resource<IValueConverter>("VincenteComplementareColorConverter")));
            quotaFrame.Content = quotaLabel;

            grid.Children.Add(quotaFrame);

            // Statistics button
            var statButton = new SfButton
            {
                Margin = new Thickness(0, 4, 0, 4),
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            statButton.SetBinding(SfButton.CommandProperty, "ItemTappedCommand");
            statButton.SetBinding(SfButton.CommandParameterProperty, ".");
            statButton.Content = new Image
            {
                Source = "icon_stat",
                HeightRequest = 18,
                WidthRequest = 17,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End
            };
            Place(statButton, 0, 4, rowSpan: 2);
            grid.Children.Add(statButton);

            // Odds cells
            var eventiGrid = new Grid
            {
                RowSpacing = 0,
                Margin = new Thickness(0, 3, 0, 3)
            };
            eventiGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            eventiGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            eventiGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
            Place(eventiGrid, 2, 0, columnSpan: 5);

            itemEvento1 = new EventoItemLabel();
            Place(itemEvento1, 0, 0);
            itemEvento1.SetBinding(EventoItemLabel.ModelProperty, ".");
            itemEvento1.SetBinding(BindableObject.BindingContextProperty, "Evento1");
            eventiGrid.Children.Add(itemEvento1);

            itemEvento2 = new EventoItemLabel();
            Place(itemEvento2, 0, 1);
            itemEvento2.SetBinding(EventoItemLabel.ModelProperty, ".");
            itemEvento2.SetBinding(BindableObject.BindingContextProperty, "Evento2");
            eventiGrid.Children.Add(itemEvento2);

            grid.Children.Add(eventiGrid);

            var bottomSeparator = new BoxView
            {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.5,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 10, 0, 0)
            };
            Place(bottomSeparator, 3, 0, columnSpan: 5);
            grid.Children.Add(bottomSeparator);

            root.Children.Add(grid);
            View = root;
        }

        private static T Resource<T>(string key)
        {
            // The resource is cast directly, so a missing key or a value of another type throws
            // instead of falling back to a default.
            return (T)Application.Current.Resources[key];
        }

        private static void Place(View view, int row, int column, int rowSpan = 1, int columnSpan = 1)
        {
            // Arguments are row then column. Spans default to 1, so each call also resets any span
            // set earlier.
            Grid.SetRow(view, row);
            Grid.SetColumn(view, column);
            Grid.SetRowSpan(view, rowSpan);
            Grid.SetColumnSpan(view, columnSpan);
        }

        private static Label CreateSeparatorLabel(string visibilityPath)
        {
            var label = new Label
            {
                Text = "|",
                FontFamily = Resource<string>("RobotoCondensedRegular"),
                TextColor = Color.White,
                FontSize = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            // A separator and its detail label share one visibility path, so when IsSessoVisible
            // is false, both the "|" and the sex disappear together.
            label.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            return label;
        }

        private static Label CreateDetailLabel(string textPath, string visibilityPath)
        {
            var label = new Label
            {
                FontFamily = Resource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            label.SetBinding(Label.TextProperty, textPath);
            label.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            return label;
        }

        private static Label CreateInfoLabel(string textPath)
        {
            var label = new Label
            {
                FontFamily = Resource<string>("OswaldRegular"),
                TextColor = Resource<Color>("LightYellowColor"),
                FontSize = 11,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End
            };
            label.SetBinding(Label.TextProperty, textPath);
            return label;
        }
    }
}
