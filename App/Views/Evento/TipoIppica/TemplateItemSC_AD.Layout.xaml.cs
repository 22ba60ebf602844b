/*
 * Builds in code the view tree of a list cell for one runner. The cell lays out a five-column,
 * four-row grid holding the number with stall or shoes, the silks, the name and its details, the
 * jockey line, extra info, the complementary odds, a statistics button and an embedded odds item.
 * InitializeComponent creates each view, binds it by path to the cell's binding context, and sets
 * View last. Shared label styles come from the static factories. Colours and fonts are looked up
 * in Application.Current.Resources, so those keys must exist there before the cell is built.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace App.Views.Evento.TipoIppica
{
    public partial class TemplateItemSC_AD : ViewCell
    {
        /// <summary>
        /// Registered under "itemEvento1" in the cell's name scope, so it can be found by name.
        /// </summary>
        private EventoItemLabel itemEvento1;

        private void InitializeComponent()
        {
            itemEvento1 = new EventoItemLabel { StyleId = "itemEvento1" };
            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("itemEvento1", itemEvento1);

            var rootLayout = new StackLayout
            {
                Padding = new Thickness(6),
                Orientation = StackOrientation.Vertical,
                BackgroundColor = GetResource<Color>("BodyBackgroundColor")
            };

            var layoutGrid = new Grid
            {
                BackgroundColor = GetResource<Color>("BodyBackgroundColor"),
                Padding = new Thickness(10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 10
            };
            layoutGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(24) });
            layoutGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(38) });
            layoutGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            layoutGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            layoutGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(17) });
            layoutGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });
            layoutGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
            layoutGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
            layoutGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(12) });

            // Horse number, separator and stall / shoes
            var numeroGrid = new Grid { RowSpacing = 0 };
            Grid.SetRow(numeroGrid, 0);
            Grid.SetRowSpan(numeroGrid, 2);
            Grid.SetColumn(numeroGrid, 0);
            numeroGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(24) });
            numeroGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(24.5) });
            numeroGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            numeroGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(24.5) });

            var numeroCavalloLabel = new Label
            {
                FontFamily = GetResource<string>("RobotoCondensedBold"),
                TextColor = GetResource<Color>("EvidenceColor"),
                FontSize = 16,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            Grid.SetRow(numeroCavalloLabel, 0);
            Grid.SetColumn(numeroCavalloLabel, 0);
            numeroCavalloLabel.SetBinding(Label.TextProperty, "NumeroCavallo");
            numeroGrid.Children.Add(numeroCavalloLabel);

            var numeroSeparator = new BoxView
            {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.1,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(numeroSeparator, 1);
            Grid.SetColumn(numeroSeparator, 0);
            numeroGrid.Children.Add(numeroSeparator);

            var gabbiaLabel = new Label();
            Grid.SetRow(gabbiaLabel, 2);
            Grid.SetColumn(gabbiaLabel, 0);
            gabbiaLabel.SetBinding(VisualElement.IsVisibleProperty, "IsTipoGaraGaloppo");
            gabbiaLabel.SetBinding(Label.TextProperty, "Gabbia");
            gabbiaLabel.FontFamily = GetResource<string>("RobotoCondensedLight");
            gabbiaLabel.TextColor = Color.White;
            gabbiaLabel.FontSize = 14;
            gabbiaLabel.VerticalOptions = LayoutOptions.Start;
            gabbiaLabel.HorizontalOptions = LayoutOptions.Start;
            numeroGrid.Children.Add(gabbiaLabel);

            var ferriImage = new Image();
            Grid.SetRow(ferriImage, 2);
            Grid.SetColumn(ferriImage, 0);
            ferriImage.SetBinding(Image.SourceProperty, "ImageFerri");
            ferriImage.SetBinding(VisualElement.IsVisibleProperty, "IsTipoGaraTrotto");
            ferriImage.HeightRequest = 20;
            ferriImage.MinimumHeightRequest = 20;
            numeroGrid.Children.Add(ferriImage);

            layoutGrid.Children.Add(numeroGrid);

            // Silks and stable relation icon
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

            var rapportoScuderiaImage = new Image();
            rapportoScuderiaImage.SetBinding(Image.SourceProperty, "ImageRapportoScuderia");
            AbsoluteLayout.SetLayoutFlags(rapportoScuderiaImage, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(rapportoScuderiaImage, new Rectangle(-0.3, 0.2, 16, 16));
            giubbaLayout.Children.Add(rapportoScuderiaImage);

            layoutGrid.Children.Add(giubbaLayout);

            // Horse name, sex, coat and age
            var layoutCavallo = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetRow(layoutCavallo, 0);
            Grid.SetColumn(layoutCavallo, 2);

            var nomeLabel = new Label
            {
                FontFamily = GetResource<string>("RobotoCondensedRegular"),
                FontSize = 15,
                TextDecorations = TextDecorations.Underline,
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            nomeLabel.SetBinding(Label.TextProperty, "NomeCavalloExtended");
            nomeLabel.SetBinding(Label.TextColorProperty, new Binding("NumeroArrivo", converter: GetResource<IValueConverter>("NomeCavalloColorConverter")));

            var nomeButton = new SfButton
            {
                Margin = new Thickness(0, 0, 0, 0),
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            nomeButton.SetBinding(SfButton.CommandProperty, "ItemInfoTappedCommand");
            nomeButton.SetBinding(SfButton.CommandParameterProperty, ".");
            nomeButton.Content = nomeLabel;
            layoutCavallo.Children.Add(nomeButton);

            layoutCavallo.Children.Add(CreateSeparator("IsSessoVisible"));
            layoutCavallo.Children.Add(CreateDetailLabel("Sesso", "IsSessoVisible"));
            layoutCavallo.Children.Add(CreateSeparator("IsMantelloVisible"));
            layoutCavallo.Children.Add(CreateDetailLabel("Mantello", "IsMantelloVisible"));
            layoutCavallo.Children.Add(CreateSeparator("IsEtaVisible"));
            layoutCavallo.Children.Add(CreateDetailLabel("Eta", "IsEtaVisible"));

            layoutGrid.Children.Add(layoutCavallo);

            // Jockey / driver, weight / distance, rating and blinkers
            var layoutFantinoDriver = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };
            Grid.SetRow(layoutFantinoDriver, 1);
            Grid.SetColumn(layoutFantinoDriver, 2);

            var fantinoDriverLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                Spacing = 1,
                TranslationY = -4
            };
            fantinoDriverLayout.Children.Add(CreateBoldDetailLabel("FantinoDriver"));
            fantinoDriverLayout.Children.Add(CreateBoldDetailLabel("PesoDistanza"));
            layoutFantinoDriver.Children.Add(fantinoDriverLayout);

            var ratingLayout = new StackLayout();
            ratingLayout.SetBinding(VisualElement.IsVisibleProperty, "IsRatingParaocchi");
            ratingLayout.VerticalOptions = LayoutOptions.Center;
            ratingLayout.Orientation = StackOrientation.Horizontal;
            ratingLayout.Spacing = 1;
            ratingLayout.TranslationY = -6;

            var ratingLabel = new Label();
            ratingLabel.SetBinding(VisualElement.IsVisibleProperty, "IsTipoGaraGaloppo");
            ratingLabel.SetBinding(Label.TextProperty, "RatingCavallo");
            ratingLabel.FontFamily = GetResource<string>("RobotoCondensedLight");
            ratingLabel.TextColor = Color.White;
            ratingLabel.FontSize = 12;
            ratingLabel.FontAttributes = FontAttributes.Bold;
            ratingLabel.VerticalOptions = LayoutOptions.End;
            ratingLabel.HorizontalOptions = LayoutOptions.Start;
            ratingLayout.Children.Add(ratingLabel);

            var paraocchiImage = new SvgCachedImage();
            paraocchiImage.SetBinding(VisualElement.IsVisibleProperty, "IsParaocchiGaloppo");
            paraocchiImage.Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("paraocchi.svg");
            paraocchiImage.HeightRequest = 16;
            paraocchiImage.DownsampleToViewSize = true;
            paraocchiImage.Aspect = Aspect.AspectFit;
            paraocchiImage.Margin = new Thickness(10, 0);
            paraocchiImage.HorizontalOptions = LayoutOptions.Center;
            ratingLayout.Children.Add(paraocchiImage);

            layoutFantinoDriver.Children.Add(ratingLayout);
            layoutGrid.Children.Add(layoutFantinoDriver);

            // Additional information
            var infoAggiuntiva1Label = CreateInfoLabel("InfoAggiuntiva1");
            Grid.SetRow(infoAggiuntiva1Label, 0);
            Grid.SetColumn(infoAggiuntiva1Label, 3);
            layoutGrid.Children.Add(infoAggiuntiva1Label);

            var infoAggiuntiva2Label = CreateInfoLabel("InfoAggiuntiva2");
            Grid.SetRow(infoAggiuntiva2Label, 1);
            Grid.SetColumn(infoAggiuntiva2Label, 3);
            layoutGrid.Children.Add(infoAggiuntiva2Label);

            // Complementary winner odds
            var quotaLabel = new Label
            {
                LineBreakMode = LineBreakMode.TailTruncation,
                Padding = new Thickness(0, 0, 0, 0),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 14,
                FontFamily = GetResource<string>("OswaldRegular")
            };
            quotaLabel.SetBinding(BindableObject.BindingContextProperty, ".");
            quotaLabel.SetBinding(Label.TextProperty, "Evento1.QuotaVincenteComplementareFormatted");
            quotaLabel.SetBinding(Label.TextColorProperty, new Binding("Evento1.MainVincenteComplementare", converter: GetResource<IValueConverter>("VincenteComplementareColorConverter")));

            var quotaFrame = new Frame
            {
                Padding = new Thickness(5, 0, 5, 0),
                HeightRequest = 20,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.White,
                Margin = new Thickness(0, 0, 0, 0),
                CornerRadius = Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android ? 3f : 0f,
                HasShadow = false,
                Content = quotaLabel
            };
            Grid.SetRow(quotaFrame, 1);
            Grid.SetColumn(quotaFrame, 3);
            layoutGrid.Children.Add(quotaFrame);

            // Statistics button
            var statImage = new Image
            {
                Source = "icon_stat",
                HeightRequest = 18,
                WidthRequest = 17,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End
            };

            var eventoButton = new SfButton
            {
                Margin = new Thickness(0, 4, 0, 4),
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            Grid.SetRow(eventoButton, 0);
            Grid.SetRowSpan(eventoButton, 2);
            Grid.SetColumn(eventoButton, 4);
            eventoButton.SetBinding(SfButton.CommandProperty, "ItemTappedCommand");
            eventoButton.SetBinding(SfButton.CommandParameterProperty, ".");
            eventoButton.Content = statImage;
            layoutGrid.Children.Add(eventoButton);

            // Embedded odds item
            var eventoGrid = new Grid
            {
                RowSpacing = 0,
                Margin = new Thickness(0, 3, 0, 3)
            };
            Grid.SetRow(eventoGrid, 2);
            Grid.SetColumn(eventoGrid, 0);
            Grid.SetColumnSpan(eventoGrid, 5);
            eventoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            eventoGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });

            Grid.SetRow(itemEvento1, 0);
            Grid.SetColumn(itemEvento1, 0);
            itemEvento1.SetBinding(EventoItemLabel.ModelProperty, ".");
            itemEvento1.SetBinding(BindableObject.BindingContextProperty, "Evento1");
            eventoGrid.Children.Add(itemEvento1);
            layoutGrid.Children.Add(eventoGrid);

            // Bottom separator line
            var lineSeparator = new BoxView
            {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.5,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 10, 0, 0)
            };
            Grid.SetRow(lineSeparator, 3);
            Grid.SetColumn(lineSeparator, 0);
            Grid.SetColumnSpan(lineSeparator, 5);
            layoutGrid.Children.Add(lineSeparator);

            rootLayout.Children.Add(layoutGrid);
            View = rootLayout;
        }

        private static Label CreateSeparator(string visibilityPath)
        {
            var label = new Label
            {
                Text = "|",
                FontFamily = GetResource<string>("RobotoCondensedRegular"),
                TextColor = Color.White,
                FontSize = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            // Each separator uses the same visibility path as the detail label after it, so the
            // "|" only appears when that value is shown.
            label.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            return label;
        }

        private static Label CreateDetailLabel(string textPath, string visibilityPath)
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, textPath);
            label.FontFamily = GetResource<string>("RobotoCondensedLight");
            label.TextColor = Color.White;
            label.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            label.LineBreakMode = LineBreakMode.TailTruncation;
            label.FontSize = 12;
            label.VerticalOptions = LayoutOptions.Center;
            label.HorizontalOptions = LayoutOptions.Start;
            return label;
        }

        private static Label CreateBoldDetailLabel(string textPath)
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, textPath);
            label.FontFamily = GetResource<string>("RobotoCondensedLight");
            label.TextColor = Color.White;
            label.FontSize = 12;
            label.FontAttributes = FontAttributes.Bold;
            label.VerticalOptions = LayoutOptions.End;
            label.HorizontalOptions = LayoutOptions.Start;
            return label;
        }

        private static Label CreateInfoLabel(string textPath)
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, textPath);
            label.FontFamily = GetResource<string>("OswaldRegular");
            label.TextColor = GetResource<Color>("LightYellowColor");
            label.FontSize = 11;
            label.FontAttributes = FontAttributes.Bold;
            label.VerticalOptions = LayoutOptions.Start;
            label.HorizontalOptions = LayoutOptions.End;
            return label;
        }

        private static T GetResource<T>(string key)
        {
            var value = Application.Current.Resources[key];
            // OnPlatform<T> converts implicitly to the value for the running platform. Any other
            // value is cast directly, so a stored value of a different type throws
            // InvalidCastException.
            if (value is OnPlatform<T> onPlatform)
                return onPlatform;
            return (T)value;
        }
    }
}
