/*
 * Builds a horse-entry list cell in code, binding labels, images, two buttons and two event
 * headers (Evento1, Evento2) to the cell's BindingContext.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Microsoft.AspNetCore.SignalR.Client;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    public partial class TemplateItemG2 : ViewCell
    {
        private EventoHeader itemEvento1, itemEvento2;

        private static T GetStaticResource<T>(string key)
        {
            // A resource stored under another type makes this cast throw InvalidCastException.
            return (T)Application.Current.Resources[key];
        }

        private void InitializeComponent()
        {
            var rootLayout = new StackLayout
            {
                Padding = new Thickness(6),
                Orientation = StackOrientation.Vertical,
                BackgroundColor = GetStaticResource<Color>("BodyBackgroundColor")
            };

            var mainGrid = new Grid
            {
                BackgroundColor = GetStaticResource<Color>("BodyBackgroundColor"),
                Padding = new Thickness(10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 10
            };
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(24) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(38) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(17) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(12) });

            // Horse number, stall and shoes
            var numberGrid = new Grid { RowSpacing = 0 };
            Grid.SetRow(numberGrid, 0);
            Grid.SetRowSpan(numberGrid, 2);
            Grid.SetColumn(numberGrid, 0);
            numberGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(24) });
            numberGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(24.5) });
            numberGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            numberGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(24.5) });

            var numeroLabel = new Label
            {
                FontFamily = GetStaticResource<string>("RobotoCondensedBold"),
                TextColor = GetStaticResource<Color>("EvidenceColor"),
                FontSize = 14,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            Grid.SetRow(numeroLabel, 0);
            Grid.SetColumn(numeroLabel, 0);
            numeroLabel.SetBinding(Label.TextProperty, "NumeroCavallo");
            numberGrid.Children.Add(numeroLabel);

            var numberSeparator = new BoxView
            {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.1,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(numberSeparator, 1);
            Grid.SetColumn(numberSeparator, 0);
            numberGrid.Children.Add(numberSeparator);

            var gabbiaLabel = new Label
            {
                FontFamily = GetStaticResource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                FontSize = 14,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start
            };
            Grid.SetRow(gabbiaLabel, 2);
            Grid.SetColumn(gabbiaLabel, 0);
            gabbiaLabel.SetBinding(VisualElement.IsVisibleProperty, "IsTipoGaraGaloppo");
            gabbiaLabel.SetBinding(Label.TextProperty, "Gabbia");
            numberGrid.Children.Add(gabbiaLabel);

            var ferriImage = new Image
            {
                HeightRequest = 20,
                MinimumHeightRequest = 20
            };
            Grid.SetRow(ferriImage, 2);
            Grid.SetColumn(ferriImage, 0);
            ferriImage.SetBinding(Image.SourceProperty, "ImageFerri");
            ferriImage.SetBinding(VisualElement.IsVisibleProperty, "IsTipoGaraTrotto");
            numberGrid.Children.Add(ferriImage);

            mainGrid.Children.Add(numberGrid);

            // Silks with stable relation badge
            var giubbaLayout = new AbsoluteLayout { VerticalOptions = LayoutOptions.Center };
            Grid.SetRow(giubbaLayout, 0);
            Grid.SetRowSpan(giubbaLayout, 2);
            Grid.SetColumn(giubbaLayout, 1);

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

            mainGrid.Children.Add(giubbaLayout);

            // Horse name, sex, coat and age
            var cavalloLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetRow(cavalloLayout, 0);
            Grid.SetColumn(cavalloLayout, 2);

            var infoButton = new SfButton
            {
                Margin = new Thickness(0, 0, 0, 0),
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            infoButton.SetBinding(SfButton.CommandProperty, "ItemInfoTappedCommand");
            infoButton.SetBinding(SfButton.CommandParameterProperty, ".");

            var nomeLabel = new Label
            {
                FontFamily = GetStaticResource<string>("RobotoCondensedRegular"),
                FontSize = 15,
                TextDecorations = TextDecorations.Underline,
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            nomeLabel.SetBinding(Label.TextProperty, "NomeCavalloExtended");
            nomeLabel.SetBinding(Label.TextColorProperty, new Binding("NumeroArrivo", converter: GetStaticResource<IValueConverter>("NomeCavalloColorConverter")));
            infoButton.Content = nomeLabel;
            cavalloLayout.Children.Add(infoButton);

            var sessoSeparator = new Label
            {
                Text = "|",
                FontFamily = GetStaticResource<string>("RobotoCondensedRegular"),
                TextColor = Color.White,
                FontSize = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            sessoSeparator.SetBinding(VisualElement.IsVisibleProperty, "IsSessoVisible");
            cavalloLayout.Children.Add(sessoSeparator);

            var sessoLabel = new Label
            {
                FontFamily = GetStaticResource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            sessoLabel.SetBinding(Label.TextProperty, "Sesso");
            sessoLabel.SetBinding(VisualElement.IsVisibleProperty, "IsSessoVisible");
            cavalloLayout.Children.Add(sessoLabel);

            var mantelloSeparator = new Label
            {
                Text = "|",
                FontFamily = GetStaticResource<string>("RobotoCondensedRegular"),
                TextColor = Color.White,
                FontSize = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            mantelloSeparator.SetBinding(VisualElement.IsVisibleProperty, "IsMantelloVisible");
            cavalloLayout.Children.Add(mantelloSeparator);

            var mantelloLabel = new Label
            {
                FontFamily = GetStaticResource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            mantelloLabel.SetBinding(Label.TextProperty, "Mantello");
            mantelloLabel.SetBinding(VisualElement.IsVisibleProperty, "IsMantelloVisible");
            cavalloLayout.Children.Add(mantelloLabel);

            var etaSeparator = new Label
            {
                Text = "|",
                FontFamily = GetStaticResource<string>("RobotoCondensedRegular"),
                TextColor = Color.White,
                FontSize = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            etaSeparator.SetBinding(VisualElement.IsVisibleProperty, "IsEtaVisible");
            cavalloLayout.Children.Add(etaSeparator);

            var etaLabel = new Label
            {
                FontFamily = GetStaticResource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            etaLabel.SetBinding(Label.TextProperty, "Eta");
            etaLabel.SetBinding(VisualElement.IsVisibleProperty, "IsEtaVisible");
            cavalloLayout.Children.Add(etaLabel);

            mainGrid.Children.Add(cavalloLayout);

            // Jockey, weight/distance, rating and blinkers
            var dettagliLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };
            Grid.SetRow(dettagliLayout, 1);
            Grid.SetColumn(dettagliLayout, 2);

            var fantinoLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                Spacing = 1
            };

            var fantinoLabel = new Label
            {
                FontFamily = GetStaticResource<string>("RobotoCondensedLight"),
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
                FontFamily = GetStaticResource<string>("RobotoCondensedLight"),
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
                Spacing = 1
            };
            ratingLayout.SetBinding(VisualElement.IsVisibleProperty, "IsRatingParaocchi");

            var ratingLabel = new Label
            {
                FontFamily = GetStaticResource<string>("RobotoCondensedLight"),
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
                HeightRequest = 16,
                DownsampleToViewSize = true,
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(10, 0),
                HorizontalOptions = LayoutOptions.Center
            };
            paraocchiImage.SetBinding(VisualElement.IsVisibleProperty, "IsParaocchiGaloppo");
            paraocchiImage.SetValue(CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("paraocchi.svg"));
            ratingLayout.Children.Add(paraocchiImage);

            dettagliLayout.Children.Add(ratingLayout);

            mainGrid.Children.Add(dettagliLayout);

            // Additional info
            var info1Label = new Label
            {
                FontFamily = GetStaticResource<string>("OswaldRegular"),
                TextColor = GetStaticResource<Color>("EvidenceColor"),
                FontSize = 11,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetRow(info1Label, 0);
            Grid.SetColumn(info1Label, 3);
            info1Label.SetBinding(Label.TextProperty, "InfoAggiuntiva1");
            mainGrid.Children.Add(info1Label);

            var info2Label = new Label
            {
                FontFamily = GetStaticResource<string>("OswaldRegular"),
                TextColor = Color.FromHex("#FFEBBA"),
                FontSize = 11,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetRow(info2Label, 1);
            Grid.SetColumn(info2Label, 3);
            info2Label.SetBinding(Label.TextProperty, "InfoAggiuntiva2");
            mainGrid.Children.Add(info2Label);

            // Statistics button
            var statButton = new SfButton
            {
                Margin = new Thickness(0, 4, 0, 4),
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            Grid.SetRow(statButton, 0);
            Grid.SetRowSpan(statButton, 2);
            Grid.SetColumn(statButton, 4);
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
            mainGrid.Children.Add(statButton);

            // Event headers
            var eventiGrid = new Grid
            {
                RowSpacing = 0,
                Margin = new Thickness(0, 3, 0, 3)
            };
            Grid.SetRow(eventiGrid, 2);
            Grid.SetColumn(eventiGrid, 0);
            Grid.SetColumnSpan(eventiGrid, 5);
            eventiGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            eventiGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            eventiGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });

            itemEvento1 = new EventoHeader();
            Grid.SetRow(itemEvento1, 0);
            Grid.SetColumn(itemEvento1, 0);
            itemEvento1.SetBinding(EventoHeader.ModelProperty, ".");
            itemEvento1.SetBinding(BindableObject.BindingContextProperty, "Evento1");
            eventiGrid.Children.Add(itemEvento1);

            itemEvento2 = new EventoHeader();
            Grid.SetRow(itemEvento2, 0);
            Grid.SetColumn(itemEvento2, 1);
            itemEvento2.SetBinding(EventoHeader.ModelProperty, ".");
            itemEvento2.SetBinding(BindableObject.BindingContextProperty, "Evento2");
            eventiGrid.Children.Add(itemEvento2);

            mainGrid.Children.Add(eventiGrid);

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
            mainGrid.Children.Add(bottomSeparator);

            rootLayout.Children.Add(mainGrid);

            View = rootLayout;
        }
    }
}
