using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.EffectsView;
using Syncfusion.XForms.Graphics;
using Xamarin.Forms;

namespace App.Views.Avvenimento
{
    public partial class AvvenimentoView : ContentView, global::App.Interfaces.IView
    {
        /// <summary>
        /// Builds the view tree in code; resource keys must exist in Application resources or casts
        /// fail.
        /// </summary>
        private void InitializeComponent()
        {
            T StaticResource<T>(string key) => (T)Application.Current.Resources[key];

            Grid CreateFadeGrid()
            {
                var brush = new SfLinearGradientBrush
                {
                    StartPoint = new Point(0, 0.5),
                    EndPoint = new Point(1, 0.5)
                };
                brush.GradientStops.Add(new SfGradientStop { Color = Color.FromRgba(45, 56, 68, 0), Offset = 0 });
                brush.GradientStops.Add(new SfGradientStop { Color = StaticResource<Color>("QuoteLabelColor"), Offset = 0.75 });

                var gradientView = new SfGradientView
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundBrush = brush
                };

                var fadeGrid = new Grid
                {
                    WidthRequest = 20,
                    MinimumWidthRequest = 20,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    TranslationX = -20
                };
                fadeGrid.Children.Add(gradientView);
                return fadeGrid;
            }

            var rootLayout = new AbsoluteLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = StaticResource<Color>("BodyBackgroundColor")
            };

            var mainStack = new StackLayout
            {
                Spacing = 0,
                Orientation = StackOrientation.Vertical
            };
            AbsoluteLayout.SetLayoutBounds(mainStack, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(mainStack, AbsoluteLayoutFlags.All);

            // Header bar
            var headerBar = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                BackgroundColor = StaticResource<Color>("DarkColor"),
                HeightRequest = 40,
                MinimumHeightRequest = 40
            };

            var headerGrid = new Grid
            {
                Padding = new Thickness(10, 0),
                ColumnSpacing = 5,
                HeightRequest = 50,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            var titleGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(50) },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            Grid.SetColumn(titleGrid, 0);

            var backImage = new Image
            {
                Source = "arrow_left_orange",
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.Center,
                TranslationX = 3
            };
            Grid.SetColumn(backImage, 0);

