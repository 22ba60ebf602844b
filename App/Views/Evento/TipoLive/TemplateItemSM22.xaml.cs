/*
 * Builds a live-event list cell entirely in code: a header with live status, bet count, chat and
 * live icons and three score headers; a row with the second team, red cards, a serve marker and
 * three score columns; and an odds area with two EventoItem controls or a closed/suspended notice.
 * Nearly every control is bound to the cell's binding context, while each EventoItem takes Evento1
 * or Evento2 as its own.
 */
using App.Models;
using Syncfusion.SfNumericUpDown.XForms;
using Syncfusion.XForms.Border;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoLive
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemSM22 : ViewCell
    {
        /// <summary>
        /// Used by ItemTemplateEventoSelector: builds the cell, then gives each event item the
        /// competition, the hosting view, the streaming flag and the slip type.
        /// </summary>
        public TemplateItemSM22(SharedLayer.Models.ManifestazioneModel manifestazione, global::App.Interfaces.IView view, bool streaming, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello tipoCarrello)
        {
            // Any failure goes to App.ManageException and is swallowed, so the cell can be left
            // partly configured.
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
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// All these are null until InitializeComponent assigns them.
        /// </summary>
        private BoxView boxServer1;
        private Image imgChatLive;
        private Image imgLive;
        private EventoItem itemEvento1;
        private EventoItem itemEvento2;
        private Label lblCartelliniRossi1;
        private Label lblCounter;
        private Label lblDataOraManifestazione;
        private Label lblPoint2;
        private Label lblPointHeader;
        private Label lblRisultati2;
        private Label lblRisultatiHeader;
        private Label lblSetScore2;
        private Label lblSetScoreHeader;
        private Label lblSquadra2;
        private Label lblTipoScommessa;

        /// <summary>
        /// Builds the layout only and leaves the items' competition, view, streaming and slip
        /// settings unassigned.
        /// </summary>
        public TemplateItemSM22()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Throws if the key is absent or its value is not a T.
        /// </summary>
        private static T GetResource<T>(string key)
        {
            return (T)Application.Current.Resources[key];
        }

        /// <summary>
        /// Splits the width 60/40 between the team side and the odds side, with rows sized auto, 44
        /// and 10.
        /// </summary>
        private void InitializeComponent()
        {
            var redCardColor = Color.FromRgb(255, 49, 49);

            var root = new StackLayout { Spacing = 0 };

            var mainGrid = new Grid
            {
                BackgroundColor = GetResource<Color>("BodyBackgroundColor"),
                RowSpacing = 0,
                Margin = new Thickness(5, 0),
                Padding = new Thickness(5, 8, 5, 0)
            };
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(.60, GridUnitType.Star) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(.40, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(44) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10) });

            // Header: status, counter, icons and live score headers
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
                FontFamily = GetResource<string>("OswaldMedium"),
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
                TextColor = GetResource<Color>("LightGrayColor"),
                FontFamily = GetResource<string>("OswaldMedium"),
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
                TranslationX = -2,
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
                FontFamily = GetResource<string>("OswaldMedium"),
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
                FontFamily = GetResource<string>("OswaldMedium"),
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
                FontFamily = GetResource<string>("OswaldMedium"),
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

            // Bet type description
            lblTipoScommessa = new Label
            {
                FontSize = 10,
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontFamily = GetResource<string>("OswaldRegular"),
                TextColor = GetResource<Color>("LightGrayColor"),
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0)
            };
            Grid.SetRow(lblTipoScommessa, 0);
            Grid.SetColumn(lblTipoScommessa, 1);
            lblTipoScommessa.SetBinding(VisualElement.IsVisibleProperty, "IsTipoScommessaAperta");
            lblTipoScommessa.SetBinding(Label.TextProperty, "DescrizioneTipoScommessa");
            mainGrid.Children.Add(lblTipoScommessa);

            // Team row with live values
            var teamGrid = new Grid
            {
                RowSpacing = 0,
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

            lblSquadra2 = new Label
            {
                Margin = new Thickness(3, 0, 0, 0),
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12,
                FontFamily = GetResource<string>("RobotoCondensedLight"),
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Start,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                TranslationX = -7
            };
            Grid.SetRow(lblSquadra2, 0);
            Grid.SetColumn(lblSquadra2, 1);
            lblSquadra2.SetBinding(Label.TextProperty, "Squadra2");
            teamGrid.Children.Add(lblSquadra2);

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
                FontFamily = GetResource<string>("RobotoCondensedLight"),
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
                BackgroundColor = GetResource<Color>("EvidenceColor"),
                VerticalOptions = LayoutOptions.End,
                TranslationX = -5,
                TranslationY = -3
            };
            Grid.SetRow(boxServer1, 0);
            Grid.SetColumn(boxServer1, 2);
            boxServer1.SetBinding(VisualElement.IsVisibleProperty, "BoxServer1");
            teamGrid.Children.Add(boxServer1);

            lblPoint2 = new Label
            {
                WidthRequest = 30,
                FontSize = 10,
                FontFamily = GetResource<string>("OswaldMedium"),
                Padding = new Thickness(2),
                VerticalOptions = LayoutOptions.Start,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                MaxLines = 1
            };
            Grid.SetRow(lblPoint2, 1);
            Grid.SetColumn(lblPoint2, 3);
            lblPoint2.SetBinding(VisualElement.IsVisibleProperty, "LiveTextVisible1");
            lblPoint2.SetBinding(Label.TextProperty, "PointScore2");
            lblPoint2.SetBinding(Label.TextColorProperty, "HeaderLiveTextColor1");
            teamGrid.Children.Add(lblPoint2);

            lblSetScore2 = new Label
            {
                WidthRequest = 30,
                FontSize = 10,
                FontFamily = GetResource<string>("OswaldMedium"),
                Padding = new Thickness(2),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                MaxLines = 1
            };
            Grid.SetRow(lblSetScore2, 1);
            Grid.SetColumn(lblSetScore2, 4);
            lblSetScore2.SetBinding(VisualElement.IsVisibleProperty, "LiveTextVisible2");
            lblSetScore2.SetBinding(Label.TextProperty, "SetScore2");
            lblSetScore2.SetBinding(Label.TextColorProperty, "HeaderLiveTextColor2");
            teamGrid.Children.Add(lblSetScore2);

            lblRisultati2 = new Label
            {
                WidthRequest = 30,
                FontSize = 10,
                FontFamily = GetResource<string>("OswaldMedium"),
                Padding = new Thickness(2),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                MaxLines = 1
            };
            Grid.SetRow(lblRisultati2, 1);
            Grid.SetColumn(lblRisultati2, 5);
            lblRisultati2.SetBinding(VisualElement.IsVisibleProperty, "LiveTextVisible3");
            lblRisultati2.SetBinding(Label.TextProperty, "Risultati2");
            lblRisultati2.SetBinding(Label.TextColorProperty, "HeaderLiveTextColor3");
            teamGrid.Children.Add(lblRisultati2);

            mainGrid.Children.Add(teamGrid);

            // Odds or closed/suspended notice
            var oddsContainer = new Grid
            {
                Margin = new Thickness(0, 0, 0, 0),
                RowSpacing = 0,
                Padding = new Thickness(0),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(oddsContainer, 1);
            Grid.SetColumn(oddsContainer, 1);

            var oddsGrid = new Grid
            {
                ColumnSpacing = 4,
                MinimumHeightRequest = 40
            };
            oddsGrid.SetBinding(VisualElement.IsVisibleProperty, "IsTipoScommessaAperta");
            oddsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            oddsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            oddsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });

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

            var lblStatoScommessa = new Label
            {
                FontSize = 11,
                FontFamily = GetResource<string>("RobotoCondensedRegular"),
                TextColor = GetResource<Color>("LightGrayColor"),
                MinimumHeightRequest = 40,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.End,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.End
            };
            lblStatoScommessa.SetBinding(Label.TextProperty, "DescrizioneStatoScommessa");
            lblStatoScommessa.SetBinding(VisualElement.IsVisibleProperty, "IsTipoScommessaChiusaSospesa");
            oddsContainer.Children.Add(lblStatoScommessa);

            mainGrid.Children.Add(oddsContainer);
            root.Children.Add(mainGrid);

            var separator = new BoxView
            {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.5,
                Margin = new Thickness(10, 0, 10, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            separator.SetBinding(VisualElement.IsVisibleProperty, "Separator");
            root.Children.Add(separator);

            View = root;
        }
    }
}
