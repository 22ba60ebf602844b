/*
 * Builds in code a list cell for one live event. It is a two-column grid: a header row with live
 * status, bet counter, chat and live icons and three score titles; a tappable team row with red
 * cards, a serve marker and three scores; and two odds items beside it. Every control binds by
 * property path to the cell's binding context. The two EventoItem controls take Evento1 and
 * Evento2 as their own context. The constructor with arguments builds this layout and then hands
 * the same four settings to both items.
 */
using FFImageLoading;
using FFImageLoading.Svg.Forms;
using Syncfusion.XForms.Border;
using Xamarin.Forms;

namespace App.Views.Evento.TipoLive
{
    public partial class TemplateItemS22 : ViewCell
    {
        /// <summary>
        /// Used by ItemTemplateEventoSelector: builds the cell, then gives each event item the
        /// competition, the hosting view, the streaming flag and the slip type.
        /// </summary>
        public TemplateItemS22(SharedLayer.Models.ManifestazioneModel manifestazione, global::App.Interfaces.IView view, bool streaming, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();

                // The items exist only once InitializeComponent has run.
                itemEvento1.Manifestazione = manifestazione;
                itemEvento1.View = view;
                itemEvento1.Streaming = streaming;
                itemEvento1.TipoCarrello = tipoCarrello;
                itemEvento2.Manifestazione = manifestazione;
                itemEvento2.View = view;
                itemEvento2.Streaming = streaming;
                itemEvento2.TipoCarrello = tipoCarrello;
            }
            catch (System.Exception ex)
            {
                // The failure is reported, not rethrown, so the cell can still be returned half
                // configured.
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Shared by the red-card border and the label's background, so the two always match.
        /// </summary>
        private static readonly Color RedCardColor = Color.FromHex("#FF3131");

        private Label lblDataOraManifestazione;
        private Label lblCounter;
        private Image imgChatLive;
        private Image imgLive;
        private Label lblPointHeader;
        private Label lblSetScoreHeader;
        private Label lblRisultatiHeader;
        private Label lblTipoScommessa;
        private Label lblSquadra1;
        private Label lblCartelliniRossi1;
        private BoxView boxServer1;
        private Label lblPoint1;
        private Label lblSetScore1;
        private Label lblRisultati1;
        private EventoItem itemEvento1;
        private EventoItem itemEvento2;

        public TemplateItemS22()
        {
            InitializeComponent();
        }

        private static T GetResource<T>(string key)
        {
            // A resource of another type makes this cast throw.
            return (T)Application.Current.Resources[key];
        }

        private void InitializeComponent()
        {
            var root = new StackLayout
            {
                Spacing = 0d
            };

            var mainGrid = new Grid
            {
                BackgroundColor = GetResource<Color>("BodyBackgroundColor"),
                RowSpacing = 0d,
                Margin = new Thickness(5d, 0d),
                Padding = new Thickness(5d, 8d, 5d, 0d)
            };
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(44d) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10d) });

            // Header: live status, counter, icons and score column titles
            var headerStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetRow(headerStack, 0);
            Grid.SetColumn(headerStack, 0);