            imgSport = new Image
            {
                HeightRequest = 25,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(imgSport, 1);

            var backContent = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(20) },
                    new ColumnDefinition { Width = new GridLength(20) }
                }
            };
            backContent.Children.Add(backImage);
            backContent.Children.Add(imgSport);

            var backButton = new SfButton
            {
                CornerRadius = new Thickness(5),
                HeightRequest = 28,
                MinimumHeightRequest = 28,
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            Grid.SetColumn(backButton, 0);
            backButton.Clicked += GoBack;
            backButton.Content = backContent;
            titleGrid.Children.Add(backButton);

            var titleStack = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetColumn(titleStack, 1);

            lblSport = new Label
            {
                TextColor = Color.White,
                FontSize = 12,
                FontAttributes = FontAttributes.None,
                FontFamily = StaticResource<string>("OswaldLight"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };

            var sportButton = new SfButton
            {
                CornerRadius = new Thickness(5),
                HeightRequest = 28,
                MinimumHeightRequest = 28,
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            sportButton.Clicked += GoBack;
            sportButton.Content = lblSport;
            titleStack.Children.Add(sportButton);

            var separatorLabel = new Label
            {
                Text = "/",
                TextColor = Color.WhiteSmoke,
                FontSize = 12,
                FontAttributes = FontAttributes.None,
                FontFamily = StaticResource<string>("OswaldLight"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            titleStack.Children.Add(separatorLabel);

            lblManifestazione = new Label
            {
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                TextColor = Color.White,
                FontSize = 12,
                FontAttributes = FontAttributes.Bold,
                FontFamily = StaticResource<string>("OswaldSemiBold"),
                VerticalOptions = LayoutOptions.Center
            };
            titleStack.Children.Add(lblManifestazione);

            titleGrid.Children.Add(titleStack);
            headerGrid.Children.Add(titleGrid);

            btnManifestazionePreferita = new SfButton
            {
                IsVisible = true,
                CornerRadius = new Thickness(2),
                WidthRequest = 28,
                MinimumWidthRequest = 28,
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            Grid.SetColumn(btnManifestazionePreferita, 1);
            btnManifestazionePreferita.Clicked += SetManifestazionePreferita;
            imgManifestazionePreferita = new Image
            {
                Source = "icon_preferiti_off_white",
                HeightRequest = 28,
                MinimumHeightRequest = 28,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            btnManifestazionePreferita.Content = imgManifestazionePreferita;
            headerGrid.Children.Add(btnManifestazionePreferita);

            btnMegafono = new SfButton
            {
                IsVisible = false,
                CornerRadius = new Thickness(2),
                WidthRequest = 28,
                MinimumWidthRequest = 28,
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            Grid.SetColumn(btnMegafono, 2);
            btnMegafono.Clicked += ShowMegafono;
            imgMegafono = new Image
            {
                Source = "icon_megaphone_white",
                HeightRequest = 28,
                MinimumHeightRequest = 28,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            btnMegafono.Content = imgMegafono;
            headerGrid.Children.Add(btnMegafono);

            btnStatistics = new SfButton
            {
                CornerRadius = new Thickness(2),
                WidthRequest = 28,
                MinimumWidthRequest = 28,
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            Grid.SetColumn(btnStatistics, 3);
            btnStatistics.Clicked += ShowStatistics;
            imgStatistics = new Image
            {
                Source = "icon_statistic_white",
                HeightRequest = 28,
                MinimumHeightRequest = 28,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            btnStatistics.Content = imgStatistics;
            headerGrid.Children.Add(btnStatistics);

            var filterButton = new SfButton
            {
                CornerRadius = new Thickness(4),
                WidthRequest = 28,
                MinimumWidthRequest = 28,
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent
            };
            Grid.SetColumn(filterButton, 4);
            filterButton.Clicked += ShowHideFilter;
            imgFilter = new Image
            {
                Source = "icon_filter_white",
                HeightRequest = 28,
                MinimumHeightRequest = 28,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            filterButton.Content = imgFilter;
            headerGrid.Children.Add(filterButton);

            headerBar.Children.Add(headerGrid);
            mainStack.Children.Add(headerBar);

            // Global filter
            panelFiltroGlobale = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            mainStack.Children.Add(panelFiltroGlobale);

            // Bet type groups
            panelGruppiTipiScommesseContainer = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.Start,
                BackgroundColor = StaticResource<Color>("HScrollingBackgroundColor"),
                HeightRequest = 40,
                MinimumHeightRequest = 40
            };

            var groupsRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0
            };

            var searchContainer = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 40,
                MinimumHeightRequest = 40,
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 40,
                MinimumWidthRequest = 40
            };

            var searchEffects = new SfEffectsView { TouchDownEffects = SfEffects.Ripple };
            Grid.SetColumn(searchEffects, 0);

            var searchLayout = new AbsoluteLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = StaticResource<Color>("MenuTabBackgroundColor")
            };

            var searchStack = new StackLayout
            {
                Spacing = 3,
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Center
            };
            AbsoluteLayout.SetLayoutBounds(searchStack, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(searchStack, AbsoluteLayoutFlags.All);

            var searchButton = new Button
            {
                Padding = new Thickness(0, 0, 0, 0),
                ImageSource = "icon_search_white",
                TextColor = Color.White,
                BackgroundColor = StaticResource<Color>("EvidenceColor"),
                FontSize = 14,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 32,
                MinimumHeightRequest = 32,
                WidthRequest = 32,
                MinimumWidthRequest = 32,
                FontAttributes = FontAttributes.Bold
            };
            searchButton.Clicked += ShowSearch;

            searchStack.Children.Add(searchButton);
            searchLayout.Children.Add(searchStack);
            searchEffects.Content = searchLayout;
            searchContainer.Children.Add(searchEffects);
            groupsRow.Children.Add(searchContainer);

            panelTabGruppiTipiScommesse = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 40,
                MinimumHeightRequest = 40,
                Padding = new Thickness(10, 0, 10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            groupsRow.Children.Add(panelTabGruppiTipiScommesse);

            panelGruppiTipiScommesseContainer.Children.Add(groupsRow);
            mainStack.Children.Add(panelGruppiTipiScommesseContainer);

            var groupsStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            panelGruppiTipiScommesse = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 40,
                MinimumHeightRequest = 40,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            groupsStack.Children.Add(panelGruppiTipiScommesse);
            groupsStack.Children.Add(CreateFadeGrid());
            mainStack.Children.Add(groupsStack);

            var divider = new BoxView
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0),
                MinimumHeightRequest = 1,
                BackgroundColor = Color.FromRgb(145, 156, 170)
            };
            Grid.SetRow(divider, 0);
            mainStack.Children.Add(divider);

            // Bet types
            gridTipiScommessa = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromRgb(45, 56, 68),
                Margin = new Thickness(0),
                Padding = new Thickness(3),
                HeightRequest = 44,
                MinimumHeightRequest = 44,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(3) },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };

            var allButton = new SfButton
            {
                BorderColor = Color.Transparent,
                BackgroundColor = Color.FromRgb(15, 19, 21),
                PressedBackgroundColor = Color.Transparent,
                CornerRadius = new Thickness(4),
                HeightRequest = 32,
                WidthRequest = 54,
                FontSize = 12,
                FontFamily = StaticResource<string>("OswaldMedium"),
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Text = "TUTTE"
            };
            Grid.SetColumn(allButton, 0);
            allButton.Clicked += ShowListaScommesse;
            gridTipiScommessa.Children.Add(allButton);

            var typesSeparator = new BoxView
            {
                WidthRequest = 1,
                MinimumWidthRequest = 1,
                HeightRequest = 22,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                MinimumHeightRequest = 22,
                BackgroundColor = Color.FromRgb(145, 156, 170)
            };
            Grid.SetColumn(typesSeparator, 1);
            gridTipiScommessa.Children.Add(typesSeparator);

            var typesStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(typesStack, 2);

            panelTipiScommesse = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 32,
                MinimumHeightRequest = 32,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            typesStack.Children.Add(panelTipiScommesse);
            typesStack.Children.Add(CreateFadeGrid());
            gridTipiScommessa.Children.Add(typesStack);

            mainStack.Children.Add(gridTipiScommessa);

            // Data
            gridData = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(70) },
                    new RowDefinition { Height = GridLength.Star }
                },
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = StaticResource<Color>("BackgroundMarcatore"),
                Padding = new Thickness(0, 0, 0, 10)
            };

            gridListMarcatore = new Grid
            {
                HeightRequest = 70,
                VerticalOptions = LayoutOptions.StartAndExpand,
                IsVisible = false,
                BackgroundColor = Color.Transparent,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(1) },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            Grid.SetRow(gridListMarcatore, 0);

            var topTeamGrid = new Grid
            {
                Margin = new Thickness(12, 0, 8, 4),
                HeightRequest = 46,
                WidthRequest = 46
            };
            Grid.SetColumn(topTeamGrid, 0);

            iconTopTeam = new global::App.Controls.ToggleImageButton
            {
                HeightRequest = 44,
                WidthRequest = 44,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Center
            };
            iconTopTeam.SetValue(global::App.Controls.ToggleImageButton.OnImageProperty, "icon_top_team_d_on.svg");
            iconTopTeam.SetValue(global::App.Controls.ToggleImageButton.OffImageProperty, "icon_top_team_d_off.svg");
            iconTopTeam.Toggled += iconTopTeam_Toggled;
            topTeamGrid.Children.Add(iconTopTeam);
            gridListMarcatore.Children.Add(topTeamGrid);

            var scorerSeparator = new BoxView
            {
                Margin = new Thickness(0, 0, 0, 4),
                WidthRequest = 1,
                HeightRequest = 46,
                VerticalOptions = LayoutOptions.End,
                BackgroundColor = Color.FromRgb(145, 156, 170)
            };
            Grid.SetColumn(scorerSeparator, 1);
            gridListMarcatore.Children.Add(scorerSeparator);

            listAvvenimentiMarcatore = new CarouselView
            {
                HeightRequest = 70,
                Margin = new Thickness(0),
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                IsVisible = true,
                PeekAreaInsets = new Thickness(10, 0, 25, 0),
                Loop = false,
                BackgroundColor = StaticResource<Color>("BackgroundMarcatore"),
                VerticalOptions = LayoutOptions.Start
            };
            Grid.SetColumn(listAvvenimentiMarcatore, 2);
            listAvvenimentiMarcatore.CurrentItemChanged += AvvenimentoMarcatoreChange;
            gridListMarcatore.Children.Add(listAvvenimentiMarcatore);

            gridData.Children.Add(gridListMarcatore);

            stackListView = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(stackListView, 1);

            listAvvenimenti = new ListView(ListViewCachingStrategy.RecycleElement)
            {
                HasUnevenRows = true,
                SelectionMode = ListViewSelectionMode.None,
                IsPullToRefreshEnabled = true,
                IsGroupingEnabled = false,
                SeparatorVisibility = SeparatorVisibility.None,
                BackgroundColor = Color.Transparent,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Footer = new StackLayout { HeightRequest = 30 }
            };
            listAvvenimenti.Refreshing += RefreshView;
            stackListView.Children.Add(listAvvenimenti);

            gridData.Children.Add(stackListView);
            mainStack.Children.Add(gridData);

            // Empty data
            panelDataEmpty = new StackLayout
            {
                IsVisible = false,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            panelDataEmpty.Children.Add(new Label
            {
                Text = "NON CI SONO DATI DA VISUALIZZARE",
                TextColor = Color.Gray,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center
            });
            mainStack.Children.Add(panelDataEmpty);

            rootLayout.Children.Add(mainStack);
            Content = rootLayout;
        }
    }
}
