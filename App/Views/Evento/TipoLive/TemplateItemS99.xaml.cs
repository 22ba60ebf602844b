/*
 * Builds a live-match list cell in code, with a header row (status, bet count, chat and live
 * icons, up to three score headers), a team row (name, red cards, serving marker, three scores)
 * and a closed or suspended bet status, all bound to BindingContext properties. The constructor
 * only calls InitializeComponent.
 */
using Syncfusion.XForms.Border;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoLive
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemS99 : ViewCell
    {
        /// <summary>
        /// Used by ItemTemplateEventoSelector. This cell shows only the match header, bound to its
        /// BindingContext, and has no event items, so the arguments are not read.
        /// </summary>
        public TemplateItemS99(SharedLayer.Models.ManifestazioneModel manifestazione, global::App.Interfaces.IView view, bool streaming, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();
            }
            catch (System.Exception ex)
            {
                // View is assigned last in InitializeComponent, so a failure here leaves it unset.
                App.ManageException(ex);
            }
        }

        private BoxView boxServer1;
        private Image imgChatLive;
        private Image imgLive;
        private Label lblCartelliniRossi1;
        private Label lblCounter;
        private Label lblDataOraManifestazione;
        private Label lblPoint1;
        private Label lblPointHeader;
        private Label lblRisultati1;
        private Label lblRisultatiHeader;
        private Label lblSetScore1;
        private Label lblSetScoreHeader;
        private Label lblSquadra1;
        private Label lblTipoScommessa;

        /// <summary>
        /// Team-row score columns 3 to 5 reuse the HeaderLiveTextColor1 to 3 bindings of header
        /// columns 5 to 7, so each score takes its header's color.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = Application.Current.Resources;
            var redCardColor = new Color(1d, 0.1921568661928177, 0.1921568661928177, 1d);

            var rootLayout = new StackLayout { Spacing = 0 };

            var mainGrid = new Grid
            {
                BackgroundColor = (Color)resources["BodyBackgroundColor"],
                RowSpacing = 0,
                Margin = new Thickness(5, 0),
                Padding = new Thickness(5, 8, 5, 0)
            };
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(44) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10) });

            // Header row: status, bet count, icons and score headers
            var headerStack = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetRow(headerStack, 0);
            Grid.SetColumn(headerStack, 0);

            var headerGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 2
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
                FontSize = 10,
                TextColor = Color.White,
                FontFamily = (string)resources["OswaldMedium"],
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(3, 0, 0, 0)
            };
            Grid.SetRow(lblDataOraManifestazione, 0);
            Grid.SetColumn(lblDataOraManifestazione, 0);
            lblDataOraManifestazione.SetBinding(Label.TextProperty, "StatoLive");
            headerGrid.Children.Add(lblDataOraManifestazione);

            lblCounter = new Label
            {
                FontSize = 10,
                TextColor = (Color)resources["LightGrayColor"],
                FontFamily = (string)resources["OswaldMedium"],
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            Grid.SetRow(lblCounter, 0);
            Grid.SetColumn(lblCounter, 1);
            lblCounter.SetBinding(Label.TextProperty, new Binding("NumeroScommesse", stringFormat: "| {0} >"));
            headerGrid.Children.Add(lblCounter);

            imgChatLive = new Image
            {
                Source = "chat_yellow",
                HeightRequest = 16,
                WidthRequest = 16,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                IsOpaque = true,
                Margin = new Thickness(3, 0, 0, 0)
            };
            Grid.SetRow(imgChatLive, 0);
            Grid.SetColumn(imgChatLive, 2);
            imgChatLive.SetBinding(VisualElement.IsVisibleProperty, "IsChatLive");
            headerGrid.Children.Add(imgChatLive);

            imgLive = new Image
            {
                Source = "icon_live_stream_white",
                HeightRequest = 16,
                WidthRequest = 16,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                IsOpaque = true,
                Margin = new Thickness(3, 0, 0, 0)
            };
            Grid.SetRow(imgLive, 0);
            Grid.SetColumn(imgLive, 3);
            imgLive.SetBinding(VisualElement.IsVisibleProperty, "IsLive");
            headerGrid.Children.Add(imgLive);

            lblPointHeader = new Label
            {
                WidthRequest = 30,
                FontSize = 10,
                FontFamily = (string)resources["OswaldMedium"],
                VerticalOptions = LayoutOptions.Start,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                MaxLines = 1
            };
            Grid.SetRow(lblPointHeader, 0);
            Grid.SetColumn(lblPointHeader, 5);
            lblPointHeader.SetBinding(Label.TextProperty, "HeaderLiveText1");
            lblPointHeader.SetBinding(VisualElement.IsVisibleProperty, "HeaderLiveTextVisible1");
            lblPointHeader.SetBinding(Label.TextColorProperty, "HeaderLiveTextColor1");
            headerGrid.Children.Add(lblPointHeader);

            lblSetScoreHeader = new Label
            {
                WidthRequest = 30,
                FontSize = 10,
                FontFamily = (string)resources["OswaldMedium"],
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                MaxLines = 1
            };
            Grid.SetRow(lblSetScoreHeader, 0);
            Grid.SetColumn(lblSetScoreHeader, 6);
            lblSetScoreHeader.SetBinding(Label.TextProperty, "HeaderLiveText2");
            lblSetScoreHeader.SetBinding(VisualElement.IsVisibleProperty, "HeaderLiveTextVisible2");
            lblSetScoreHeader.SetBinding(Label.TextColorProperty, "HeaderLiveTextColor2");
            headerGrid.Children.Add(lblSetScoreHeader);

            lblRisultatiHeader = new Label
            {
                WidthRequest = 30,
                FontSize = 10,
                FontFamily = (string)resources["OswaldMedium"],
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                MaxLines = 1
            };
            Grid.SetRow(lblRisultatiHeader, 0);
            Grid.SetColumn(lblRisultatiHeader, 7);
            lblRisultatiHeader.SetBinding(Label.TextProperty, "HeaderLiveText3");
            lblRisultatiHeader.SetBinding(VisualElement.IsVisibleProperty, "HeaderLiveTextVisible3");
            lblRisultatiHeader.SetBinding(Label.TextColorProperty, "HeaderLiveTextColor3");
            headerGrid.Children.Add(lblRisultatiHeader);

            headerStack.Children.Add(headerGrid);
            mainGrid.Children.Add(headerStack);

            lblTipoScommessa = new Label
            {
                FontSize = 10,
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontFamily = (string)resources["OswaldRegular"],
                TextColor = (Color)resources["LightGrayColor"],
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0)
            };
            Grid.SetRow(lblTipoScommessa, 0);
            Grid.SetColumn(lblTipoScommessa, 1);
            lblTipoScommessa.SetBinding(VisualElement.IsVisibleProperty, "IsTipoScommessaAperta");
            lblTipoScommessa.SetBinding(Label.TextProperty, "DescrizioneTipoScommessa");
            mainGrid.Children.Add(lblTipoScommessa);

            // Team row: name, red cards, serving marker and scores
            var teamGrid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 2,
                Padding = new Thickness(0),
                VerticalOptions = LayoutOptions.Start,
                MinimumHeightRequest = 44,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(teamGrid, 1);
            Grid.SetColumn(teamGrid, 0);

            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "ItemTappedCommand");
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            teamGrid.GestureRecognizers.Add(tapGesture);

            teamGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3) });
            teamGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            teamGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3) });
            teamGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            teamGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            teamGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            teamGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            lblSquadra1 = new Label
            {
                Margin = new Thickness(3, 0, 0, 0),
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12,
                FontFamily = (string)resources["RobotoCondensedLight"],
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.End,
                VerticalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                TranslationX = -7
            };
            Grid.SetRow(lblSquadra1, 0);
            Grid.SetColumn(lblSquadra1, 1);
            lblSquadra1.SetBinding(Label.TextProperty, "Squadra1");
            teamGrid.Children.Add(lblSquadra1);

            var redCardsBorder = new SfBorder
            {
                BorderColor = redCardColor,
                CornerRadius = new Thickness(2),
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End,
                TranslationY = -1,
                WidthRequest = 8
            };
            Grid.SetRow(redCardsBorder, 0);
            Grid.SetColumn(redCardsBorder, 3);
            redCardsBorder.SetBinding(VisualElement.IsVisibleProperty, "ExistCartelliniRossi1");

            lblCartelliniRossi1 = new Label
            {
                FontSize = 8,
                FontFamily = (string)resources["RobotoCondensedLight"],
                TextColor = Color.White,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = redCardColor,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            lblCartelliniRossi1.SetBinding(Label.TextProperty, "CartelliniRossi1");
            redCardsBorder.Content = lblCartelliniRossi1;
            teamGrid.Children.Add(redCardsBorder);

            boxServer1 = new BoxView
            {
                WidthRequest = 3,
                HeightRequest = 12,
                BackgroundColor = (Color)resources["EvidenceColor"],
                VerticalOptions = LayoutOptions.End,
                TranslationX = -5,
                TranslationY = -3
            };
            Grid.SetRow(boxServer1, 0);
            Grid.SetColumn(boxServer1, 2);
            boxServer1.SetBinding(VisualElement.IsVisibleProperty, "BoxServer1");
            teamGrid.Children.Add(boxServer1);

            lblPoint1 = new Label
            {
                WidthRequest = 30,
                FontSize = 10,
                FontFamily = (string)resources["OswaldMedium"],
                Padding = new Thickness(2),
                VerticalOptions = LayoutOptions.End,
                VerticalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                MaxLines = 1
            };
            Grid.SetRow(lblPoint1, 0);
            Grid.SetColumn(lblPoint1, 3);
            lblPoint1.SetBinding(VisualElement.IsVisibleProperty, "LiveTextVisible1");
            lblPoint1.SetBinding(Label.TextProperty, "PointScore1");
            lblPoint1.SetBinding(Label.TextColorProperty, "HeaderLiveTextColor1");
            teamGrid.Children.Add(lblPoint1);

            lblSetScore1 = new Label
            {
                WidthRequest = 30,
                FontSize = 10,
                FontFamily = (string)resources["OswaldMedium"],
                Padding = new Thickness(2),
                VerticalOptions = LayoutOptions.End,
                VerticalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                MaxLines = 1
            };
            Grid.SetRow(lblSetScore1, 0);
            Grid.SetColumn(lblSetScore1, 4);
            lblSetScore1.SetBinding(VisualElement.IsVisibleProperty, "LiveTextVisible2");
            lblSetScore1.SetBinding(Label.TextProperty, "SetScore1");
            lblSetScore1.SetBinding(Label.TextColorProperty, "HeaderLiveTextColor2");
            teamGrid.Children.Add(lblSetScore1);

            lblRisultati1 = new Label
            {
                WidthRequest = 30,
                FontSize = 10,
                FontFamily = (string)resources["OswaldMedium"],
                Padding = new Thickness(2),
                VerticalOptions = LayoutOptions.End,
                VerticalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                MaxLines = 1
            };
            Grid.SetRow(lblRisultati1, 0);
            Grid.SetColumn(lblRisultati1, 5);
            lblRisultati1.SetBinding(VisualElement.IsVisibleProperty, "LiveTextVisible3");
            lblRisultati1.SetBinding(Label.TextProperty, "Risultati1");
            lblRisultati1.SetBinding(Label.TextColorProperty, "HeaderLiveTextColor3");
            teamGrid.Children.Add(lblRisultati1);

            mainGrid.Children.Add(teamGrid);

            // Bet state when closed or suspended
            var statusGrid = new Grid
            {
                Margin = new Thickness(0, 0, 0, 0),
                RowSpacing = 0,
                Padding = new Thickness(0),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(statusGrid, 1);
            Grid.SetColumn(statusGrid, 1);

            var statusLabel = new Label
            {
                FontSize = 11,
                FontFamily = (string)resources["RobotoCondensedRegular"],
                TextColor = (Color)resources["LightGrayColor"],
                MinimumHeightRequest = 40,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.End,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.End
            };
            statusLabel.SetBinding(Label.TextProperty, "DescrizioneStatoScommessa");
            statusLabel.SetBinding(VisualElement.IsVisibleProperty, "IsTipoScommessaChiusaSospesa");
            statusGrid.Children.Add(statusLabel);

            mainGrid.Children.Add(statusGrid);
            rootLayout.Children.Add(mainGrid);

            var separator = new BoxView
            {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.5,
                Margin = new Thickness(10, 0, 10, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            separator.SetBinding(VisualElement.IsVisibleProperty, "Separator");
            rootLayout.Children.Add(separator);

            View = rootLayout;
        }
    }
}
