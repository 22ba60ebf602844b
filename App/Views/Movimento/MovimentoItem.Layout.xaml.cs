/*
 * Builds in code the visual tree of one movement card. The card is a bordered container with a
 * bound colour, holding a header row, a row with issue and update dates, and a body of amounts
 * with two overlapping cash-out areas. InitializeComponent assembles everything top-down and
 * assigns Content at the end. It calls the static helpers CreateDateGrid, CreateIconRow,
 * CreateValueLabel and CreateCaptionLabel to produce repeated pieces. Displayed values come from
 * bindings by property name, so they resolve against whatever BindingContext the view receives.
 * The cash-out controls are kept in fields and start hidden.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using App.Controls;
using Syncfusion.XForms.Border;

namespace App.Views.Movimento 
{
	public partial class MovimentoItem : ContentView
	{
		/// <summary>
		/// These elements are kept in fields rather than locals so other members of the class can
		/// reach them; each is null until InitializeComponent has run.
		/// </summary>
		private SfBorder borderContainer;
		private Grid gridContainer;
		private Grid movimentoItem;
		private StackLayout stackCashout;
		private Image eyeNoRealtime;
		private Button btnCashout;
		private Grid stackCashoutRealTime;
		private Image eyeRealtime;
		private CashoutButton cashoutRealTime;

		private void InitializeComponent ()
		{
			// In the "Selected" visual state the background becomes Transparent, so a host that
			// puts this view into that state shows no selection colour behind the card.
			var selectedState = new VisualState { Name = "Selected" };
			selectedState.Setters.Add (new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
			var commonStates = new VisualStateGroup { Name = "CommonStates" };
			commonStates.States.Add (selectedState);
			VisualStateManager.GetVisualStateGroups (this).Add (commonStates);

			// The font family name is read once and shared by all grey labels. The resource
			// indexer throws if the "OswaldLight" key is missing, so application resources must be
			// loaded before this view is constructed.
			var oswaldLight = (string)Application.Current.Resources["OswaldLight"];

			// Header: state, remaining time and type
			var headerGrid = new Grid ();
			// Column layout: the state is sized to its text, the remaining time takes all leftover
			// width, the separator gets a fixed 20 units, and the type is sized to its text at the
			// right edge.
			headerGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
			headerGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
			headerGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (20) });
			headerGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });

			var statoLabel = new Label
			{
				FontSize = 12,
				TextColor = Color.White,
				VerticalOptions = LayoutOptions.FillAndExpand,
				VerticalTextAlignment = TextAlignment.Center
			};
			statoLabel.SetBinding (Label.TextProperty, "DescrizioneStato");
			headerGrid.Children.Add (statoLabel, 0, 0);

			var tempoLabel = new Label
			{
				FontSize = 11,
				FontFamily = oswaldLight,
				TextColor = Color.LightGray,
				VerticalOptions = LayoutOptions.FillAndExpand,
				VerticalTextAlignment = TextAlignment.Center
			};
			tempoLabel.SetBinding (Label.TextProperty, "DescrizioneTempoRimanente");
			headerGrid.Children.Add (tempoLabel, 1, 0);

			var separatorLabel = new Label
			{
				Text = " | ",
				FontSize = 11,
				FontFamily = oswaldLight,
				TextColor = Color.LightGray,
				VerticalOptions = LayoutOptions.FillAndExpand,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Center
			};
			headerGrid.Children.Add (separatorLabel, 2, 0);

			var tipoLabel = new Label
			{
				FontSize = 11,
				FontFamily = oswaldLight,
				TextColor = Color.LightGray,
				Margin = new Thickness (0, 0, 10, 0),
				VerticalOptions = LayoutOptions.FillAndExpand,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.End
			};
			tipoLabel.SetBinding (Label.TextProperty, "Tipo");
			headerGrid.Children.Add (tipoLabel, 3, 0);

			var headerStack = new StackLayout { Padding = new Thickness (10, 0) };
			headerStack.Children.Add (headerGrid);

			// Subtitle: issue and update date/time
			var emessoGrid = CreateDateGrid ("Emesso", "EmissioneOra", "EmissioneData");
			var aggiornatoGrid = CreateDateGrid ("Aggiornato", "AggiornamentoOra", "AggiornamentoData");

			var subTitleGrid = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };
			subTitleGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
			subTitleGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
			subTitleGrid.Children.Add (emessoGrid, 0, 0);
			subTitleGrid.Children.Add (aggiornatoGrid, 1, 0);

			var subTitleStack = new StackLayout { Padding = new Thickness (10, 0) };
			// The subtitle strip has its own bound background, separate from the container colour
			// that shows behind the header.
			subTitleStack.SetBinding (VisualElement.BackgroundColorProperty, "BackgroundColorSubTitle");
			subTitleStack.Children.Add (subTitleGrid);

			// Body: description and amounts
			var importiGrid = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				RowSpacing = 0,
				Margin = new Thickness (0, 0, 64, 10)
			};
			// The Auto column takes the potential win's text width. The star columns split what is
			// left 4:3:3; with 300 units left, that gives 120, 90 and 90. The grid's 64-unit right
			// margin leaves a strip wider than the 60-unit Cash Out button for the end-aligned
			// cash-out controls.
			importiGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (0.4, GridUnitType.Star) });
			importiGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (0.3, GridUnitType.Star) });
			importiGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
			importiGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (0.3, GridUnitType.Star) });
			// Each value sits bottom-aligned in the upper half-row and is shifted 2 down. Its
			// caption sits top-aligned in the lower half-row and is shifted 2 up, so each pair
			// reads as one block across the row boundary.
			importiGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (0.5, GridUnitType.Star) });
			importiGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (0.5, GridUnitType.Star) });

			var descrizioneLabel = CreateValueLabel (FontAttributes.Bold, TextAlignment.Start);
			descrizioneLabel.SetBinding (Label.TextProperty, "Descrizione");
			importiGrid.Children.Add (descrizioneLabel, 0, 0);

			var importoGiocatoLabel = CreateValueLabel (FontAttributes.None, TextAlignment.End);
			importoGiocatoLabel.SetBinding (Label.TextProperty, "ImportoGiocato");
			importiGrid.Children.Add (importoGiocatoLabel, 1, 0);

			var vincitaLabel = CreateValueLabel (FontAttributes.None, TextAlignment.End);
			vincitaLabel.SetBinding (Label.TextProperty, "VincitaPotenzialeFormatted");
			importiGrid.Children.Add (vincitaLabel, 2, 0);

			var importoPagatoLabel = CreateValueLabel (FontAttributes.None, TextAlignment.End);
			importoPagatoLabel.SetBinding (Label.TextProperty, "ImportoPagato");
			// The paid amount and its caption both bind IsVisible to PagatoVisible, so the fourth
			// column's value and caption appear and disappear together.
			importoPagatoLabel.SetBinding (VisualElement.IsVisibleProperty, "PagatoVisible");
			importiGrid.Children.Add (importoPagatoLabel, 3, 0);

			var quotaLabel = CreateCaptionLabel (oswaldLight, TextAlignment.Start);
			quotaLabel.SetBinding (Label.TextProperty, "DescrizioneQuota");
			// The odds caption has its own visibility binding. Hiding it leaves the description
			// above it in place.
			quotaLabel.SetBinding (VisualElement.IsVisibleProperty, "QuotaVisible");
			importiGrid.Children.Add (quotaLabel, 0, 1);

			var importoGiocatoCaption = CreateCaptionLabel (oswaldLight, TextAlignment.End);
			importoGiocatoCaption.Text = "Importo Giocato";
			importiGrid.Children.Add (importoGiocatoCaption, 1, 1);

			var vincitaCaption = CreateCaptionLabel (oswaldLight, TextAlignment.End);
			vincitaCaption.Text = "Vincita Potenziale";
			importiGrid.Children.Add (vincitaCaption, 2, 1);

			var pagatoCaption = CreateCaptionLabel (oswaldLight, TextAlignment.End);
			pagatoCaption.SetBinding (Label.TextProperty, "DescrizionePagato");
			pagatoCaption.SetBinding (VisualElement.IsVisibleProperty, "PagatoVisible");
			importiGrid.Children.Add (pagatoCaption, 3, 1);

			// Cash out without real time
			eyeNoRealtime = new Image
			{
				Source = "icon_eye_darkblue",
				WidthRequest = 24,
				TranslationY = 5
			};
			// This icon shares the EyeVisible binding with eyeRealtime. It only shows while its
			// parent stackCashout is visible, because a hidden parent hides its children.
			eyeNoRealtime.SetBinding (VisualElement.IsVisibleProperty, "EyeVisible");

			// The button has no visibility binding, so it stays hidden until its IsVisible is set
			// in code.
			btnCashout = new Button
			{
				IsVisible = false,
				Text = "Cash Out",
				Padding = new Thickness (0),
				FontSize = 8,
				WidthRequest = 60,
				HeightRequest = 20,
				MinimumHeightRequest = 20,
				HorizontalOptions = LayoutOptions.Center,
				TextColor = Color.White,
				BackgroundColor = (Color)Application.Current.Resources["EvidenceColor"]
			};
			// The handler is attached once here, when the view is built.
			btnCashout.Clicked += ShowCashingOut;

			stackCashout = new StackLayout
			{
				IsVisible = false,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			stackCashout.Children.Add (eyeNoRealtime);
			stackCashout.Children.Add (btnCashout);

			// Cash out in real time
			eyeRealtime = new Image
			{
				Source = "icon_eye_darkblue",
				WidthRequest = 24,
				VerticalOptions = LayoutOptions.End,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				TranslationY = -28
			};
			// Because of the same EyeVisible binding, this icon only appears when
			// stackCashoutRealTime, which starts hidden, is made visible.
			eyeRealtime.SetBinding (VisualElement.IsVisibleProperty, "EyeVisible");

			cashoutRealTime = new CashoutButton { HorizontalOptions = LayoutOptions.EndAndExpand };
			cashoutRealTime.SetBinding (VisualElement.IsVisibleProperty, "CashoutButtonVisible");

			stackCashoutRealTime = new Grid
			{
				IsVisible = false,
				VerticalOptions = LayoutOptions.EndAndExpand,
				Margin = new Thickness (0, 0, 0, 3)
			};
			stackCashoutRealTime.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
			// Added without a position, the icon lands in cell 0,0, the same cell as
			// cashoutRealTime. Its TranslationY of -28 lifts it above the button without adding a
			// row. Since it is added first, the button draws over it where they overlap.
			stackCashoutRealTime.Children.Add (eyeRealtime);
			stackCashoutRealTime.Children.Add (cashoutRealTime, 0, 0);

			movimentoItem = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			movimentoItem.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
			movimentoItem.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
			// The overload takes left, right (exclusive), top and bottom, so 0, 2, 0, 1 spans both
			// columns of row 0. The real-time cash-out grid gets the same span and overlays the
			// amounts. stackCashout covers only the right column.
			movimentoItem.Children.Add (importiGrid, 0, 2, 0, 1);
			movimentoItem.Children.Add (stackCashout, 1, 0);
			movimentoItem.Children.Add (stackCashoutRealTime, 0, 2, 0, 1);

			var bodyStack = new StackLayout
			{
				Padding = new Thickness (10, 0),
				Margin = new Thickness (0, 0, 0, 7),
				Background = new SolidColorBrush (Color.White)
			};
			bodyStack.Children.Add (movimentoItem);

			// Container
			gridContainer = new Grid
			{
				RowSpacing = 0,
				ColumnSpacing = 0
			};
			// The container colour shows behind the header stack, which has no background of its
			// own, and sits behind the white state text.
			gridContainer.SetBinding (VisualElement.BackgroundColorProperty, "BackgroundColorStato");
			gridContainer.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
			// Row heights 25 + 35 + 90 add up to the border's HeightRequest of 150. Changing one
			// without the other either clips the body or leaves a gap.
			gridContainer.RowDefinitions.Add (new RowDefinition { Height = new GridLength (25) });
			gridContainer.RowDefinitions.Add (new RowDefinition { Height = new GridLength (35) });
			gridContainer.RowDefinitions.Add (new RowDefinition { Height = new GridLength (90) });
			gridContainer.Children.Add (headerStack, 0, 0);
			gridContainer.Children.Add (subTitleStack, 0, 1);
			gridContainer.Children.Add (bodyStack, 0, 2);

			borderContainer = new SfBorder
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HeightRequest = 150
			};
			// The corner radius is bound, so each item can round its corners differently.
			borderContainer.SetBinding (SfBorder.CornerRadiusProperty, "BorderStato");
			borderContainer.Content = gridContainer;

			var rootStack = new StackLayout
			{
				Spacing = 0,
				Padding = new Thickness (0),
				Margin = new Thickness (0, 5)
			};
			rootStack.Children.Add (borderContainer);

			// Content is assigned only after the tree is complete, so the view never shows a
			// partly built layout.
			Content = rootStack;
		}

		/// <summary>
		/// Returns a three-column block: a bold title sized to its text, a hairline separator, and
		/// a stack with a time row above a date row.
		/// </summary>
		private static Grid CreateDateGrid (string title, string oraPath, string dataPath)
		{
			var grid = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
			// The absolute 0.5-unit column matches the BoxView's 0.5 WidthRequest, giving a thin
			// vertical line. The star column gives the time and date rows all remaining width.
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (0.5) });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });

			var titleLabel = new Label
			{
				Text = title,
				FontSize = 12,
				FontAttributes = FontAttributes.Bold,
				TextColor = Color.Black,
				VerticalOptions = LayoutOptions.FillAndExpand,
				VerticalTextAlignment = TextAlignment.Center
			};
			grid.Children.Add (titleLabel, 0, 0);

			var separator = new BoxView
			{
				WidthRequest = 0.5,
				HeightRequest = 20,
				BackgroundColor = Color.Gray,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			grid.Children.Add (separator, 1, 0);

			var dateStack = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				Spacing = 0,
				Padding = new Thickness (0, 2)
			};
			// The time row and the date row use different icons. Each label binds to the path
			// passed in, so one helper serves both Emesso and Aggiornato.
			dateStack.Children.Add (CreateIconRow ("icon_corse_oggi_darkblue", oraPath));
			dateStack.Children.Add (CreateIconRow ("icon_antepost_darkblue", dataPath));
			grid.Children.Add (dateStack, 2, 0);

			return grid;
		}

		/// <summary>
		/// Builds a horizontal row of a 12-unit icon followed by a small label bound to the given
		/// path.
		/// </summary>
		private static StackLayout CreateIconRow (string icon, string path)
		{
			var row = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Spacing = 0
			};
			row.Children.Add (new Image { Source = icon, WidthRequest = 12 });

			var label = new Label
			{
				FontSize = 9,
				Margin = new Thickness (5, 0)
			};
			// The label's 5-unit horizontal margin keeps its text apart from the icon, since the
			// row itself has zero spacing.
			label.SetBinding (Label.TextProperty, path);
			row.Children.Add (label);

			return row;
		}

		/// <summary>
		/// Value labels are 14 points, black, bottom-aligned and shifted 2 down toward their
		/// caption. Only the weight and horizontal alignment vary by caller.
		/// </summary>
		private static Label CreateValueLabel (FontAttributes attributes, TextAlignment horizontalAlignment)
		{
			return new Label
			{
				FontSize = 14,
				FontAttributes = attributes,
				TextColor = Color.Black,
				TranslationY = 2,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = horizontalAlignment,
				VerticalTextAlignment = TextAlignment.End
			};
		}

		/// <summary>
		/// Caption labels are 9 points in the given font, dim grey, top-aligned and shifted 2 up
		/// toward the value above. Only the font and horizontal alignment vary by caller.
		/// </summary>
		private static Label CreateCaptionLabel (string fontFamily, TextAlignment horizontalAlignment)
		{
			return new Label
			{
				FontFamily = fontFamily,
				FontSize = 9,
				FontAttributes = FontAttributes.None,
				TextColor = Color.DimGray,
				TranslationY = -2,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = horizontalAlignment,
				VerticalTextAlignment = TextAlignment.Start
			};
		}
    }
}
