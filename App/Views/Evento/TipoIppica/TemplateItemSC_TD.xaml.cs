/*
 * Builds in code the full visual tree of one list cell for a runner entry: a five-column, four-row
 * grid holding the number and stall or shoeing image, the silks, the name with optional details,
 * the rider and rating row, the extra info, an odds box, a stats button, a linked event row and a
 * bottom separator. Every shown value comes from a binding against the cell's binding context, and
 * the only reference kept is the itemEvento1 field. Fonts, colors and converters are looked up by
 * key in the application resources while the tree is built, so those keys must be registered
 * before a cell is created. The small static factories give the repeated label styles that
 * InitializeComponent places.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
	public partial class TemplateItemSC_TD : ViewCell
	{
		/// <summary>
		/// The ResourceDictionary indexer throws when the key is absent, and the cast throws when
		/// the stored value is not a T, so a missing font, color or converter key fails while the
		/// cell is being built rather than later.
		/// </summary>
		private static T Resource<T> (string key)
		{
			return (T)Application.Current.Resources[key];
		}

		/// <summary>
		/// The divider binds its visibility to the same flag as the detail label that follows it,
		/// so hiding a detail also hides the "|" before it.
		/// </summary>
		private static Label CreateSeparatorLabel (string visiblePath)
		{
			var label = new Label {
				Text = "|",
				FontFamily = Resource<string> ("RobotoCondensedRegular"),
				TextColor = Color.White,
				FontSize = 15,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start
			};
			label.SetBinding (VisualElement.IsVisibleProperty, visiblePath);
			return label;
		}

		/// <summary>
		/// Text and visibility come from separate paths, and tail truncation keeps a long value to
		/// one line inside the horizontal name row.
		/// </summary>
		private static Label CreateDetailLabel (string textPath, string visiblePath)
		{
			var label = new Label {
				FontFamily = Resource<string> ("RobotoCondensedLight"),
				TextColor = Color.White,
				LineBreakMode = LineBreakMode.TailTruncation,
				FontSize = 12,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start
			};
			label.SetBinding (Label.TextProperty, textPath);
			label.SetBinding (VisualElement.IsVisibleProperty, visiblePath);
			return label;
		}

		/// <summary>
		/// Shared by the rider row and the rating label; bold only adds FontAttributes.Bold, and
		/// false keeps the default weight.
		/// </summary>
		private static Label CreateRiderLabel (string textPath, bool bold)
		{
			var label = new Label {
				FontFamily = Resource<string> ("RobotoCondensedLight"),
				TextColor = Color.White,
				FontSize = 12,
				VerticalOptions = LayoutOptions.End,
				HorizontalOptions = LayoutOptions.Start
			};
			if (bold)
				label.FontAttributes = FontAttributes.Bold;
			label.SetBinding (Label.TextProperty, textPath);
			return label;
		}

		/// <summary>
		/// Right-aligned and top-aligned so the text sits at the top right of its cell in the
		/// auto-width column 3.
		/// </summary>
		private static Label CreateAdditionalInfoLabel (string textPath)
		{
			var label = new Label {
				FontFamily = Resource<string> ("OswaldRegular"),
				TextColor = Resource<Color> ("LightYellowColor"),
				FontSize = 11,
				FontAttributes = FontAttributes.Bold,
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.End
			};
			label.SetBinding (Label.TextProperty, textPath);
			return label;
		}

		/// <summary>
		/// Builds the whole tree and assigns it to View only as the last step, so the cell shows
		/// nothing until every child is attached.
		/// </summary>
		private void InitializeComponent ()
		{
			var grid = new Grid {
				BackgroundColor = Resource<Color> ("BodyBackgroundColor"),
				Padding = new Thickness (10, 0),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				RowSpacing = 0,
				ColumnSpacing = 10
			};
			// Widths are 24 for the number, 38 to match the silks image WidthRequest, star for
			// name and rider, auto for extra info and odds, and 17 to match the stats icon
			// WidthRequest, with 10 of spacing between columns.
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (24) });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (38) });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (17) });
			// Rows 0 and 1 hold the main entry, row 2 the linked event (its inner grid also asks
			// for 30) and row 3 the separator, giving 25 + 30 + 30 + 12 = 97 of fixed height.
			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (25) });
			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (30) });
			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (30) });
			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (12) });

			// horse number, stall and shoeing
			var numberGrid = new Grid { RowSpacing = 0 };
			numberGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (24) });
			// The rows total 24.5 + 1 + 24.5 = 50, which fits inside the 55 of outer rows 0 and 1
			// that this grid spans.
			numberGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (24.5) });
			numberGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (1) });
			numberGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (24.5) });

			var numberLabel = new Label {
				FontFamily = Resource<string> ("RobotoCondensedBold"),
				TextColor = Resource<Color> ("EvidenceColor"),
				FontSize = 16,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start
			};
			numberLabel.SetBinding (Label.TextProperty, "NumeroCavallo");
			numberGrid.Children.Add (numberLabel, 0, 0);

			var numberSeparator = new BoxView {
				BackgroundColor = Color.Gray,
				HeightRequest = 0.1,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			numberGrid.Children.Add (numberSeparator, 0, 1);

			var stallLabel = new Label {
				FontFamily = Resource<string> ("RobotoCondensedLight"),
				TextColor = Color.White,
				FontSize = 14,
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.Start
			};
			// The stall label and the shoeing image share cell (0, 2); each binds its own
			// visibility flag, so the model decides which of the two appears.
			stallLabel.SetBinding (VisualElement.IsVisibleProperty, "IsTipoGaraGaloppo");
			stallLabel.SetBinding (Label.TextProperty, "Gabbia");
			numberGrid.Children.Add (stallLabel, 0, 2);

			var shoeingImage = new Image {
				HeightRequest = 20,
				MinimumHeightRequest = 20
			};
			shoeingImage.SetBinding (Image.SourceProperty, "ImageFerri");
			shoeingImage.SetBinding (VisualElement.IsVisibleProperty, "IsTipoGaraTrotto");
			numberGrid.Children.Add (shoeingImage, 0, 2);

			// Spanning two rows lets the number, divider and stall stack beside both the name row
			// and the rider row.
			grid.Children.Add (numberGrid, 0, 0);
			Grid.SetRowSpan (numberGrid, 2);

			// silks
			var silksLayout = new AbsoluteLayout { VerticalOptions = LayoutOptions.Center };
			var silksImage = new CachedImage {
				HeightRequest = 50,
				WidthRequest = 38,
				DownsampleToViewSize = true,
				Aspect = Aspect.AspectFit,
				HorizontalOptions = LayoutOptions.Center
			};
			silksImage.SetBinding (CachedImage.SourceProperty, "UrlGiubbaImageSource");
			silksLayout.Children.Add (silksImage);

			var stableImage = new Image ();
			stableImage.SetBinding (Image.SourceProperty, "ImageRapportoScuderia");
			AbsoluteLayout.SetLayoutFlags (stableImage, AbsoluteLayoutFlags.PositionProportional);
			// With PositionProportional, -0.3 and 0.2 are fractions of the free space while 16 by
			// 16 is absolute; in a 38-wide layout the free width is 38 - 16 = 22, so x = -0.3 * 22
			// = -6.6, leaving the badge partly left of the silks.
			AbsoluteLayout.SetLayoutBounds (stableImage, new Rectangle (-0.3, 0.2, 16, 16));
			silksLayout.Children.Add (stableImage);

			grid.Children.Add (silksLayout, 1, 0);
			Grid.SetRowSpan (silksLayout, 2);

			// name, sex, coat, age
			var nameLayout = new StackLayout { Orientation = StackOrientation.Horizontal };

			var nameButton = new SfButton {
				Margin = new Thickness (0, 0, 0, 0),
				PressedBackgroundColor = Color.Transparent
			};
			// The "." parameter passes the whole item to ItemInfoTappedCommand, which is resolved
			// on the item itself.
			nameButton.SetBinding (SfButton.CommandProperty, "ItemInfoTappedCommand");
			nameButton.SetBinding (SfButton.CommandParameterProperty, ".");
			nameButton.SetValue (SfButton.BackgroundColorProperty, Color.Transparent);

			var nameLabel = new Label {
				FontFamily = Resource<string> ("RobotoCondensedRegular"),
				FontSize = 15,
				TextDecorations = TextDecorations.Underline,
				LineBreakMode = LineBreakMode.TailTruncation,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start
			};
			nameLabel.SetBinding (Label.TextProperty, "NomeCavalloExtended");
			// Text color is not fixed but derived from NumeroArrivo through the converter resource
			// under that key.
			nameLabel.SetBinding (Label.TextColorProperty, new Binding ("NumeroArrivo", converter: Resource<IValueConverter> ("NomeCavalloColorConverter")));
			nameButton.Content = nameLabel;
			nameLayout.Children.Add (nameButton);

			// Each separator and detail pair shares one visibility flag, so sex, coat and age can
			// each be dropped on its own without a stray divider.
			nameLayout.Children.Add (CreateSeparatorLabel ("IsSessoVisible"));
			nameLayout.Children.Add (CreateDetailLabel ("Sesso", "IsSessoVisible"));
			nameLayout.Children.Add (CreateSeparatorLabel ("IsMantelloVisible"));
			nameLayout.Children.Add (CreateDetailLabel ("Mantello", "IsMantelloVisible"));
			nameLayout.Children.Add (CreateSeparatorLabel ("IsEtaVisible"));
			nameLayout.Children.Add (CreateDetailLabel ("Eta", "IsEtaVisible"));

			grid.Children.Add (nameLayout, 2, 0);

			// rider, weight, rating, blinkers
			var riderLayout = new StackLayout {
				VerticalOptions = LayoutOptions.Start,
				Orientation = StackOrientation.Vertical,
				Spacing = 0
			};

			// TranslationY shifts the rows up only when drawn, by 4 and 6, without changing their
			// measured size or the grid row height.
			var riderRow = new StackLayout {
				VerticalOptions = LayoutOptions.Center,
				Orientation = StackOrientation.Horizontal,
				Spacing = 1,
				TranslationY = -4
			};
			riderRow.Children.Add (CreateRiderLabel ("FantinoDriver", true));
			riderRow.Children.Add (CreateRiderLabel ("PesoDistanza", false));
			riderLayout.Children.Add (riderRow);

			var ratingRow = new StackLayout {
				VerticalOptions = LayoutOptions.Center,
				Orientation = StackOrientation.Horizontal,
				Spacing = 1,
				TranslationY = -6
			};
			// The whole row is hidden by this flag; inside it the rating label and the blinkers
			// image each have their own flag as well, so either shows only when both its flag and
			// the row flag are true.
			ratingRow.SetBinding (VisualElement.IsVisibleProperty, "IsRatingParaocchi");

			var ratingLabel = CreateRiderLabel ("RatingCavallo", true);
			ratingLabel.SetBinding (VisualElement.IsVisibleProperty, "IsTipoGaraGaloppo");
			ratingRow.Children.Add (ratingLabel);

			// The source is a fixed file and only visibility is bound.
			var blinkersImage = new SvgCachedImage {
				Source = ImageSource.FromFile ("paraocchi.svg"),
				HeightRequest = 16,
				DownsampleToViewSize = true,
				Aspect = Aspect.AspectFit,
				Margin = new Thickness (10, 0),
				HorizontalOptions = LayoutOptions.Center
			};
			blinkersImage.SetBinding (VisualElement.IsVisibleProperty, "IsParaocchiGaloppo");
			ratingRow.Children.Add (blinkersImage);
			riderLayout.Children.Add (ratingRow);

			grid.Children.Add (riderLayout, 2, 1);

			// additional info
			grid.Children.Add (CreateAdditionalInfoLabel ("InfoAggiuntiva1"), 3, 0);
			// The odds frame is later added to this same cell (3, 1); children added later are
			// drawn above earlier ones.
			grid.Children.Add (CreateAdditionalInfoLabel ("InfoAggiuntiva2"), 3, 1);

			// secondary win odds
			var oddsFrame = new Frame {
				Padding = new Thickness (5, 0, 5, 0),
				HeightRequest = 20,
				VerticalOptions = LayoutOptions.Center,
				BackgroundColor = Color.White,
				Margin = new Thickness (0, 0, 0, 0),
				CornerRadius = Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android ? 3 : 0,
				HasShadow = false
			};

			var oddsLabel = new Label {
				LineBreakMode = LineBreakMode.TailTruncation,
				Padding = new Thickness (0, 0, 0, 0),
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = 14,
				FontFamily = Resource<string> ("OswaldRegular")
			};
			// Binding BindingContext to "." keeps the inherited context, so the dotted paths below
			// resolve through its Evento1 property.
			oddsLabel.SetBinding (BindableObject.BindingContextProperty, ".");
			oddsLabel.SetBinding (Label.TextProperty, "Evento1.QuotaVincenteComplementareFormatted");
			// Color comes from the converter applied to MainVincenteComplementare, not from the
			// formatted text.
			oddsLabel.SetBinding (Label.TextColorProperty, new Binding ("Evento1.MainVincenteComplementare", converter: Resource<IValueConverter> ("VincenteComplementareColorConverter")));
			oddsFrame.Content = oddsLabel;

			grid.Children.Add (oddsFrame, 3, 1);

			// statistics
			var statsButton = new SfButton {
				Margin = new Thickness (0, 4, 0, 4),
				PressedBackgroundColor = Color.Transparent
			};
			// The stats button sends the item to ItemTappedCommand, separate from the name
			// button's command.
			statsButton.SetBinding (SfButton.CommandProperty, "ItemTappedCommand");
			statsButton.SetBinding (SfButton.CommandParameterProperty, ".");
			statsButton.SetValue (SfButton.BackgroundColorProperty, Color.Transparent);
			statsButton.Content = new Image {
				Source = "icon_stat",
				HeightRequest = 18,
				WidthRequest = 17,
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.End
			};

			grid.Children.Add (statsButton, 4, 0);
			// Spans rows 0 and 1 in the 17-wide last column, with 4 of vertical margin around the
			// icon.
			Grid.SetRowSpan (statsButton, 2);

			// linked event
			var eventGrid = new Grid {
				RowSpacing = 0,
				Margin = new Thickness (0, 3, 0, 3)
			};
			eventGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
			eventGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (30) });

			// Kept in the itemEvento1 field so other code in the class can reach the linked event
			// view; "." for Model is resolved against the label's own context, which the next
			// binding sets to Evento1, so Model receives the Evento1 object rather than the whole
			// item.
			itemEvento1 = new EventoItemLabel { StyleId = "itemEvento1" };
			itemEvento1.SetBinding (EventoItemLabel.ModelProperty, ".");
			itemEvento1.SetBinding (BindableObject.BindingContextProperty, "Evento1");
			eventGrid.Children.Add (itemEvento1, 0, 0);

			grid.Children.Add (eventGrid, 0, 2);
			// Spanning all five columns gives the linked event the full cell width.
			Grid.SetColumnSpan (eventGrid, 5);

			var bottomSeparator = new BoxView {
				BackgroundColor = Color.Gray,
				HeightRequest = 0.5,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Margin = new Thickness (0, 10, 0, 0)
			};
			grid.Children.Add (bottomSeparator, 0, 3);
			// Also spans all five columns; its 10 top margin pushes the 0.5 line down inside the
			// 12-high last row.
			Grid.SetColumnSpan (bottomSeparator, 5);

			// The root adds 6 of padding on every side around the grid, whose own padding adds 10
			// more on left and right, and it repeats the body background so the padding matches
			// the grid.
			var root = new StackLayout {
				Padding = new Thickness (6),
				Orientation = StackOrientation.Vertical,
				BackgroundColor = Resource<Color> ("BodyBackgroundColor")
			};
			root.Children.Add (grid);

			View = root;
		}
	}
}