            var headerGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 2d
            };
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            lblDataOraManifestazione = new Label
            {
                MaxLines = 1,
                LineBreakMode = LineBreakMode.NoWrap,
                FontSize = 10d,
                TextColor = Color.White,
                FontFamily = GetResource<string>("OswaldMedium"),
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(3d, 0d, 0d, 0d)
            };
            lblDataOraManifestazione.SetBinding(Label.TextProperty, "StatoLive");
            Grid.SetRow(lblDataOraManifestazione, 0);
            Grid.SetColumn(lblDataOraManifestazione, 0);
            headerGrid.Children.Add(lblDataOraManifestazione);

            lblCounter = new Label
            {
                FontSize = 10d,
                TextColor = GetResource<Color>("LightGrayColor"),
                FontFamily = GetResource<string>("OswaldMedium"),
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            lblCounter.SetBinding(Label.TextProperty, "NumeroScommesse", stringFormat: "| {0} >");
            Grid.SetRow(lblCounter, 0);
            Grid.SetColumn(lblCounter, 1);
            headerGrid.Children.Add(lblCounter);

            imgChatLive = new Image
            {
                Source = ImageSource.FromFile("chat_yellow"),
                HeightRequest = 16d,
                WidthRequest = 16d,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                IsOpaque = true,
                Margin = new Thickness(3d, 0d, 0d, 0d)
            };
            imgChatLive.SetBinding(VisualElement.IsVisibleProperty, "IsChatLive");
            Grid.SetRow(imgChatLive, 0);
            Grid.SetColumn(imgChatLive, 2);
            headerGrid.Children.Add(imgChatLive);

            imgLive = new Image
            {
                Source = ImageSource.FromFile("icon_live_stream_white"),
                HeightRequest = 16d,
                WidthRequest = 16d,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                IsOpaque = true,
                Margin = new Thickness(3d, 0d, 0d, 0d)
            };
            imgLive.SetBinding(VisualElement.IsVisibleProperty, "IsLive");
            Grid.SetRow(imgLive, 0);
            Grid.SetColumn(imgLive, 3);
            headerGrid.Children.Add(imgLive);

            lblPointHeader = CreateHeaderLabel("HeaderLiveText1", "HeaderLiveTextVisible1", "HeaderLiveTextColor1", 5);
            headerGrid.Children.Add(lblPointHeader);

            lblSetScoreHeader = CreateHeaderLabel("HeaderLiveText2", "HeaderLiveTextVisible2", "HeaderLiveTextColor2", 6);
            headerGrid.Children.Add(lblSetScoreHeader);

            lblRisultatiHeader = CreateHeaderLabel("HeaderLiveText3", "HeaderLiveTextVisible3", "HeaderLiveTextColor3", 7);
            headerGrid.Children.Add(lblRisultatiHeader);

            headerStack.Children.Add(headerGrid);
            mainGrid.Children.Add(headerStack);

            lblTipoScommessa = new Label
            {
                FontSize = 10d,
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontFamily = GetResource<string>("OswaldRegular"),
                TextColor = GetResource<Color>("LightGrayColor"),
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0d)
            };
            lblTipoScommessa.SetBinding(VisualElement.IsVisibleProperty, "IsTipoScommessaAperta");
            lblTipoScommessa.SetBinding(Label.TextProperty, "DescrizioneTipoScommessa");
            Grid.SetRow(lblTipoScommessa, 0);
            Grid.SetColumn(lblTipoScommessa, 1);
            mainGrid.Children.Add(lblTipoScommessa);

            // Team row with red cards, serve marker and scores
            var teamGrid = new Grid
            {
                RowSpacing = 0d,
                ColumnSpacing = 2d,
                Padding = new Thickness(0d),
                VerticalOptions = LayoutOptions.Start,
                MinimumHeightRequest = 44d,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(teamGrid, 1);
            Grid.SetColumn(teamGrid, 0);

            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "ItemTappedCommand");
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            teamGrid.GestureRecognizers.Add(tapGesture);

            teamGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3d) });
            teamGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            teamGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3d) });
            teamGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            teamGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            teamGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            teamGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            lblSquadra1 = new Label
            {
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12d,
                FontFamily = GetResource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.End,
                VerticalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                TranslationX = -7d
            };
            lblSquadra1.SetBinding(Label.TextProperty, "Squadra1");
            Grid.SetRow(lblSquadra1, 0);
            Grid.SetColumn(lblSquadra1, 1);
            teamGrid.Children.Add(lblSquadra1);

            var redCardBorder = new SfBorder
            {
                BorderColor = RedCardColor,
                CornerRadius = new Thickness(2d),
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End,
                TranslationY = -1d,
                WidthRequest = 8d
            };
            redCardBorder.SetBinding(VisualElement.IsVisibleProperty, "ExistCartelliniRossi1");
            Grid.SetRow(redCardBorder, 0);
            Grid.SetColumn(redCardBorder, 3);

            lblCartelliniRossi1 = new Label
            {
                FontSize = 8d,
                FontFamily = GetResource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                Padding = new Thickness(0d),
                Margin = new Thickness(0d),
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = RedCardColor,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            lblCartelliniRossi1.SetBinding(Label.TextProperty, "CartelliniRossi1");
            redCardBorder.Content = lblCartelliniRossi1;
            teamGrid.Children.Add(redCardBorder);

            boxServer1 = new BoxView
            {
                WidthRequest = 3d,
                HeightRequest = 12d,
                BackgroundColor = GetResource<Color>("EvidenceColor"),
                VerticalOptions = LayoutOptions.End,
                TranslationX = -5d,
                TranslationY = -3d
            };
            boxServer1.SetBinding(VisualElement.IsVisibleProperty, "BoxServer1");
            Grid.SetRow(boxServer1, 0);
            Grid.SetColumn(boxServer1, 2);
            teamGrid.Children.Add(boxServer1);

            lblPoint1 = CreateScoreLabel("LiveTextVisible1", "PointScore1", "HeaderLiveTextColor1", 3);
            teamGrid.Children.Add(lblPoint1);

            lblSetScore1 = CreateScoreLabel("LiveTextVisible2", "SetScore1", "HeaderLiveTextColor2", 4);
            teamGrid.Children.Add(lblSetScore1);

            lblRisultati1 = CreateScoreLabel("LiveTextVisible3", "Risultati1", "HeaderLiveTextColor3", 5);
            teamGrid.Children.Add(lblRisultati1);

            mainGrid.Children.Add(teamGrid);

            // Odds items and bet status
            var oddsContainer = new Grid
            {
                Margin = new Thickness(0d, 0d, 0d, 0d),
                RowSpacing = 0d,
                Padding = new Thickness(0d),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(oddsContainer, 1);
            Grid.SetColumn(oddsContainer, 1);

            var oddsGrid = new Grid
            {
                ColumnSpacing = 4d,
                MinimumHeightRequest = 40d
            };
            oddsGrid.SetBinding(VisualElement.IsVisibleProperty, "IsTipoScommessaAperta");
            oddsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            oddsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            oddsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40d) });

            itemEvento1 = new EventoItem();
            Grid.SetRow(itemEvento1, 0);
            Grid.SetColumn(itemEvento1, 0);
            itemEvento1.SetBinding(EventoItem.ModelProperty, ".");
            itemEvento1.SetBinding(BindableObject.BindingContextProperty, "Evento1");
            oddsGrid.Children.Add(itemEvento1);

            itemEvento2 = new EventoItem();
            Grid.SetRow(itemEvento2, 0);
            Grid.SetColumn(itemEvento2, 1);
            itemEvento2.SetBinding(EventoItem.ModelProperty, ".");
            itemEvento2.SetBinding(BindableObject.BindingContextProperty, "Evento2");
            oddsGrid.Children.Add(itemEvento2);

            oddsContainer.Children.Add(oddsGrid);

            var statoScommessaLabel = new Label
            {
                FontSize = 11d,
                FontFamily = GetResource<string>("RobotoCondensedRegular"),
                TextColor = GetResource<Color>("LightGrayColor"),
                MinimumHeightRequest = 40d,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.End,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.End
            };
            statoScommessaLabel.SetBinding(Label.TextProperty, "DescrizioneStatoScommessa");
            statoScommessaLabel.SetBinding(VisualElement.IsVisibleProperty, "IsTipoScommessaChiusaSospesa");
            oddsContainer.Children.Add(statoScommessaLabel);

            mainGrid.Children.Add(oddsContainer);
            root.Children.Add(mainGrid);

            var separator = new BoxView
            {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.5,
                Margin = new Thickness(10d, 0d, 10d, 0d),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            separator.SetBinding(VisualElement.IsVisibleProperty, "Separator");
            root.Children.Add(separator);

            this.View = root;
        }

        /// <summary>
        /// Returns a 30-wide title placed in row 0 at the given column, but not yet added; the
        /// caller adds it to the header grid. Text, visibility and colour all follow the bound
        /// model.
        /// </summary>
        private static Label CreateHeaderLabel(string textPath, string visiblePath, string colorPath, int column)
        {
            var label = new Label
            {
                WidthRequest = 30d,
                FontSize = 10d,
                FontFamily = GetResource<string>("OswaldMedium"),
                VerticalOptions = LayoutOptions.Start,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                MaxLines = 1
            };
            label.SetBinding(Label.TextProperty, textPath);
            label.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            label.SetBinding(Label.TextColorProperty, colorPath);
            Grid.SetRow(label, 0);
            Grid.SetColumn(label, column);
            return label;
        }

        /// <summary>
        /// Score counterpart of CreateHeaderLabel. It reuses the matching header colour path, so,
        /// for example, title column 5 and score column 3 both follow HeaderLiveTextColor1.
        /// </summary>
        private static Label CreateScoreLabel(string visiblePath, string textPath, string colorPath, int column)
        {
            var label = new Label
            {
                WidthRequest = 30d,
                FontSize = 10d,
                FontFamily = GetResource<string>("OswaldMedium"),
                Padding = new Thickness(2d),
                VerticalOptions = LayoutOptions.End,
                VerticalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                MaxLines = 1
            };
            label.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
            label.SetBinding(Label.TextProperty, textPath);
            label.SetBinding(Label.TextColorProperty, colorPath);
            Grid.SetRow(label, 0);
            Grid.SetColumn(label, column);
            return label;
        }
    }
}
