/*
 * Builds the race view in code, stacking hidden filter panels over the header, legend, search bar
 * and list.
 */
using App.Controls;
using App.Interfaces;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;

namespace App.Views
{
	public partial class CorsaView : ContentView, IView
	{
		/// <summary>
		/// The application resources must define every colour and font key used here, or the lookup
		/// throws.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = Application.Current.Resources;

			var root = new AbsoluteLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = (Color)resources["BodyBackgroundColor"]
			};

			var mainStack = new StackLayout
			{
				Spacing = 0,
				Orientation = StackOrientation.Vertical
			};
			AbsoluteLayout.SetLayoutBounds(mainStack, new Rectangle(0, 0, 1, 1));
			AbsoluteLayout.SetLayoutFlags(mainStack, AbsoluteLayoutFlags.All);

			var contentStack = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Spacing = 0
			};

			// Header bar
			panelBar = new StackLayout
			{
				VerticalOptions = LayoutOptions.Start,
				BackgroundColor = (Color)resources["DarkColor"],
				HeightRequest = 40,
				MinimumHeightRequest = 40
			};

			var headerGrid = new Grid
			{
				Padding = new Thickness(10, 0),
				ColumnSpacing = 5,
				HeightRequest = 50
			};
			headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120) });
			headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });
			headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0) });
			headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });

			var dayGrid = new Grid
			{
				VerticalOptions = LayoutOptions.Center,
				ColumnSpacing = 0
			};
			Grid.SetColumn(dayGrid, 0);
			dayGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(.33, GridUnitType.Star) });
			dayGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(.33, GridUnitType.Star) });
			dayGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(.33, GridUnitType.Star) });

			Label CreateHeaderLabel(string text, Color textColor)
			{
				return new Label
				{
					Text = text,
					TextColor = textColor,
					TranslationY = 0,
					FontSize = 12,
					FontAttributes = FontAttributes.None,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					HorizontalTextAlignment = TextAlignment.Start
				};
			}

			StackLayout CreateDayCell(int column, Label label, System.EventHandler<System.EventArgs> clicked)
			{
				var button = new SfButton
				{
					BackgroundColor = Color.Transparent,
					PressedBackgroundColor = Color.Transparent
				};
				if (clicked != null)
				{
					button.Clicked += clicked;
				}
				button.Content = label;
				var cell = new StackLayout();
				Grid.SetColumn(cell, column);
				cell.Children.Add(button);
				return cell;
			}

			lblTitolo = CreateHeaderLabel("CORSE", Color.WhiteSmoke);
			dayGrid.Children.Add(CreateDayCell(0, lblTitolo, null));

			lblToday = CreateHeaderLabel("", Color.WhiteSmoke);
			dayGrid.Children.Add(CreateDayCell(1, lblToday, ShowToday));

			lblTomorrow = CreateHeaderLabel("", Color.DarkGray);
			dayGrid.Children.Add(CreateDayCell(2, lblTomorrow, ShowTomorrow));

			headerGrid.Children.Add(dayGrid);

			btnLegenda = new SfButton
			{
				Padding = new Thickness(5),
				CornerRadius = new Thickness(5),
				WidthRequest = 22,
				MinimumWidthRequest = 22,
				HeightRequest = 22,
				MinimumHeightRequest = 22,
				BackgroundColor = Color.Transparent,
				PressedBackgroundColor = Color.Transparent
			};
			Grid.SetColumn(btnLegenda, 2);
			btnLegenda.Clicked += ShowHideLegenda;
			imgLegenda = new Image
			{
				Source = "icon_ippica_legenda_on",
				HeightRequest = 22,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.End
			};
			btnLegenda.Content = imgLegenda;
			headerGrid.Children.Add(btnLegenda);

			SfButton CreateToolButton(int column)
			{
				var button = new SfButton
				{
					CornerRadius = new Thickness(5),
					WidthRequest = 30,
					MinimumWidthRequest = 30,
					HeightRequest = 28,
					MinimumHeightRequest = 28,
					BackgroundColor = Color.Transparent,
					PressedBackgroundColor = Color.Transparent
				};
				Grid.SetColumn(button, column);
				return button;
			}

			Image CreateToolImage(string source)
			{
				return new Image
				{
					Source = source,
					HeightRequest = 25,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.End
				};
			}

			btnTipoCorsa = CreateToolButton(3);
			btnTipoCorsa.Clicked += ShowHideTipoCorsa;
			imgTipoCorsa = CreateToolImage("icon_info_white");
			btnTipoCorsa.Content = imgTipoCorsa;
			headerGrid.Children.Add(btnTipoCorsa);

			btnOrdineCronologico = CreateToolButton(4);
			btnOrdineCronologico.Clicked += SwapTipoOrdinamento;
			imgOrdineCronologico = CreateToolImage("icon_ord_cronologico_orange");
			btnOrdineCronologico.Content = imgOrdineCronologico;
			headerGrid.Children.Add(btnOrdineCronologico);

			btnSearch = CreateToolButton(5);
			btnSearch.Clicked += ShowSearch;
			btnSearch.IsEnabled = false;
			imgSearch = CreateToolImage("icon_search_white");
			imgSearch.IsVisible = false;
			btnSearch.Content = imgSearch;
			headerGrid.Children.Add(btnSearch);

			btnFilter = CreateToolButton(6);
			btnFilter.Clicked += ShowHideFilters;
			imgFilter = CreateToolImage("icon_filter_white");
			btnFilter.Content = imgFilter;
			headerGrid.Children.Add(btnFilter);

			panelBar.Children.Add(headerGrid);
			contentStack.Children.Add(panelBar);

			// Legend of race states
			var legendFont = (string)resources["OswaldMedium"];

			stackLegenda = new StackLayout
			{
				IsVisible = true,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				BackgroundColor = (Color)resources["DarkColor"],
				HeightRequest = 101,
				Spacing = 0
			};

			stackLegenda.Children.Add(new BoxView
			{
				HeightRequest = 1,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = (Color)resources["HeaderBackgroundColor"]
			});

			var legendGrid = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Padding = new Thickness(8, 10),
				RowSpacing = 0,
				ColumnSpacing = 0,
				ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(".55*,.45*"),
				HeightRequest = 100
			};

			var statesGrid = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				ColumnSpacing = 8,
				RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("*,*"),
				ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.4*, 0.6*")
			};
			Grid.SetColumn(statesGrid, 0);

			StackLayout CreateLegendItem(string icon, string text, int row, int column)
			{
				var item = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					HorizontalOptions = LayoutOptions.StartAndExpand
				};
				Grid.SetRow(item, row);
				Grid.SetColumn(item, column);
				item.Children.Add(new Image
				{
					Source = icon,
					WidthRequest = 8,
					HeightRequest = 8,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.StartAndExpand
				});
				item.Children.Add(new Label
				{
					Text = text,
					FontSize = 13,
					FontFamily = legendFont,
					TextColor = Color.White,
					LineBreakMode = LineBreakMode.WordWrap,
					HorizontalTextAlignment = TextAlignment.Start,
					HorizontalOptions = LayoutOptions.StartAndExpand,
					VerticalOptions = LayoutOptions.Center,
					VerticalTextAlignment = TextAlignment.Center
				});
				return item;
			}

			statesGrid.Children.Add(CreateLegendItem("status_blue", "Aperta", 0, 0));
			statesGrid.Children.Add(CreateLegendItem("status_red", "Chiusa", 0, 1));
			statesGrid.Children.Add(CreateLegendItem("status_grey", "In attesa", 1, 0));
			statesGrid.Children.Add(CreateLegendItem("status_green", "In pagamento", 1, 1));
			legendGrid.Children.Add(statesGrid);

			var trisGrid = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				ColumnSpacing = 8,
				RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("*"),
				ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("30, *")
			};
			Grid.SetColumn(trisGrid, 1);

			var trisImage = new Image
			{
				Source = "icon_ippica_tris",
				HeightRequest = 8,
				Aspect = Aspect.AspectFit,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center
			};
			Grid.SetRow(trisImage, 0);
			Grid.SetColumn(trisImage, 0);
			trisGrid.Children.Add(trisImage);

			var trisLabel = new Label
			{
				Text = "Tris",
				FontSize = 13,
				FontFamily = legendFont,
				TextColor = Color.White,
				VerticalOptions = LayoutOptions.Center,
				VerticalTextAlignment = TextAlignment.Center,
				LineBreakMode = LineBreakMode.WordWrap
			};
			Grid.SetRow(trisLabel, 0);
			Grid.SetColumn(trisLabel, 1);
			trisGrid.Children.Add(trisLabel);

			legendGrid.Children.Add(trisGrid);
			stackLegenda.Children.Add(legendGrid);
			contentStack.Children.Add(stackLegenda);

			// Search bar
			panelSearchBar = new StackLayout
			{
				VerticalOptions = LayoutOptions.Start,
				BackgroundColor = (Color)resources["DarkColor"],
				HeightRequest = 40,
				MinimumHeightRequest = 40,
				IsVisible = false
			};

			var searchGrid = new Grid
			{
				Padding = new Thickness(10, 0),
				ColumnSpacing = 0,
				HeightRequest = 50
			};
			searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });
			searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });
			searchGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });

			txtSearch = new EntryAdvanced
			{
				BackgroundColor = Color.White,
				TextColor = Color.Black,
				HeightRequest = 30
			};
			Grid.SetColumn(txtSearch, 0);
			txtSearch.SetValue(EntryAdvanced.TypeProperty, EntryAdvanced.TypeEntry.Search);
			searchGrid.Children.Add(txtSearch);

			btnStartSearch = new SfButton
			{
				CornerRadius = new Thickness(0),
				HeightRequest = 28,
				MinimumHeightRequest = 28,
				BackgroundColor = Color.FromHex("#84A4C7"),
				PressedBackgroundColor = Color.Transparent
			};
			Grid.SetColumn(btnStartSearch, 1);
			btnStartSearch.Clicked += StartSearch;
			btnStartSearch.Content = new Image
			{
				Source = "icon_search_white",
				HeightRequest = 16,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center
			};
			searchGrid.Children.Add(btnStartSearch);

			btnCloseSearch = new SfButton
			{
				CornerRadius = new Thickness(0, 3, 3, 0),
				HeightRequest = 28,
				MinimumHeightRequest = 28,
				BackgroundColor = (Color)resources["HScrollingBackgroundColor"],
				PressedBackgroundColor = Color.Transparent
			};
			Grid.SetColumn(btnCloseSearch, 2);
			btnCloseSearch.Clicked += CloseSearch;
			btnCloseSearch.Content = new Image
			{
				Source = "icon_close_white",
				HeightRequest = 16,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center
			};
			searchGrid.Children.Add(btnCloseSearch);

			panelSearchBar.Children.Add(searchGrid);
			contentStack.Children.Add(panelSearchBar);

			// Race list
			panelAvvenimenti = new StackLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = (Color)resources["BodyBackgroundColor"],
				Padding = new Thickness(0, 5, 0, 10)
			};

			listCorse = new ListView(ListViewCachingStrategy.RecycleElement)
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HasUnevenRows = true,
				IsPullToRefreshEnabled = true,
				SelectionMode = ListViewSelectionMode.None,
				VerticalScrollBarVisibility = ScrollBarVisibility.Never,
				BackgroundColor = (Color)resources["BodyBackgroundColor"],
				SeparatorVisibility = SeparatorVisibility.None,
				Footer = new StackLayout { HeightRequest = 30 }
			};
			listCorse.Refreshing += RefreshView;
			listCorse.ItemTapped += ShowDettaglioCorsa;
			listCorse.ItemAppearing += PagingDataView;

			panelAvvenimenti.Children.Add(listCorse);
			contentStack.Children.Add(panelAvvenimenti);
			mainStack.Children.Add(contentStack);
			root.Children.Add(mainStack);

			// Filters overlay
			panelFiltriOpacity = new StackLayout
			{
				IsVisible = false,
				BackgroundColor = Color.FromRgba(12, 12, 12, 127),
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			AbsoluteLayout.SetLayoutBounds(panelFiltriOpacity, new Rectangle(0, 100, 1, 1));
			AbsoluteLayout.SetLayoutFlags(panelFiltriOpacity, AbsoluteLayoutFlags.SizeProportional);
			root.Children.Add(panelFiltriOpacity);

			panelFiltriIppica = new StackLayout
			{
				IsVisible = false,
				BackgroundColor = (Color)resources["DarkColor"],
				Orientation = StackOrientation.Vertical
			};
			AbsoluteLayout.SetLayoutBounds(panelFiltriIppica, new Rectangle(0, 40, 1, 1));
			AbsoluteLayout.SetLayoutFlags(panelFiltriIppica, AbsoluteLayoutFlags.SizeProportional);

			panelFiltriView = new StackLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical
			};
			var filtersScroll = new ScrollView
			{
				Orientation = ScrollOrientation.Vertical,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Content = panelFiltriView
			};
			panelFiltriIppica.Children.Add(filtersScroll);

			var filterButtons = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				VerticalOptions = LayoutOptions.End,
				HorizontalOptions = LayoutOptions.Center,
				Spacing = 20,
				Margin = new Thickness(0, 10)
			};

			var btnReset = new Button
			{
				Text = "RESET",
				BackgroundColor = Color.Gray,
				TextColor = Color.White,
				HeightRequest = 30,
				WidthRequest = 100,
				Padding = new Thickness(0)
			};
			btnReset.Clicked += ResetFiltriIppica;
			filterButtons.Children.Add(btnReset);

			var btnApply = new Button
			{
				Text = "APPLICA",
				BackgroundColor = (Color)resources["EvidenceColor"],
				TextColor = Color.White,
				HeightRequest = 30,
				WidthRequest = 100,
				Padding = new Thickness(0)
			};
			btnApply.Clicked += SetFiltriIppica;
			filterButtons.Children.Add(btnApply);

			panelFiltriIppica.Children.Add(filterButtons);
			root.Children.Add(panelFiltriIppica);

			Content = root;
		}
	}
}
