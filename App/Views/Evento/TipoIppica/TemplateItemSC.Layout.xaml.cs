/*
 * Builds a horse-race row cell in code: a five-column, four-row grid holding runner details, a
 * stats button and four bet slots spanning the width.
 */
namespace App.Views.Evento.TipoIppica
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using CachedImage = FFImageLoading.Forms.CachedImage;
    using SfButton = Syncfusion.XForms.Buttons.SfButton;
    using SvgCachedImage = FFImageLoading.Svg.Forms.SvgCachedImage;
    
    
    public partial class TemplateItemSC : global::Xamarin.Forms.ViewCell
    {
        /// <summary>
        /// Each slot's BindingContext comes from Evento1 to Evento4 of the row, and its Model binds
        /// to that same context.
        /// </summary>
        private EventoItem itemEvento1, itemEvento2, itemEvento3, itemEvento4;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent()
        {
            object Resource(string key) => Application.Current.Resources[key];

            var cellLayout = new StackLayout
            {
                Padding = new Thickness(6),
                Orientation = StackOrientation.Vertical,
                BackgroundColor = (Color)Resource("BodyBackgroundColor")
            };

            var mainGrid = new Grid
            {
                BackgroundColor = (Color)Resource("BodyBackgroundColor"),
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

            // Horse number, stall or shoeing
            var numeroGrid = new Grid { RowSpacing = 0 };
            numeroGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 24 });
            numeroGrid.RowDefinitions.Add(new RowDefinition { Height = 24.5 });
            numeroGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            numeroGrid.RowDefinitions.Add(new RowDefinition { Height = 24.5 });

            var numeroLabel = new Label
            {
                FontFamily = (string)Resource("RobotoCondensedBold"),
                TextColor = (Color)Resource("EvidenceColor"),
                FontSize = 16,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            numeroLabel.SetBinding(Label.TextProperty, "NumeroCavallo");
            numeroGrid.Children.Add(numeroLabel, 0, 0);

            var numeroSeparator = new BoxView
            {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.1,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            numeroGrid.Children.Add(numeroSeparator, 0, 1);

            var gabbiaLabel = new Label
            {
                FontFamily = (string)Resource("RobotoCondensedLight"),
                TextColor = Color.White,
                FontSize = 14,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start
            };
            gabbiaLabel.SetBinding(VisualElement.IsVisibleProperty, "IsTipoGaraGaloppo");
            gabbiaLabel.SetBinding(Label.TextProperty, "Gabbia");
            numeroGrid.Children.Add(gabbiaLabel, 0, 2);

            var ferriImage = new Image
            {
                HeightRequest = 20,
                MinimumHeightRequest = 20
            };
            ferriImage.SetBinding(Image.SourceProperty, "ImageFerri");
            ferriImage.SetBinding(VisualElement.IsVisibleProperty, "IsTipoGaraTrotto");
            numeroGrid.Children.Add(ferriImage, 0, 2);

            mainGrid.Children.Add(numeroGrid, 0, 0);
            Grid.SetRowSpan(numeroGrid, 2);

            // Silks and stable report
            var giubbaLayout = new AbsoluteLayout { VerticalOptions = LayoutOptions.Center };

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

            mainGrid.Children.Add(giubbaLayout, 1, 0);
            Grid.SetRowSpan(giubbaLayout, 2);

            // Name, sex, coat and age
            var infoLayout = new StackLayout { Orientation = StackOrientation.Horizontal };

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
                FontFamily = (string)Resource("RobotoCondensedRegular"),
                FontSize = 15,
                TextDecorations = TextDecorations.Underline,
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            nomeLabel.SetBinding(Label.TextProperty, "NomeCavalloExtended");
            nomeLabel.SetBinding(Label.TextColorProperty, new Binding("NumeroArrivo", converter: (IValueConverter)Resource("NomeCavalloColorConverter")));
            nomeButton.Content = nomeLabel;
            infoLayout.Children.Add(nomeButton);

            var sessoSeparatorLabel = new Label
            {
                Text = "|",
                FontFamily = (string)Resource("RobotoCondensedRegular"),
                TextColor = Color.White,
                FontSize = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            sessoSeparatorLabel.SetBinding(VisualElement.IsVisibleProperty, "IsSessoVisible");
            infoLayout.Children.Add(sessoSeparatorLabel);

            var sessoLabel = new Label
            {
                FontFamily = (string)Resource("RobotoCondensedLight"),
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            sessoLabel.SetBinding(Label.TextProperty, "Sesso");
            sessoLabel.SetBinding(VisualElement.IsVisibleProperty, "IsSessoVisible");
            infoLayout.Children.Add(sessoLabel);

            var mantelloSeparatorLabel = new Label
            {
                Text = "|",
                FontFamily = (string)Resource("RobotoCondensedRegular"),
                TextColor = Color.White,
                FontSize = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            mantelloSeparatorLabel.SetBinding(VisualElement.IsVisibleProperty, "IsMantelloVisible");
            infoLayout.Children.Add(mantelloSeparatorLabel);

            var mantelloLabel = new Label
            {
                FontFamily = (string)Resource("RobotoCondensedLight"),
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            mantelloLabel.SetBinding(Label.TextProperty, "Mantello");
            mantelloLabel.SetBinding(VisualElement.IsVisibleProperty, "IsMantelloVisible");
            infoLayout.Children.Add(mantelloLabel);

            var etaSeparatorLabel = new Label
            {
                Text = "|",
                FontFamily = (string)Resource("RobotoCondensedRegular"),
                TextColor = Color.White,
                FontSize = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            etaSeparatorLabel.SetBinding(VisualElement.IsVisibleProperty, "IsEtaVisible");
            infoLayout.Children.Add(etaSeparatorLabel);

            var etaLabel = new Label
            {
                FontFamily = (string)Resource("RobotoCondensedLight"),
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            etaLabel.SetBinding(Label.TextProperty, "Eta");
            etaLabel.SetBinding(VisualElement.IsVisibleProperty, "IsEtaVisible");
            infoLayout.Children.Add(etaLabel);

            mainGrid.Children.Add(infoLayout, 2, 0);

            // Jockey/driver, weight/distance, rating and blinkers
            var dettagliLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };

            var fantinoLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                Spacing = 1,
                TranslationY = -4
            };

            var fantinoLabel = new Label
            {
                FontFamily = (string)Resource("RobotoCondensedLight"),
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
                FontFamily = (string)Resource("RobotoCondensedLight"),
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
                FontFamily = (string)Resource("RobotoCondensedLight"),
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

            mainGrid.Children.Add(dettagliLayout, 2, 1);

            // Additional info
            var info1Label = new Label
            {
                FontFamily = (string)Resource("OswaldRegular"),
                TextColor = (Color)Resource("LightYellowColor"),
                FontSize = 11,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End
            };
            info1Label.SetBinding(Label.TextProperty, "InfoAggiuntiva1");
            mainGrid.Children.Add(info1Label, 3, 0);

            var info2Label = new Label
            {
                FontFamily = (string)Resource("OswaldRegular"),
                TextColor = (Color)Resource("LightYellowColor"),
                FontSize = 11,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End
            };
            info2Label.SetBinding(Label.TextProperty, "InfoAggiuntiva2");
            mainGrid.Children.Add(info2Label, 3, 1);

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
                Source = ImageSource.FromFile("icon_stat"),
                HeightRequest = 18,
                WidthRequest = 17,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End
            };
            mainGrid.Children.Add(statButton, 4, 0);
            Grid.SetRowSpan(statButton, 2);

            // Bet options
            var eventiGrid = new Grid
            {
                RowSpacing = 0,
                Margin = new Thickness(0, 3, 0, 3)
            };
            eventiGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            eventiGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            eventiGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            eventiGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            eventiGrid.RowDefinitions.Add(new RowDefinition { Height = 30 });

            itemEvento1 = new EventoItem();
            itemEvento1.SetBinding(EventoItem.ModelProperty, ".");
            itemEvento1.SetBinding(BindableObject.BindingContextProperty, "Evento1");
            eventiGrid.Children.Add(itemEvento1, 0, 0);

            itemEvento2 = new EventoItem();
            itemEvento2.SetBinding(EventoItem.ModelProperty, ".");
            itemEvento2.SetBinding(BindableObject.BindingContextProperty, "Evento2");
            eventiGrid.Children.Add(itemEvento2, 1, 0);

            itemEvento3 = new EventoItem();
            itemEvento3.SetBinding(EventoItem.ModelProperty, ".");
            itemEvento3.SetBinding(BindableObject.BindingContextProperty, "Evento3");
            eventiGrid.Children.Add(itemEvento3, 2, 0);

            itemEvento4 = new EventoItem();
            itemEvento4.SetBinding(EventoItem.ModelProperty, ".");
            itemEvento4.SetBinding(BindableObject.BindingContextProperty, "Evento4");
            eventiGrid.Children.Add(itemEvento4, 3, 0);

            var nameScope = global::Xamarin.Forms.Internals.NameScope.GetNameScope(this) ?? new global::Xamarin.Forms.Internals.NameScope();
            global::Xamarin.Forms.Internals.NameScope.SetNameScope(this, nameScope);
            void RegisterName(string name, Element element)
            {
                nameScope.RegisterName(name, element);
                if (element.StyleId == null)
                {
                    element.StyleId = name;
                }
            }
            RegisterName("itemEvento1", itemEvento1);
            RegisterName("itemEvento2", itemEvento2);
            RegisterName("itemEvento3", itemEvento3);
            RegisterName("itemEvento4", itemEvento4);

            mainGrid.Children.Add(eventiGrid, 0, 2);
            Grid.SetColumnSpan(eventiGrid, 5);

            var bottomSeparator = new BoxView
            {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.5,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 10, 0, 0)
            };
            mainGrid.Children.Add(bottomSeparator, 0, 3);
            Grid.SetColumnSpan(bottomSeparator, 5);

            cellLayout.Children.Add(mainGrid);
            View = cellLayout;
        }
    }
}
