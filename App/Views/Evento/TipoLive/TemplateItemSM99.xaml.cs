/*
 * Builds, entirely in code, the visual tree of one list cell for a live match: a header line with
 * a status text, a counter, two icons and up to three score column titles, then one row with the
 * name from Squadra1, a red-card badge, a serve marker and three score cells, a state label on the
 * right, and an optional separator underneath. The constructor calls InitializeComponent, which
 * creates the named controls, registers them in the cell's name scope, configures and nests them
 * in grids, and finally assigns the root to View. Every shown value comes from a binding path on
 * the cell's BindingContext, so content follows whatever object the list assigns as context.
 * Colors and font families are looked up by key in Application.Current.Resources while the tree is
 * built, so those keys must be present before the first cell is created.
 */
using Syncfusion.XForms.Border;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoLive
{
    public partial class TemplateItemSM99 : ViewCell
    {
        /// <summary>
        /// Used by ItemTemplateEventoSelector. This cell shows only the match header, bound to its
        /// BindingContext, and has no event items, so the arguments are not read.
        /// </summary>
        public TemplateItemSM99(SharedLayer.Models.ManifestazioneModel manifestazione, global::App.Interfaces.IView view, bool streaming, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello tipoCarrello)
        {
            // A failure anywhere while building the tree, such as a missing resource key or a
            // failed cast, is caught here and handed to App.ManageException instead of reaching
            // the list that creates the cell. Because View is assigned as the last step of
            // InitializeComponent, a cell that fails this way is returned without content.
            try
            {
                InitializeComponent();
            }
            catch (System.Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// These fields are the controls InitializeComponent creates first, then registers by name
        /// and finally configures and places; unnamed containers and the state label and separator
        /// are locals and are not reachable afterwards.
        /// </summary>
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
        /// Works in three phases in a fixed order: create the named controls, register them in the
        /// name scope, then configure and attach them. View is set only after every child has been
        /// attached to the root layout.
        /// </summary>
        void InitializeComponent ()
        {
            // The lookup result is cast by each caller to Color or string, so a key that exists
            // but holds another type fails at that cast with an InvalidCastException rather than
            // inside the lookup.
            object Resource (string key) => Application.Current.Resources[key];

            lblDataOraManifestazione = new Label ();
            lblCounter = new Label ();
            imgChatLive = new Image ();
            imgLive = new Image ();
            lblPointHeader = new Label ();
            lblSetScoreHeader = new Label ();
            lblRisultatiHeader = new Label ();
            lblTipoScommessa = new Label ();
            lblSquadra1 = new Label ();
            lblCartelliniRossi1 = new Label ();
            boxServer1 = new BoxView ();
            lblPoint1 = new Label ();
            lblSetScore1 = new Label ();
            lblRisultati1 = new Label ();

            // Reuses a name scope already attached to the cell when there is one, otherwise
            // creates one, then attaches it so FindByName on this cell resolves the names
            // registered below. RegisterName throws if a name is already present in the scope, and
            // that would end up in the constructor's catch.
            var nameScope = NameScope.GetNameScope (this) ?? new NameScope ();
            NameScope.SetNameScope (this, nameScope);
            void Register (string name, Element element)
            {
                nameScope.RegisterName (name, element);
                // StyleId is filled with the registered name only when it is still null, so a
                // StyleId set earlier is kept.
                if (element.StyleId == null)
                    element.StyleId = name;
            }
            Register ("lblDataOraManifestazione", lblDataOraManifestazione);
            Register ("lblCounter", lblCounter);
            Register ("imgChatLive", imgChatLive);
            Register ("imgLive", imgLive);
            Register ("lblPointHeader", lblPointHeader);
            Register ("lblSetScoreHeader", lblSetScoreHeader);
            Register ("lblRisultatiHeader", lblRisultatiHeader);
            Register ("lblTipoScommessa", lblTipoScommessa);
            Register ("lblSquadra1", lblSquadra1);
            Register ("lblCartelliniRossi1", lblCartelliniRossi1);
            Register ("boxServer1", boxServer1);
            Register ("lblPoint1", lblPoint1);
            Register ("lblSetScore1", lblSetScore1);
            Register ("lblRisultati1", lblRisultati1);

            // A single color value is used both for the badge border and for the badge label's
            // background, so the border and its fill match.
            var redCardColor = Color.FromRgb (255, 49, 49);

            var rootLayout = new StackLayout { Spacing = 0 };

            // Two star columns at 0.60 and 0.40 split the remaining width 60:40. With a cell 360
            // wide, margin 5 and padding 5 on each side leave 340, the default column spacing of 6
            // leaves 334, giving about 200 and 134. Rows are an auto header, a fixed 44 row for
            // the match line and a fixed 10 row that holds no child and only adds
            // background-colored space.
            var mainGrid = new Grid
            {
                BackgroundColor = (Color)Resource ("BodyBackgroundColor"),
                RowSpacing = 0,
                Margin = new Thickness (5, 0),
                Padding = new Thickness (5, 8, 5, 0)
            };
            mainGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (0.60, GridUnitType.Star) });
            mainGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (0.40, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (44) });
            mainGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (10) });

            // Header row: status, counter, icons and score column titles
            var headerLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            // The header occupies only column 0 of row 0; lblTipoScommessa is later placed in
            // column 1 of the same row, so both share the header line.
            Grid.SetRow (headerLayout, 0);
            Grid.SetColumn (headerLayout, 0);

            var headerGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 2
            };
            // Columns 0 to 3 size to the status text, the counter and the two icons, column 4
            // takes all leftover width and so pushes columns 5 to 7 to the right edge. Those three
            // hold 30-wide titles with spacing 2, the same widths and spacing the score cells use
            // in the row below, so each title sits above its score.
            headerGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });

            Grid.SetRow (lblDataOraManifestazione, 0);
            Grid.SetColumn (lblDataOraManifestazione, 0);
            // Shown on a single line without wrapping, so a long StatoLive value is cut rather
            // than growing the header's height.
            lblDataOraManifestazione.SetBinding (Label.TextProperty, "StatoLive");
            lblDataOraManifestazione.MaxLines = 1;
            lblDataOraManifestazione.LineBreakMode = LineBreakMode.NoWrap;
            lblDataOraManifestazione.FontSize = 10;
            lblDataOraManifestazione.TextColor = Color.White;
            lblDataOraManifestazione.FontFamily = (string)Resource ("OswaldMedium");
            lblDataOraManifestazione.HorizontalOptions = LayoutOptions.Start;
            lblDataOraManifestazione.Margin = new Thickness (3, 0, 0, 0);
            headerGrid.Children.Add (lblDataOraManifestazione);

            Grid.SetRow (lblCounter, 0);
            Grid.SetColumn (lblCounter, 1);
            // The format wraps the bound count, so a NumeroScommesse of 12 is shown as "| 12 >".
            // StartAndExpand lets this label take extra horizontal space within its auto column.
            lblCounter.SetBinding (Label.TextProperty, new Binding ("NumeroScommesse", stringFormat: "| {0} >"));
            lblCounter.FontSize = 10;
            lblCounter.TextColor = (Color)Resource ("LightGrayColor");
            lblCounter.FontFamily = (string)Resource ("OswaldMedium");
            lblCounter.HorizontalOptions = LayoutOptions.StartAndExpand;
            headerGrid.Children.Add (lblCounter);

            Grid.SetRow (imgChatLive, 0);
            Grid.SetColumn (imgChatLive, 2);
            // Visibility follows IsChatLive while the image source is a fixed name; an invisible
            // icon takes no space in its auto column, so the following columns shift left.
            imgChatLive.SetBinding (VisualElement.IsVisibleProperty, "IsChatLive");
            imgChatLive.Source = "chat_yellow";
            imgChatLive.HeightRequest = 16;
            imgChatLive.WidthRequest = 16;
            imgChatLive.VerticalOptions = LayoutOptions.Start;
            imgChatLive.HorizontalOptions = LayoutOptions.Start;
            imgChatLive.IsOpaque = true;
            imgChatLive.Margin = new Thickness (3, 0, 0, 0);
            headerGrid.Children.Add (imgChatLive);

            Grid.SetRow (imgLive, 0);
            Grid.SetColumn (imgLive, 3);
            imgLive.SetBinding (VisualElement.IsVisibleProperty, "IsLive");
            imgLive.Source = "icon_live_stream_white";
            imgLive.HeightRequest = 16;
            imgLive.WidthRequest = 16;
            // TranslationX moves the drawn image 2 units left without changing its layout slot, so
            // nothing else in the header moves.
            imgLive.TranslationX = -2;
            imgLive.VerticalOptions = LayoutOptions.Start;
            imgLive.HorizontalOptions = LayoutOptions.Start;
            imgLive.IsOpaque = true;
            imgLive.Margin = new Thickness (3, 0, 0, 0);
            headerGrid.Children.Add (imgLive);

            Grid.SetRow (lblPointHeader, 0);
            Grid.SetColumn (lblPointHeader, 5);
            lblPointHeader.WidthRequest = 30;
            // Each of the three titles binds its own text, visibility and color paths, suffixed 1,
            // 2 and 3. The same color paths are bound again by the matching score cells in the row
            // below, so a title and its score always share one color source.
            lblPointHeader.SetBinding (Label.TextProperty, "HeaderLiveText1");
            lblPointHeader.SetBinding (VisualElement.IsVisibleProperty, "HeaderLiveTextVisible1");
            lblPointHeader.SetBinding (Label.TextColorProperty, "HeaderLiveTextColor1");
            lblPointHeader.FontSize = 10;
            lblPointHeader.FontFamily = (string)Resource ("OswaldMedium");
            lblPointHeader.VerticalOptions = LayoutOptions.Start;
            lblPointHeader.VerticalTextAlignment = TextAlignment.Start;
            lblPointHeader.HorizontalOptions = LayoutOptions.Fill;
            lblPointHeader.HorizontalTextAlignment = TextAlignment.Center;
            lblPointHeader.MaxLines = 1;
            headerGrid.Children.Add (lblPointHeader);

            Grid.SetRow (lblSetScoreHeader, 0);
            Grid.SetColumn (lblSetScoreHeader, 6);
            lblSetScoreHeader.WidthRequest = 30;
            lblSetScoreHeader.SetBinding (Label.TextProperty, "HeaderLiveText2");
            lblSetScoreHeader.SetBinding (VisualElement.IsVisibleProperty, "HeaderLiveTextVisible2");
            lblSetScoreHeader.SetBinding (Label.TextColorProperty, "HeaderLiveTextColor2");
            lblSetScoreHeader.FontSize = 10;
            lblSetScoreHeader.FontFamily = (string)Resource ("OswaldMedium");
            lblSetScoreHeader.VerticalOptions = LayoutOptions.Start;
            lblSetScoreHeader.HorizontalOptions = LayoutOptions.Fill;
            lblSetScoreHeader.HorizontalTextAlignment = TextAlignment.Center;
            lblSetScoreHeader.VerticalTextAlignment = TextAlignment.Start;
            lblSetScoreHeader.MaxLines = 1;
            headerGrid.Children.Add (lblSetScoreHeader);

            Grid.SetRow (lblRisultatiHeader, 0);
            Grid.SetColumn (lblRisultatiHeader, 7);
            lblRisultatiHeader.WidthRequest = 30;
            lblRisultatiHeader.SetBinding (Label.TextProperty, "HeaderLiveText3");
            lblRisultatiHeader.SetBinding (VisualElement.IsVisibleProperty, "HeaderLiveTextVisible3");
            lblRisultatiHeader.SetBinding (Label.TextColorProperty, "HeaderLiveTextColor3");
            lblRisultatiHeader.FontSize = 10;
            lblRisultatiHeader.FontFamily = (string)Resource ("OswaldMedium");
            lblRisultatiHeader.VerticalOptions = LayoutOptions.Start;
            lblRisultatiHeader.HorizontalOptions = LayoutOptions.Fill;
            lblRisultatiHeader.HorizontalTextAlignment = TextAlignment.Center;
            lblRisultatiHeader.VerticalTextAlignment = TextAlignment.Start;
            lblRisultatiHeader.MaxLines = 1;
            headerGrid.Children.Add (lblRisultatiHeader);

            headerLayout.Children.Add (headerGrid);
            mainGrid.Children.Add (headerLayout);

            // Placed in row 0, column 1 of the outer grid and aligned to the end, so it sits at
            // the right of the header line. It is shown only while IsTipoScommessaAperta is true
            // and is truncated at its tail to stay on one line.
            Grid.SetRow (lblTipoScommessa, 0);
            Grid.SetColumn (lblTipoScommessa, 1);
            lblTipoScommessa.SetBinding (VisualElement.IsVisibleProperty, "IsTipoScommessaAperta");
            lblTipoScommessa.SetBinding (Label.TextProperty, "DescrizioneTipoScommessa");
            lblTipoScommessa.FontSize = 10;
            lblTipoScommessa.MaxLines = 1;
            lblTipoScommessa.LineBreakMode = LineBreakMode.TailTruncation;
            lblTipoScommessa.FontFamily = (string)Resource ("OswaldRegular");
            lblTipoScommessa.TextColor = (Color)Resource ("LightGrayColor");
            lblTipoScommessa.HorizontalOptions = LayoutOptions.End;
            lblTipoScommessa.Margin = new Thickness (0);
            mainGrid.Children.Add (lblTipoScommessa);

            // Team row with red cards, serve marker and scores
            var teamGrid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 2,
                Padding = new Thickness (0),
                VerticalOptions = LayoutOptions.Start,
                MinimumHeightRequest = 44,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow (teamGrid, 1);
            Grid.SetColumn (teamGrid, 0);
            var tapGesture = new TapGestureRecognizer ();
            // The tap recognizer is attached only to this row, so taps on the header, the state
            // label or the separator do not run the command.
            tapGesture.SetBinding (TapGestureRecognizer.CommandProperty, "ItemTappedCommand");
            // The path "." binds the parameter to the BindingContext itself, so ItemTappedCommand
            // receives the whole item object rather than one of its properties.
            tapGesture.SetBinding (TapGestureRecognizer.CommandParameterProperty, ".");
            teamGrid.GestureRecognizers.Add (tapGesture);
            // Columns are a fixed 3-wide gap, a star column for the name that takes all leftover
            // width, a fixed 3-wide slot for the serve marker, and three auto columns for the
            // scores, which each request a width of 30.
            teamGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (3) });
            teamGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
            teamGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (3) });
            teamGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
            teamGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
            teamGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
            teamGrid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });

            lblSquadra1.Margin = new Thickness (3, 0, 0, 0);
            Grid.SetRow (lblSquadra1, 0);
            Grid.SetColumn (lblSquadra1, 1);
            lblSquadra1.SetBinding (Label.TextProperty, "Squadra1");
            lblSquadra1.MaxLines = 1;
            lblSquadra1.LineBreakMode = LineBreakMode.TailTruncation;
            lblSquadra1.FontSize = 12;
            lblSquadra1.FontFamily = (string)Resource ("RobotoCondensedLight");
            lblSquadra1.TextColor = Color.White;
            lblSquadra1.VerticalOptions = LayoutOptions.End;
            lblSquadra1.VerticalTextAlignment = TextAlignment.End;
            lblSquadra1.HorizontalOptions = LayoutOptions.FillAndExpand;
            lblSquadra1.HorizontalTextAlignment = TextAlignment.Start;
            // The left margin of 3 pushes the label right while TranslationX of −7 draws it left,
            // so the text appears 4 units before the start of its column, over the fixed gap,
            // without changing the layout.
            lblSquadra1.TranslationX = -7;
            teamGrid.Children.Add (lblSquadra1);

            // An 8-wide rounded border in the red color holds the count label, whose background is
            // the same red, so the badge reads as one solid shape. TranslationY lifts it 1 unit,
            // and the whole badge is shown only while ExistCartelliniRossi1 is true.
            var redCardsBorder = new SfBorder
            {
                BorderColor = redCardColor,
                CornerRadius = new Thickness (2),
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End,
                TranslationY = -1,
                WidthRequest = 8
            };
            Grid.SetRow (redCardsBorder, 0);
            Grid.SetColumn (redCardsBorder, 3);
            redCardsBorder.SetBinding (VisualElement.IsVisibleProperty, "ExistCartelliniRossi1");

            lblCartelliniRossi1.SetBinding (Label.TextProperty, "CartelliniRossi1");
            lblCartelliniRossi1.FontSize = 8;
            lblCartelliniRossi1.FontFamily = (string)Resource ("RobotoCondensedLight");
            lblCartelliniRossi1.TextColor = Color.White;
            lblCartelliniRossi1.Padding = new Thickness (0);
            lblCartelliniRossi1.Margin = new Thickness (0);
            lblCartelliniRossi1.VerticalOptions = LayoutOptions.Center;
            lblCartelliniRossi1.BackgroundColor = redCardColor;
            lblCartelliniRossi1.HorizontalOptions = LayoutOptions.FillAndExpand;
            lblCartelliniRossi1.VerticalTextAlignment = TextAlignment.Center;
            lblCartelliniRossi1.HorizontalTextAlignment = TextAlignment.Center;
            redCardsBorder.Content = lblCartelliniRossi1;
            teamGrid.Children.Add (redCardsBorder);

            Grid.SetRow (boxServer1, 0);
            Grid.SetColumn (boxServer1, 2);
            // The marker is a 3 by 12 bar shown only while BoxServer1 is true. Its translations
            // draw it 5 units left and 3 units up from its 3-wide slot, so it appears next to the
            // end of the name without affecting layout.
            boxServer1.SetBinding (VisualElement.IsVisibleProperty, "BoxServer1");
            boxServer1.WidthRequest = 3;
            boxServer1.HeightRequest = 12;
            boxServer1.BackgroundColor = (Color)Resource ("EvidenceColor");
            boxServer1.VerticalOptions = LayoutOptions.End;
            boxServer1.TranslationX = -5;
            boxServer1.TranslationY = -3;
            teamGrid.Children.Add (boxServer1);

            Grid.SetRow (lblPoint1, 0);
            Grid.SetColumn (lblPoint1, 3);
            lblPoint1.WidthRequest = 30;
            // Score visibility binds LiveTextVisible1 to 3, separate from the
            // HeaderLiveTextVisible paths used by the titles, so a title and its score can be
            // hidden independently while their color stays shared.
            lblPoint1.SetBinding (VisualElement.IsVisibleProperty, "LiveTextVisible1");
            lblPoint1.SetBinding (Label.TextProperty, "PointScore1");
            lblPoint1.FontSize = 10;
            lblPoint1.FontFamily = (string)Resource ("OswaldMedium");
            lblPoint1.SetBinding (Label.TextColorProperty, "HeaderLiveTextColor1");
            lblPoint1.Padding = new Thickness (2);
            lblPoint1.VerticalOptions = LayoutOptions.End;
            lblPoint1.VerticalTextAlignment = TextAlignment.End;
            lblPoint1.HorizontalOptions = LayoutOptions.Fill;
            lblPoint1.HorizontalTextAlignment = TextAlignment.Center;
            lblPoint1.MaxLines = 1;
            teamGrid.Children.Add (lblPoint1);

            Grid.SetRow (lblSetScore1, 0);
            Grid.SetColumn (lblSetScore1, 4);
            lblSetScore1.WidthRequest = 30;
            lblSetScore1.SetBinding (VisualElement.IsVisibleProperty, "LiveTextVisible2");
            // Same layout as the point cell to its left; only the bound text, visibility and color
            // paths change to the set-score variants.
            lblSetScore1.SetBinding (Label.TextProperty, "SetScore1");
            lblSetScore1.FontSize = 10;
            lblSetScore1.FontFamily = (string)Resource ("OswaldMedium");
            lblSetScore1.SetBinding (Label.TextColorProperty, "HeaderLiveTextColor2");
            lblSetScore1.Padding = new Thickness (2);
            lblSetScore1.VerticalOptions = LayoutOptions.End;
            lblSetScore1.VerticalTextAlignment = TextAlignment.End;
            lblSetScore1.HorizontalOptions = LayoutOptions.Fill;
            lblSetScore1.HorizontalTextAlignment = TextAlignment.Center;
            lblSetScore1.MaxLines = 1;
            teamGrid.Children.Add (lblSetScore1);

            Grid.SetRow (lblRisultati1, 0);
            Grid.SetColumn (lblRisultati1, 5);
            lblRisultati1.WidthRequest = 30;
            lblRisultati1.SetBinding (VisualElement.IsVisibleProperty, "LiveTextVisible3");
            // Same layout as the other two score cells, bound to the third set of paths, and
            // placed in the last auto column at the right edge of the row.
            lblRisultati1.SetBinding (Label.TextProperty, "Risultati1");
            lblRisultati1.FontSize = 10;
            lblRisultati1.FontFamily = (string)Resource ("OswaldMedium");
            lblRisultati1.SetBinding (Label.TextColorProperty, "HeaderLiveTextColor3");
            lblRisultati1.Padding = new Thickness (2);
            lblRisultati1.VerticalOptions = LayoutOptions.End;
            lblRisultati1.VerticalTextAlignment = TextAlignment.End;
            lblRisultati1.HorizontalOptions = LayoutOptions.Fill;
            lblRisultati1.HorizontalTextAlignment = TextAlignment.Center;
            lblRisultati1.MaxLines = 1;
            teamGrid.Children.Add (lblRisultati1);

            mainGrid.Children.Add (teamGrid);

            // Market state shown when the bet type is closed or suspended
            var statusGrid = new Grid
            {
                Margin = new Thickness (0, 0, 0, 0),
                RowSpacing = 0,
                Padding = new Thickness (0),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow (statusGrid, 1);
            Grid.SetColumn (statusGrid, 1);

            // The minimum height of 40 fits within the fixed 44 row, and the end alignments keep
            // the text at the bottom right of the column, level with the score cells.
            var statusLabel = new Label
            {
                FontSize = 11,
                FontFamily = (string)Resource ("RobotoCondensedRegular"),
                TextColor = (Color)Resource ("LightGrayColor"),
                MinimumHeightRequest = 40,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.End,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.End
            };
            statusLabel.SetBinding (Label.TextProperty, "DescrizioneStatoScommessa");
            statusLabel.SetBinding (VisualElement.IsVisibleProperty, "IsTipoScommessaChiusaSospesa");
            statusGrid.Children.Add (statusLabel);
            mainGrid.Children.Add (statusGrid);

            rootLayout.Children.Add (mainGrid);

            // The separator is added to the outer stack after the grid, so it lies below the
            // 10-high bottom row and outside the grid's margin and background. It is 0.5 high,
            // inset 10 on each side, and shown only while Separator is true.
            var separator = new BoxView
            {
                BackgroundColor = Color.Gray,
                HeightRequest = 0.5,
                Margin = new Thickness (10, 0, 10, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            separator.SetBinding (VisualElement.IsVisibleProperty, "Separator");
            rootLayout.Children.Add (separator);

            // Assigning View last means the cell gets its content only after every child is
            // attached and every binding is set.
            View = rootLayout;
        }
    }
}
