// MOVIMENTOVIEW_COCKPIT: the members of this piece other than its code-built layout belong to a
// different, foreign version of MovimentoView (Cockpit/Mercato/AppSettings/HomeViewEmbedded types that
// no part of this project has; its 12 handlers repeat those of MovimentoView.ViewAndEvents). They are left out of
// the build; the layout (InitializeComponent and the UI fields) is built.
#if MOVIMENTOVIEW_COCKPIT
using App.Animations;
using App.Api;
using App.Delegates;
using App.Helpers;
using App.Helpers.EventArgs;
using App.Models.Base;
using App.Models.CockpitModels;
#endif
using App.Controls;
using App.Interfaces;
using App.Models;
using App.Services;
using Newtonsoft.Json.Linq;
using Syncfusion.SfCalendar.XForms;
using Syncfusion.XForms.Buttons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Movimento
{
    public partial class MovimentoView : ContentView, IView
    {
#if MOVIMENTOVIEW_COCKPIT
        // Stato schermo
        public ScreenState CurrentScreenState { get; set; }

        // Dati da visualizzare sulla UI
        public List<CockpitItemA> ViewItems { get; set; } // Serve in MainPage quando cambiano i dati Offline/Online

        // Variabili di stato
        bool isDisplayingOfflineData;
        bool isDisplayingOnlineData;
        bool isEmbedded;

#endif

        #region COMPONENTI UI

        StackLayout panelContainer;
        StackLayout panelNavigationBar;
        Label lblTitolo;
        SfButton btnFilter;
        Image imgFilter;
        StackLayout panelFiltriTopMovimenti;
        SfButton btnFiltroDisciplina;
        SfButton btnFiltroPeriodo;
        StackLayout panelStatiBiglietto;
        SfButton btnOrdinamento;
        StackLayout panelEmptyInfo;
        StackLayout panelLoggedEmbedded;
        Button btnAccedi;
        RefreshView refreshView;
        CollectionView listMovimenti;
        StackLayout panelFooter;
        Label lblEmptyData;
        StackLayout panelFiltriDisciplinaOpacity;
        StackLayout panelFiltroDisciplinaContainer;
        StackLayout panelFiltroDisciplina;
        StackLayout panelFiltriPeriodoOpacity;
        Grid panelFiltroPeriodoContainer;
        StackLayout panelFiltroPeriodo;
        StackLayout panelCalendar;
        Label lblInizio;
        Label lblFine;
        SfCalendar calendar;
        FrameAdvanced frameCalendar;
        Label lblPeriodoTips;
        SfButton btnSelect;
        StackLayout panelOrdinamentoOpacity;
        StackLayout panelOrdinamentoContainer;
        ScrollView panelOrdinamentoScroll;
        StackLayout panelOrdinamento;

        // Costruzione del layout
        void InitializeComponent()
        {
            AbsoluteLayout layoutPrincipale = new AbsoluteLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = (Color)App.Current.Resources["DarkColor"]
            };

            #region Container

            panelContainer = new StackLayout
            {
                Spacing = 0d,
                Orientation = StackOrientation.Vertical,
                Background = Brush.Transparent
            };
            AbsoluteLayout.SetLayoutBounds(panelContainer, new Rectangle(0d, 0d, 1d, 1d));
            AbsoluteLayout.SetLayoutFlags(panelContainer, AbsoluteLayoutFlags.All);

            // Navigation Bar
            panelNavigationBar = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                BackgroundColor = (Color)App.Current.Resources["DarkColor"],
                HeightRequest = 40d,
                MinimumHeightRequest = 40d
            };

            Grid gridNavigationBar = new Grid
            {
                Padding = new Thickness(10d, 0d),
                ColumnSpacing = 5d,
                HeightRequest = 50d
            };
            gridNavigationBar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            gridNavigationBar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            gridNavigationBar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            gridNavigationBar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30d) });

            Grid gridIndietro = new Grid();
            gridIndietro.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20d) });
            gridIndietro.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            gridIndietro.Children.Add(new Image
            {
                Source = "arrow_left_orange",
                HeightRequest = 25d,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            }, 0, 0);
            gridIndietro.Children.Add(new Label
            {
                Text = "IL MIO CONTO",
                TextColor = Color.WhiteSmoke,
                FontSize = 12d,
                FontFamily = (string)App.Current.Resources["OswaldLight"],
                FontAttributes = FontAttributes.None,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            }, 1, 0);

            SfButton btnIndietro = new SfButton
            {
                CornerRadius = new Thickness(5d),
                HeightRequest = 28d,
                MinimumHeightRequest = 28d,
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent,
                Content = gridIndietro
            };
            btnIndietro.Clicked += GoBack;
            gridNavigationBar.Children.Add(btnIndietro, 0, 0);

            gridNavigationBar.Children.Add(new Label
            {
                Text = "/",
                TextColor = Color.WhiteSmoke,
                FontSize = 12d,
                FontAttributes = FontAttributes.None,
                FontFamily = (string)App.Current.Resources["OswaldLight"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            }, 1, 0);

            lblTitolo = new Label
            {
                Text = "SCOMMESSE",
                TextColor = Color.WhiteSmoke,
                FontSize = 12d,
                FontAttributes = FontAttributes.None,
                FontFamily = (string)App.Current.Resources["OswaldSemiBold"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            gridNavigationBar.Children.Add(lblTitolo, 2, 0);

            imgFilter = new Image
            {
                Source = "icon_filter_orange",
                HeightRequest = 25d,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End
            };
            btnFilter = new SfButton
            {
                CornerRadius = new Thickness(5d),
                HeightRequest = 28d,
                MinimumHeightRequest = 28d,
                BackgroundColor = Color.Transparent,
                PressedBackgroundColor = Color.Transparent,
                Content = imgFilter
            };
            btnFilter.Clicked += ShowHideFilters;
            gridNavigationBar.Children.Add(btnFilter, 3, 0);

            panelNavigationBar.Children.Add(gridNavigationBar);
            panelContainer.Children.Add(panelNavigationBar);

            // Filtri
            panelFiltriTopMovimenti = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                BackgroundColor = Color.FromHex("#43566A"),
                HeightRequest = 125d,
                MinimumHeightRequest = 125d
            };

            Grid gridFiltri = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(5d)
            };
            gridFiltri.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            gridFiltri.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            gridFiltri.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            gridFiltri.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.25d, GridUnitType.Star) });
            gridFiltri.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.25d, GridUnitType.Star) });
            gridFiltri.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.25d, GridUnitType.Star) });
            gridFiltri.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.25d, GridUnitType.Star) });

            btnFiltroDisciplina = new SfButton
            {
                Text = "Tutti",
                ShowIcon = true,
                ImageSource = "icon_ord_grouping_darkblue",
                ImageAlignment = Alignment.Right,
                BorderColor = Color.Transparent,
                BackgroundColor = Color.LightGray,
                PressedBackgroundColor = Color.Transparent,
                TextColor = Color.Black,
                FontSize = 12d,
                HeightRequest = 40d,
                CornerRadius = new Thickness(0d),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            btnFiltroDisciplina.Clicked += ShowHideFiltroDisciplina;
            gridFiltri.Children.Add(btnFiltroDisciplina, 0, 2, 0, 1);

            btnFiltroPeriodo = new SfButton
            {
                Text = "Questa settimana",
                ShowIcon = true,
                ImageSource = "icon_ord_grouping_darkblue",
                ImageAlignment = Alignment.Right,
                BorderColor = Color.Transparent,
                BackgroundColor = Color.LightGray,
                PressedBackgroundColor = Color.Transparent,
                TextColor = Color.Black,
                FontSize = 12d,
                HeightRequest = 40d,
                CornerRadius = new Thickness(0d),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            btnFiltroPeriodo.Clicked += ShowHideFiltroPeriodo;
            gridFiltri.Children.Add(btnFiltroPeriodo, 2, 4, 0, 1);

            panelStatiBiglietto = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0d,
                Padding = new Thickness(0d)
            };
            Frame frameStatiBiglietto = new Frame
            {
                BorderColor = Color.LightGray,
                BackgroundColor = Color.Transparent,
                Padding = new Thickness(0d),
                Content = panelStatiBiglietto
            };
            gridFiltri.Children.Add(frameStatiBiglietto, 0, 4, 1, 2);

            btnOrdinamento = new SfButton
            {
                Text = "Ordina",
                ShowIcon = true,
                ImageSource = "icon_order_darkblue",
                ImageAlignment = Alignment.Left,
                BorderColor = Color.Transparent,
                BackgroundColor = Color.WhiteSmoke,
                PressedBackgroundColor = Color.Transparent,
                TextColor = Color.Black,
                FontSize = 12d,
                HeightRequest = 40d,
                CornerRadius = new Thickness(0d),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            btnOrdinamento.Clicked += ShowHideOrdinamento;
            gridFiltri.Children.Add(btnOrdinamento, 0, 2);

            panelFiltriTopMovimenti.Children.Add(gridFiltri);
            panelContainer.Children.Add(panelFiltriTopMovimenti);

            // Corpo
            StackLayout panelBody = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = (Color)App.Current.Resources["BodyBackgroundColor"]
            };

            StackLayout panelBodyContent = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(10d),
                VerticalOptions = LayoutOptions.StartAndExpand
            };

            panelEmptyInfo = new StackLayout
            {
                IsVisible = false,
                Orientation = StackOrientation.Vertical,
                BackgroundColor = Color.White,
                Padding = new Thickness(10d)
            };
            panelEmptyInfo.Children.Add(new Label
            {
                Text = "Non sono presenti movimenti. Puoi selezionare uno o più esiti e confermare la tua scommessa direttamente dal carrello",
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = (Color)App.Current.Resources["GrayColor"]
            });
            panelBodyContent.Children.Add(panelEmptyInfo);

            panelLoggedEmbedded = new StackLayout
            {
                IsVisible = false,
                Orientation = StackOrientation.Vertical,
                BackgroundColor = (Color)App.Current.Resources["BodyBackgroundColor"],
                Padding = new Thickness(10d)
            };
            panelLoggedEmbedded.Children.Add(new Label
            {
                Text = "Accedi per vedere i tuoi biglietti",
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = (Color)App.Current.Resources["LightGrayColor"]
            });
            btnAccedi = new Button
            {
                Text = "ACCEDI",
                WidthRequest = 120d,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.White,
                BackgroundColor = (Color)App.Current.Resources["EvidenceColor"]
            };
            btnAccedi.Clicked += ShowLogin;
            Grid.SetRow(btnAccedi, 0);
            Grid.SetColumn(btnAccedi, 1);
            panelLoggedEmbedded.Children.Add(btnAccedi);
            panelBodyContent.Children.Add(panelLoggedEmbedded);

            // Lista movimenti
            refreshView = new RefreshView
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.Fill
            };
            refreshView.Refreshing += RefreshView;

            listMovimenti = new CollectionView
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                SelectionMode = Xamarin.Forms.SelectionMode.Single,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                HorizontalOptions = LayoutOptions.Fill,
                ItemsLayout = LinearItemsLayout.Vertical,
                ItemTemplate = movimentoItemTemplate
            };
            listMovimenti.SelectionChanged += ShowDettaglioMovimento;

            StackLayout panelListFooter = new StackLayout();
            panelFooter = new StackLayout { Padding = new Thickness(6d) };
            lblEmptyData = new Label
            {
                Text = "NESSUN MOVIMENTO DA VISUALIZZARE",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontFamily = (string)App.Current.Resources["OswaldMedium"],
                TextColor = (Color)App.Current.Resources["LightGrayColor"]
            };
            panelFooter.Children.Add(lblEmptyData);
            panelListFooter.Children.Add(panelFooter);
            panelListFooter.Children.Add(new StackLayout { HeightRequest = 30d });
            listMovimenti.Footer = panelListFooter;

            refreshView.Content = listMovimenti;
            panelBodyContent.Children.Add(refreshView);
            panelBody.Children.Add(panelBodyContent);
            panelContainer.Children.Add(panelBody);

            layoutPrincipale.Children.Add(panelContainer);

            #endregion

            #region Filtro disciplina

            panelFiltriDisciplinaOpacity = new StackLayout
            {
                IsVisible = false,
                BackgroundColor = Color.FromHex("#7F0C0C0C"),
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            AbsoluteLayout.SetLayoutBounds(panelFiltriDisciplinaOpacity, new Rectangle(0d, 80d, 1d, 1d));
            AbsoluteLayout.SetLayoutFlags(panelFiltriDisciplinaOpacity, AbsoluteLayoutFlags.SizeProportional);
            TapGestureRecognizer tapFiltriDisciplinaOpacity = new TapGestureRecognizer();
            tapFiltriDisciplinaOpacity.Tapped += HideFiltriDisciplina;
            panelFiltriDisciplinaOpacity.GestureRecognizers.Add(tapFiltriDisciplinaOpacity);
            layoutPrincipale.Children.Add(panelFiltriDisciplinaOpacity);

            panelFiltroDisciplinaContainer = new StackLayout
            {
                IsVisible = false,
                Padding = new Thickness(5d, 0d, 3d, 0d),
                Orientation = StackOrientation.Vertical
            };
            AbsoluteLayout.SetLayoutBounds(panelFiltroDisciplinaContainer, new Rectangle(0d, 80d, 0.5d, 1d));
            AbsoluteLayout.SetLayoutFlags(panelFiltroDisciplinaContainer, AbsoluteLayoutFlags.SizeProportional);
            TapGestureRecognizer tapFiltroDisciplinaContainer = new TapGestureRecognizer();
            tapFiltroDisciplinaContainer.Tapped += HideFiltriDisciplina;
            panelFiltroDisciplinaContainer.GestureRecognizers.Add(tapFiltroDisciplinaContainer);

            StackLayout panelFiltroDisciplinaBox = new StackLayout
            {
                BackgroundColor = Color.WhiteSmoke,
                Padding = new Thickness(5d)
            };
            panelFiltroDisciplina = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical
            };
            panelFiltroDisciplinaBox.Children.Add(new ScrollView
            {
                Orientation = ScrollOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = panelFiltroDisciplina
            });
            panelFiltroDisciplinaContainer.Children.Add(panelFiltroDisciplinaBox);
            layoutPrincipale.Children.Add(panelFiltroDisciplinaContainer);

            #endregion

            #region Filtro periodo

            panelFiltriPeriodoOpacity = new StackLayout
            {
                IsVisible = false,
                BackgroundColor = Color.FromHex("#7F0C0C0C"),
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            AbsoluteLayout.SetLayoutBounds(panelFiltriPeriodoOpacity, new Rectangle(0d, 80d, 1d, 1d));
            AbsoluteLayout.SetLayoutFlags(panelFiltriPeriodoOpacity, AbsoluteLayoutFlags.SizeProportional);
            TapGestureRecognizer tapFiltriPeriodoOpacity = new TapGestureRecognizer();
            tapFiltriPeriodoOpacity.Tapped += HideFiltriPeriodo;
            panelFiltriPeriodoOpacity.GestureRecognizers.Add(tapFiltriPeriodoOpacity);
            layoutPrincipale.Children.Add(panelFiltriPeriodoOpacity);

            panelFiltroPeriodoContainer = new Grid
            {
                IsVisible = false,
                Padding = new Thickness(5d, 0d, 3d, 30d)
            };
            AbsoluteLayout.SetLayoutBounds(panelFiltroPeriodoContainer, new Rectangle(0d, 80d, 1d, 1d));
            AbsoluteLayout.SetLayoutFlags(panelFiltroPeriodoContainer, AbsoluteLayoutFlags.SizeProportional);
            panelFiltroPeriodoContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            panelFiltroPeriodoContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            StackLayout panelFiltroPeriodoBox = new StackLayout
            {
                BackgroundColor = Color.WhiteSmoke,
                Padding = new Thickness(5d),
                Margin = new Thickness(0d, 0d, 0d, 0d),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            ScrollView scrollFiltroPeriodo = new ScrollView
            {
                Orientation = ScrollOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0d, 0d, 0d, 95d)
            };
            StackLayout panelFiltroPeriodoContent = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical
            };

            panelFiltroPeriodo = new StackLayout { Orientation = StackOrientation.Vertical };
            panelFiltroPeriodoContent.Children.Add(panelFiltroPeriodo);
            panelFiltroPeriodoContent.Children.Add(new BoxView
            {
                HeightRequest = 0.5d,
                BackgroundColor = Color.LightGray
            });

            panelCalendar = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0d, 0d, 0d, -210d)
            };

            Grid gridPeriodo = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(5d)
            };
            gridPeriodo.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5d, GridUnitType.Star) });
            gridPeriodo.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5d, GridUnitType.Star) });
            gridPeriodo.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            gridPeriodo.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            gridPeriodo.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            gridPeriodo.Children.Add(new Label
            {
                Text = "Inizio",
                FontSize = 11d,
                TextColor = Color.Gray
            }, 0, 0);
            gridPeriodo.Children.Add(new Label
            {
                Text = "Fine",
                FontSize = 11d,
                TextColor = Color.Gray,
                HorizontalTextAlignment = TextAlignment.End
            }, 1, 0);
            lblInizio = new Label
            {
                Text = "-",
                FontSize = 14d,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Black
            };
            gridPeriodo.Children.Add(lblInizio, 0, 1);
            lblFine = new Label
            {
                Text = "-",
                FontSize = 14d,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Black,
                HorizontalTextAlignment = TextAlignment.End
            };
            gridPeriodo.Children.Add(lblFine, 1, 1);
            panelCalendar.Children.Add(gridPeriodo);

            calendar = new SfCalendar
            {
                MaxDate = DateTime.Today,
                ShowHeader = true,
                ShowNavigationButtons = true,
                NavigationDirection = Syncfusion.SfCalendar.XForms.NavigationDirection.Vertical,
                SelectionMode = Syncfusion.SfCalendar.XForms.SelectionMode.RangeSelection,
                EnableSwiping = false,
                HeaderHeight = 100f,
                HeightRequest = 350d,
                Background = Brush.Transparent
            };
            calendar.SelectionChanged += SetFiltroData;
            panelCalendar.Children.Add(calendar);

            frameCalendar = new FrameAdvanced
            {
                BackgroundColor = Color.Transparent,
                TranslationY = -220d,
                HeightRequest = 170d
            };
            frameCalendar.LongPressed += CalendarScrolling;
            frameCalendar.Clicked += CalendarClicked;
            panelCalendar.Children.Add(frameCalendar);

            lblPeriodoTips = new Label
            {
                IsVisible = false,
                Text = "",
                FontFamily = (string)App.Current.Resources["OswaldLight"],
                FontSize = 12d,
                TextColor = Color.Red,
                TranslationY = -280d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center
            };
            panelCalendar.Children.Add(lblPeriodoTips);
            panelFiltroPeriodoContent.Children.Add(panelCalendar);

            btnSelect = new SfButton
            {
                Text = "Seleziona",
                BorderColor = Color.Transparent,
                BackgroundColor = Color.White,
                PressedBackgroundColor = Color.Transparent,
                TextColor = Color.Black,
                FontSize = 12d,
                HeightRequest = 40d,
                WidthRequest = 100d,
                CornerRadius = new Thickness(0d),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center
            };
            btnSelect.Clicked += SelectFiltroPeriodo;
            panelFiltroPeriodoContent.Children.Add(btnSelect);

            scrollFiltroPeriodo.Content = panelFiltroPeriodoContent;
            panelFiltroPeriodoBox.Children.Add(scrollFiltroPeriodo);
            panelFiltroPeriodoContainer.Children.Add(panelFiltroPeriodoBox, 0, 0);

            StackLayout panelFiltroPeriodoChiudi = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            TapGestureRecognizer tapFiltroPeriodoChiudi = new TapGestureRecognizer();
            tapFiltroPeriodoChiudi.Tapped += HideFiltriPeriodo;
            panelFiltroPeriodoChiudi.GestureRecognizers.Add(tapFiltroPeriodoChiudi);
            panelFiltroPeriodoContainer.Children.Add(panelFiltroPeriodoChiudi, 0, 1);

            layoutPrincipale.Children.Add(panelFiltroPeriodoContainer);

            #endregion

            #region Ordinamento

            panelOrdinamentoOpacity = new StackLayout
            {
                IsVisible = false,
                BackgroundColor = Color.FromHex("#7F0C0C0C"),
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            AbsoluteLayout.SetLayoutBounds(panelOrdinamentoOpacity, new Rectangle(0d, 160d, 1d, 1d));
            AbsoluteLayout.SetLayoutFlags(panelOrdinamentoOpacity, AbsoluteLayoutFlags.SizeProportional);
            TapGestureRecognizer tapOrdinamentoOpacity = new TapGestureRecognizer();
            tapOrdinamentoOpacity.Tapped += HideOrdinamento;
            panelOrdinamentoOpacity.GestureRecognizers.Add(tapOrdinamentoOpacity);
            layoutPrincipale.Children.Add(panelOrdinamentoOpacity);

            panelOrdinamentoContainer = new StackLayout
            {
                IsVisible = false,
                Padding = new Thickness(5d, 0d, 3d, 0d),
                Orientation = StackOrientation.Vertical
            };
            AbsoluteLayout.SetLayoutBounds(panelOrdinamentoContainer, new Rectangle(0d, 160d, 0.5d, 1d));
            AbsoluteLayout.SetLayoutFlags(panelOrdinamentoContainer, AbsoluteLayoutFlags.SizeProportional);

            panelOrdinamentoScroll = new ScrollView
            {
                Orientation = ScrollOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            StackLayout panelOrdinamentoContent = new StackLayout();
            TapGestureRecognizer tapOrdinamentoContent = new TapGestureRecognizer();
            tapOrdinamentoContent.Tapped += HideOrdinamento;
            panelOrdinamentoContent.GestureRecognizers.Add(tapOrdinamentoContent);

            StackLayout panelOrdinamentoBox = new StackLayout
            {
                BackgroundColor = Color.WhiteSmoke,
                Padding = new Thickness(5d)
            };
            panelOrdinamento = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical
            };
            panelOrdinamentoBox.Children.Add(new ScrollView
            {
                Orientation = ScrollOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = panelOrdinamento
            });
            panelOrdinamentoContent.Children.Add(panelOrdinamentoBox);
            panelOrdinamentoScroll.Content = panelOrdinamentoContent;
            panelOrdinamentoContainer.Children.Add(panelOrdinamentoScroll);
            layoutPrincipale.Children.Add(panelOrdinamentoContainer);

            #endregion

            Content = layoutPrincipale;
        }

        #endregion

#if MOVIMENTOVIEW_COCKPIT
        #region COSTRUTTORE

        public MovimentoView()
        {
            // Inizializzo i componenti UI
            InitializeComponent();

            ViewItems = new List<CockpitItemA>();
            isDisplayingOnlineData = false;
            isEmbedded = false;

            SetupUI();
        }

        // Costruttore alternativo to Xamarin DataTemplate Loader per poter creare la classe col parametro
        public MovimentoView(bool isEmbedded)
        {
            InitializeComponent();

            ViewItems = new List<CockpitItemA>();
            isDisplayingOnlineData = false;
            // The embedded flag decides which host type the navigation and detail casts expect.
            this.isEmbedded = isEmbedded;

            SetupUI();
        }

        void SetupUI()
        {
            // Each resource is used only if it is present and is a Color; otherwise the fixed
            // fallback colour is applied, so a missing theme key cannot throw here.
            refreshView.RefreshColor = App.Current.Resources["DarkColor"] != null && App.Current.Resources["DarkColor"] is Color ? (Color)App.Current.Resources["DarkColor"] : Color.Black;
            listMovimenti.BackgroundColor = App.Current.Resources["BodyBackgroundColor"] != null && App.Current.Resources["BodyBackgroundColor"] is Color ? (Color)App.Current.Resources["BodyBackgroundColor"] : Color.WhiteSmoke;
            lblEmptyData.TextColor = App.Current.Resources["GrayColor"] != null && App.Current.Resources["GrayColor"] is Color ? (Color)App.Current.Resources["GrayColor"] : Color.Gray;
            panelLoggedEmbedded.BackgroundColor = App.Current.Resources["BodyBackgroundColor"] != null && App.Current.Resources["BodyBackgroundColor"] is Color ? (Color)App.Current.Resources["BodyBackgroundColor"] : Color.WhiteSmoke;
            btnAccedi.BackgroundColor = App.Current.Resources["EvidenceColor"] != null && App.Current.Resources["EvidenceColor"] is Color ? (Color)App.Current.Resources["EvidenceColor"] : Color.Red;
        }

        #endregion

        public void Show()
        {
            IsVisible = true;
        }

        public void Hide()
        {
            btnFiltroDisciplina.Text = "Tutti";
            btnFiltroPeriodo.Text = "Questa settimana";
            btnOrdinamento.Text = Ordinamento.CORRENTE.Descrizione;
            // Hide resets the filter and sort button captions to their defaults and collapses the
            // screen; OnResume shows the container and navigation bar again.
            panelContainer.IsVisible = false;
            panelNavigationBar.IsVisible = false;
            panelFiltriTopMovimenti.IsVisible = false;
            panelStatiBiglietto.IsVisible = false;
            panelCalendar.IsVisible = false;
            panelOrdinamento.IsVisible = false;
            lblPeriodoTips.IsVisible = false;
        }

        #region CICLO DI VITA

        // Resume / Continue
        public void OnResume()
        {
            Hide();
            // Any earlier subscription is removed first, so repeated resumes keep a single handler.
            Cockpit.Instance.DelegateCockpitItemsLoaded -= HandleCockpitLoadedDelegate;
            Cockpit.Instance.DelegateCockpitItemsLoaded += HandleCockpitLoadedDelegate;

            ShowPanelContainer();
            ShowPanelNavigationBar();

            SetupUI();
        }

        // Pause
        public void OnPause()
        {

        }

        // Stop
        public void OnStop()
        {
            btnFiltroDisciplina.Text = "Tutti";
            btnFiltroPeriodo.Text = "Questa settimana";
            Hide();
        }

        // Destroy
        public void OnDestroy()
        {
            Cockpit.Instance.DelegateCockpitItemsLoaded -= HandleCockpitLoadedDelegate;
            Mercato.Instance.DelegateMatchesLoaded -= HandleMercatoUpdateDelegate;
        }

        #endregion

        #region METODI PERSONALIZZATI - AZIONI UTENTE

        // Torna indietro
        public void GoBack(object sender, EventArgs args)
        {
            try
            {
                #region Visibilità scenari

                // The home page is found four ParentView levels above the shared NavigationPage.
                // Any cast or null failure is swallowed, so the back button then does nothing.
                if (isEmbedded)
                    ((HomeViewEmbedded)(NavigationPage.Instance.Parent.ParentView.ParentView.ParentView.ParentView)).ShowLastPanel();
                else
                    ((HomePage)NavigationPage.Instance.Parent.ParentView.ParentView.ParentView.ParentView).ShowLastPanel();
                #endregion;
            }
            catch { }
        }

        // Accedi
        public void ShowLogin(object sender, EventArgs args)
        {
            try
            {
                GenericHelper.LoginUtente(isEmbedded);
            }
            catch { }
        }

        // Mostra dettaglio evento
        async Task ShowEventItemInfo(string eventId)
        {
            // Dati dal Cockpit
            Cockpit.Instance.GetCockpitItemA(eventId, out CockpitItemA itemA);

            // Carica pagina dettaglio evento
            DisplayEventInfo(itemA);
        }

        // Aggiorna se trascini in basso la lista dei movimenti
        void RefreshView(object sender, EventArgs args)
        {
            this.listMovimenti.RefreshEvent(Enum.RefreshListType.MOVIMENTI);
        }

        // Mostra/Nasconde i filtri
        void ShowHideFilters(object sender, EventArgs args)
        {
            panelFiltriTopMovimenti.IsVisible = !panelFiltriTopMovimenti.IsVisible;
            lblPeriodoTips.IsVisible = false;
            panelFiltroDisciplina.IsVisible = false;
            panelFiltroPeriodo.IsVisible = false;
            panelOrdinamento.IsVisible = false;
        }

        // Mostra/Nasconde il filtro per disciplina
        void ShowHideFiltroDisciplina(object sender, EventArgs args)
        {
            panelFiltroDisciplina.IsVisible = !panelFiltroDisciplina.IsVisible;
            panelFiltroPeriodo.IsVisible = false;
            panelOrdinamento.IsVisible = false;
        }

        // Mostra/Nasconde il filtro per data
        async void ShowHideFiltroPeriodo(object sender, EventArgs args)
        {
            // The new state is computed once and reused, because panelFiltroPeriodo.IsVisible is
            // set immediately and later reads would see the flipped value.
            bool newValueVisibility = !panelFiltroPeriodo.IsVisible;
            panelFiltroPeriodo.IsVisible = newValueVisibility;
            panelFiltroDisciplina.IsVisible = false;
            panelOrdinamento.IsVisible = false;

            if (newValueVisibility)
            {
                panelFiltriPeriodoOpacity.IsVisible = true;
                panelFiltroPeriodoContainer.IsVisible = true;
                panelCalendar.IsVisible = true;
                SlideInAnimation slideInAnimation = new SlideInAnimation();
                slideInAnimation.Direction = SlideInAnimation.SlideInDirection.TOP_TO_BOTTOM;
                slideInAnimation.Duration = App.AnimationSpeed;
                slideInAnimation.IsReversed = false;
                slideInAnimation.EasingFunction = Easing.Linear;
                // The animation starts before the calendar is reconfigured and is awaited only at
                // the end, so configuration happens while the panel slides.
                Task animationTask = panelCalendar.RunAnimation(slideInAnimation);

                // While the panel is open, MaxDate extends MonthInAdvance months ahead. Closing it
                // sets MaxDate back to now.
                calendar.MaxDate = DateTime.Now.AddMonths(AppSettings.Instance.MonthInAdvance);
                calendar.ShowNavigationButtons = true;
                calendar.NavigationDirection = Syncfusion.SfCalendar.XForms.NavigationDirection.Vertical;
                calendar.SelectionMode = Syncfusion.SfCalendar.XForms.SelectionMode.RangeSelection;
                calendar.EnableSwiping = false;
                calendar.HeaderHeight = 100f;
                calendar.HeightRequest = 350d;
                calendar.Background = new BrushTypeConverter().ConvertFromInvariantString("Transparent") as Brush;

                // A previously applied range is restored into the calendar. Without one, the
                // labels show "-".
                if (MovimentoHelper.Instance.GetSelectedStartDateFiltro() != null)
                {
                    calendar.SelectedDateRange = new SelectionRange
                    {
                        StartDate = MovimentoHelper.Instance.GetSelectedStartDateFiltro(),
                        EndDate = MovimentoHelper.Instance.GetSelectedEndDateFiltro()
                    };

                    lblInizio.Text = MovimentoHelper.Instance.GetSelectedStartDateFiltro()?.ToString(DateTimeHelper.DEFAULT_UI_DATE_FORMAT);
                    lblFine.Text = MovimentoHelper.Instance.GetSelectedEndDateFiltro()?.ToString(DateTimeHelper.DEFAULT_UI_DATE_FORMAT);
                }
                else
                {
                    lblInizio.Text = "-";
                    lblFine.Text = "-";
                }

                await animationTask;
                // The tip appears only after the slide ends, so it does not move with the panel.
                lblPeriodoTips.IsVisible = true;
            }
            else
            {
                SlideInAnimation slideInAnimation = new SlideInAnimation();
                slideInAnimation.Direction = SlideInAnimation.SlideInDirection.TOP_TO_BOTTOM;
                slideInAnimation.Duration = App.AnimationSpeed;
                slideInAnimation.IsReversed = true;
                slideInAnimation.EasingFunction = Easing.Linear;
                Task animationTask = panelCalendar.RunAnimation(slideInAnimation);

                // Closing resets MaxDate to now and hides navigation, matching the reset done in
                // HideFiltriPeriodo.
                calendar.MaxDate = DateTime.Now;
                calendar.ShowNavigationButtons = false;

                await animationTask;
                panelFiltroPeriodoContainer.IsVisible = false;
                panelFiltriPeriodoOpacity.IsVisible = false;
            }
        }

        // Mostra/Nasconde il filtro per ordinamento
        async void ShowHideOrdinamento(object sender, EventArgs args)
        {
            bool newValueVisibility = !panelOrdinamento.IsVisible;
            panelFiltroDisciplina.IsVisible = false;
            panelFiltroPeriodo.IsVisible = false;
            panelOrdinamento.IsVisible = newValueVisibility;

            if (newValueVisibility)
            {
                // The sort container is stretched to the full screen height before sliding in, so
                // the scroll view has room to animate from the bottom.
                panelOrdinamentoOpacity.IsVisible = true;
                panelOrdinamentoContainer.IsVisible = true;
                panelOrdinamentoContainer.HeightRequest = App.ScreenHeight;

                SlideInAnimation animationScroll = new SlideInAnimation();
                animationScroll.Direction = SlideInAnimation.SlideInDirection.BOTTOM_TO_TOP;
                animationScroll.Duration = App.AnimationSpeed;
                animationScroll.IsReversed = false;
                animationScroll.EasingFunction = Easing.Linear;
                Task animationTask = panelOrdinamentoScroll.RunAnimation(animationScroll);
                await animationTask;
            }
            else
            {
                SlideInAnimation animationScroll = new SlideInAnimation();
                animationScroll.Direction = SlideInAnimation.SlideInDirection.BOTTOM_TO_TOP;
                animationScroll.Duration = App.AnimationSpeed;
                animationScroll.IsReversed = true;
                animationScroll.EasingFunction = Easing.Linear;
                Task animationTask = panelOrdinamentoScroll.RunAnimation(animationScroll);
                await animationTask;
                panelOrdinamentoContainer.IsVisible = false;
                panelOrdinamentoOpacity.IsVisible = false;
            }
        }

        // Nasconde i filtri per disciplina
        void HideFiltriDisciplina(object sender, EventArgs args)
        {
            panelFiltroDisciplina.IsVisible = false;
            panelFiltroPeriodo.IsVisible = false;
            panelOrdinamento.IsVisible = false;
        }

        // Nasconde i filtri per periodo
        async void HideFiltriPeriodo(object sender, EventArgs args)
        {
            SlideInAnimation slideInAnimation = new SlideInAnimation();
            slideInAnimation.Direction = SlideInAnimation.SlideInDirection.TOP_TO_BOTTOM;
            slideInAnimation.Duration = App.AnimationSpeed;
            slideInAnimation.IsReversed = true;
            slideInAnimation.EasingFunction = Easing.Linear;
            Task animationTask = panelCalendar.RunAnimation(slideInAnimation);

            calendar.MaxDate = DateTime.Now;
            calendar.ShowNavigationButtons = false;

            lblPeriodoTips.IsVisible = false;

            // The panels are hidden only after the reverse animation finishes; hiding them first
            // would cut the animation short.
            await animationTask;

            panelFiltroPeriodoContainer.IsVisible = false;
            panelFiltriPeriodoOpacity.IsVisible = false;
            panelFiltroDisciplina.IsVisible = false;
            panelFiltroPeriodo.IsVisible = false;
            panelOrdinamento.IsVisible = false;
        }

        // Nasconde l'ordinamento
        async void HideOrdinamento(object sender, EventArgs args)
        {
            SlideInAnimation animationScroll = new SlideInAnimation();
            animationScroll.Direction = SlideInAnimation.SlideInDirection.BOTTOM_TO_TOP;
            animationScroll.Duration = App.AnimationSpeed;
            animationScroll.IsReversed = true;
            animationScroll.EasingFunction = Easing.Linear;
            Task animationTask = panelOrdinamentoScroll.RunAnimation(animationScroll);
            await animationTask;

            panelOrdinamentoContainer.IsVisible = false;
            panelOrdinamentoOpacity.IsVisible = false;
            panelFiltroDisciplina.IsVisible = false;
            panelFiltroPeriodo.IsVisible = false;
            panelOrdinamento.IsVisible = false;
        }

        // Imposta il filtro sulla data (range)
        void SetFiltroData(object sender, Syncfusion.SfCalendar.XForms.SelectionChangedEventArgs args)
        {
            SelectionRange selectedDateRange = calendar.SelectedDateRange;

            // The labels change only when both ends are set. While only the start is picked, the
            // previous labels stay as they are.
            if (selectedDateRange != null && selectedDateRange.StartDate != null && selectedDateRange.EndDate != null)
            {
                lblInizio.Text = selectedDateRange.StartDate?.ToString(DateTimeHelper.DEFAULT_UI_DATE_FORMAT);
                lblFine.Text = selectedDateRange.EndDate?.ToString(DateTimeHelper.DEFAULT_UI_DATE_FORMAT);
            }
        }

        // Applica il periodo del calendario
        void SelectFiltroPeriodo(object sender, EventArgs args)
        {
            SelectionRange selectedDateRange = calendar.SelectedDateRange;

            try
            {
                if (selectedDateRange != null && selectedDateRange.StartDate != null && selectedDateRange.EndDate != null)
                {
                    // The calendar MaxDate already limits selection, but the start date is also
                    // checked against two years ahead because MaxDate depends on the
                    // MonthInAdvance setting.
                    if ((DateTime)selectedDateRange.StartDate > DateTime.Now.AddYears(2))
                    {
                        AlertHelper.Instance.ShowAlertOKOnly("Attenzione", "Non puoi scegliere una data di inizio superiore a 2 anni");
                        return;
                    }

                    btnFiltroPeriodo.Text = string.Format("{0} - {1}", selectedDateRange.StartDate?.ToString(DateTimeHelper.DEFAULT_UI_DATE_FORMAT), selectedDateRange.EndDate?.ToString(DateTimeHelper.DEFAULT_UI_DATE_FORMAT));
                    // Both dates are stored before the list refreshes, so the reload reads the new
                    // range. MustScrollToTop asks the next load to jump to the first row.
                    MovimentoHelper.Instance.SetSelectedStartDateFiltro((DateTime)selectedDateRange.StartDate);
                    MovimentoHelper.Instance.SetSelectedEndDateFiltro((DateTime)selectedDateRange.EndDate);
                    MovimentoHelper.Instance.MustScrollToTop = true;

                    // Passing null sender and args is allowed because HideFiltriPeriodo uses
                    // neither.
                    HideFiltriPeriodo(null, null);
                    listMovimenti.RefreshEvent(Enum.RefreshListType.MOVIMENTI);
                }
                else
                {
                    AlertHelper.Instance.ShowAlertOKOnly("Attenzione", "Seleziona un periodo valido");
                }
            }
            catch (Exception ex)
            {
                AlertHelper.Instance.ShowAlertOKOnly("Errore", ex.Message);
            }
        }

        // Nasconde le opzioni di ordinamento
        void WatchOrdinamentoBackground(object sender, EventArgs args)
        {
            this.HideOrdinamento(null, null);
        }

        #endregion

        #region METODI PERSONALIZZATI - UTILITY

        // Mostra il dettaglio di un evento
        async void DisplayEventInfo(CockpitItemA item)
        {
            EventInfoView oInfoEvento = new EventInfoView();

            if (!isEmbedded)
            {
                oInfoEvento.Show(item);
                await ((HomePage)Parent.Parent.Parent).PinchToZoomContainer.ZoomIn();
            }
            else
            {
                oInfoEvento.Show(item);
                // In embedded mode the home view is reached through a fixed chain of typed
                // parents; the casts fail if the nesting changes.
                await ((HomeViewEmbedded)((NavigationPage)((ContentView)((StackLayout)((ScrollView)Parent).Parent).Parent).Parent).Parent.Parent.Parent).PinchToZoomContainer.ZoomIn();
            }

            // A refresh of type NONE is requested after the zoom, so the list redraws without
            // reloading data.
            listMovimenti.RefreshEvent(Enum.RefreshListType.NONE);
        }

        #endregion

        #region VISUALIZZAZIONE UI

        // Container
        void ShowPanelContainer()
        {
            panelContainer.BackgroundColor = App.Current.Resources["DarkColor"] != null && App.Current.Resources["DarkColor"] is Color ? (Color)App.Current.Resources["DarkColor"] : Color.Black;
            panelContainer.IsVisible = true;
        }

        // Navigation Bar
        void ShowPanelNavigationBar()
        {
            panelNavigationBar.BackgroundColor = App.Current.Resources["DarkColor"] != null && App.Current.Resources["DarkColor"] is Color ? (Color)App.Current.Resources["DarkColor"] : Color.Black;
            // iOS gets a 50-point bar and other platforms 40, and the minimum follows so the bar
            // cannot shrink below it.
            panelNavigationBar.HeightRequest = App.OS == Device.iOS ? 50d : 40d;
            panelNavigationBar.MinimumHeightRequest = panelNavigationBar.HeightRequest;
            panelNavigationBar.IsVisible = true;
        }

        #endregion

        #region METODI DI GESTIONE CONTESTO TOP

        // Creazione e popolamento dati biglietti cockpit
        public void LoadCockpitData(bool isDisplayingOfflineData)
        {
            this.isDisplayingOfflineData = isDisplayingOfflineData;

            // Unsubscribe
            Cockpit.Instance.DelegateCockpitItemsLoaded -= HandleCockpitLoadedDelegate;
            Mercato.Instance.DelegateMatchesLoaded -= HandleMercatoUpdateDelegate;

            // Subscribe
            Cockpit.Instance.DelegateCockpitItemsLoaded += HandleCockpitLoadedDelegate;
            Mercato.Instance.DelegateMatchesLoaded += HandleMercatoUpdateDelegate;

            // Carico lista movimenti
            Cockpit.Instance.LoadMovimentoItems(isDisplayingOfflineData);
        }

        /// <summary>
        /// Called when the cockpit is ready. The first call loads the list, and later calls only
        /// refresh the numbers of the items already shown.
        /// </summary>
        public void CheckUpdatesIfCockpitReady()
        {
            // Offline
            if (!AppSettings.Instance.IsLoggedOnline)
            {
                // Carico lista movimenti
                if (!ViewItems.Any())
                {
                    Cockpit.Instance.LoadMovimentoItems(isDisplayingOfflineData);
                }
                else // Aggiorno i numeri del cockpit
                {
                    // Offline data refreshes every available item; otherwise only the shown
                    // ViewItems are refreshed.
                    if (isDisplayingOfflineData)
                        Cockpit.Instance.StartAvailableCockpitItemsMatchesRefresh(false);
                    else
                        Cockpit.Instance.StartSelectedCockpitItemAMatchesRefresh(false, ViewItems);
                }
            }
            else // Online
            {
                // Se è la prima visualizzazione, allora mi prendo i dati
                if (!isDisplayingOnlineData)
                {
                    // Cleaning
                    ViewItems.Clear();

                    // Caricamento partite cockpit item / itemA
                    Cockpit.Instance.LoadMovimentoItems(isDisplayingOfflineData);

                    isDisplayingOnlineData = true;
                }
                else // Aggiorno i numeri del cockpit
                {
                    if (isDisplayingOfflineData)
                        Cockpit.Instance.StartAvailableCockpitItemsMatchesRefresh(false);
                    else
                        Cockpit.Instance.StartSelectedCockpitItemAMatchesRefresh(false, ViewItems);
                }
            }
        }

        // Gestore evento caricamento Cockpit
        async void HandleCockpitLoadedDelegate(CockpitEventArgs args)
        {
            if (args.ApiCallResult)
            {
                // A null item list counts as empty, so the no-data branch below runs instead of
                // throwing.
                ViewItems = args.Items ?? new List<CockpitItemA>();

                // No data
                if (ViewItems == null || !ViewItems.Any())
                {
                    panelFooter.IsVisible = false;
                    lblEmptyData.IsVisible = true;
                    listMovimenti.IsVisible = false;
                }
                else
                {
                    panelFooter.IsVisible = true;
                    lblEmptyData.IsVisible = false;
                    listMovimenti.IsVisible = true;
                }

                // With offline data every item is shown; otherwise only items whose
                // Global_IsSelected is true are listed.
                await listMovimenti.LoadViewItems(isDisplayingOfflineData ? ViewItems : ViewItems.Where(item => item.CockpitItem.Global_IsSelected == true).ToList());

                // Figli
                if (isDisplayingOfflineData)
                    Cockpit.Instance.LoadCockpitItemsA(ViewItems);
                else
                    Cockpit.Instance.LoadCockpitItemsA(ViewItems);

                // Loading Legenda
                Cockpit.Instance.LoadLegendData();
                ((CockpitView)((CockpitPanel)listMovimenti.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent).CustomContentView).SetupLegenda();

                // Mercato
                if (ViewItems != null && ViewItems.Any())
                {
                    // Any earlier subscription is removed first, so one update runs the handler
                    // only once.
                    Mercato.Instance.DelegateMatchesLoaded -= HandleMercatoUpdateDelegate;
                    Mercato.Instance.DelegateMatchesLoaded += HandleMercatoUpdateDelegate;

                    // Odds are requested only for the events now listed. For example, three bets
                    // on two events ask for three ids, duplicates included.
                    List<string> eventsIds = ViewItems.Select(item => item.GlobalEvent.Global_EventId).ToList();
                    Mercato.Instance.LoadMatchesFromToken(eventsIds, true);
                }

                // Visibilità footer pulsanti seleziona tutto / aggiorna dati
                String itemsToManage = GenericHelper.GetFormatNumberKMB(args.Items?.Count ?? 0);
                // The title count is the raw number of loaded items, for example "SCOMMESSE (12)".
                // It includes items the online filter may hide, and the formatted value computed
                // above is overwritten.
                if (args.Items != null && args.Items.Count > 0)
                {
                    itemsToManage = args.Items.Count.ToString();
                    lblTitolo.Text = "SCOMMESSE" + " (" + itemsToManage + ")";
                }
                else
                    lblTitolo.Text = "SCOMMESSE";

                // Se sono in Online e non sono loggato
                if (!AppSettings.Instance.IsLoggedOnline)
                {
                    // The login prompt shows whenever the user is not logged in online, even after
                    // a successful load.
                    panelLoggedEmbedded.IsVisible = true;
                }
                else
                {
                    panelLoggedEmbedded.IsVisible = false;
                }
            }
            else // Errore caricamento dati
            {
                lblTitolo.Text = "SCOMMESSE";

                // Visibilità stati lista
                panelFooter.IsVisible = false;
                lblEmptyData.IsVisible = true;
                listMovimenti.IsVisible = false;
            }
        }

        #endregion

        #region METODI DI GESTIONE EVENTI LIVE E PARTITE

        // Gestore aggiornamento Mercato
        void HandleMercatoUpdateDelegate(MatchesEventArgs args)
        {
            // UI
            Device.BeginInvokeOnMainThread(() =>
            {
                // Aggiorno solo se la Live non è terminata
                if (args != null && args.Event != null && !args.IsPopulating && args.Event.Global_LiveInfo != null
                    && !GenericHelper.IsEqualsIgnoreCase(args.Event.Global_LiveInfo.SportInfoPeriodCodDescr, "FINE PRIMA PARTE", "FINE PARTITA"))
                {
                    // Aggiornamento Mercati Cockpit
                    CockpitItemA cockpitItemA = ViewItems.Where
                    (item =>
                        item.GlobalEvent != null && item.GlobalEvent.Global_EventId == args.Event.Global_EventId
                    ).FirstOrDefault();

                    if (cockpitItemA != null)
                    {
                        // The matches list is replaced on the model as well, so rows built later
                        // show the same odds as the refreshed ones.
                        cockpitItemA.GlobalEvent.ListEventMatches = args.Event.ListEventMatches;
                    }

                    // The list of cockpit rows is found by walking a fixed chain of parents from
                    // this view; any change to how this view is nested makes these casts throw
                    // inside the main-thread callback.
                    if (!(Parent is StackLayout))
                        return;
                    StackLayout loadMoreView = (StackLayout)((StackLayout)((Grid)((StackLayout)Parent).Parent).Parent).Parent;
                    foreach (View viewCockpitItem in loadMoreView.Children)
                    {
                        // Aggiornamento Layout di ognuno degli items nel cockpit (dopo aver verificato che l'item in questione ci sia)
                        if (viewCockpitItem.BindingContext != null && viewCockpitItem.BindingContext is CockpitItemA && ((CockpitItemA)viewCockpitItem.BindingContext).GlobalEvent != null
                            && ((CockpitItemA)viewCockpitItem.BindingContext).GlobalEvent.Global_EventId == args.Event.Global_EventId)
                        {
                            Layout layout = null;

                            // Contenitori dei mercati 
                            // Podisti Outright Winner Positions
                            if (((CockpitItemA)viewCockpitItem.BindingContext).IsHorseRacing)
                            {
                                // Horse racing rows nest their markets one level deeper, inside a
                                // GridBoderMarket, so they use a different fixed child path from
                                // standard rows. Both paths depend on the exact layout built by
                                // the row template.
                                layout = (StackLayout)((GridBoderMarket)((StackLayout)((StackLayout)((StackLayout)((StackLayout)((Grid)((StackLayout)((StackLayout)((StackLayout)((StackLayout)viewCockpitItem).Children[0]).Children[1]).Children[1]).Children[0]).Children[0]).Children[0]).Children[0]).Children[0]).Children[0]);
                            }
                            else // Standard
                            {
                                // Standard rows: the market container is the first child reached
                                // through this fixed index chain into the row template.
                                var childrensCockpit = ((StackLayout)((StackLayout)((StackLayout)((Grid)((StackLayout)((StackLayout)((StackLayout)((StackLayout)viewCockpitItem).Children[0]).Children[1]).Children[1]).Children[0]).Children[0]).Children[0]).Children[0]);
                                layout = (StackLayout)childrensCockpit.Children[0];
                            }

                            // Creazione e popolamento nuovi mercati quote
                            if (layout != null && layout is StackLayout)
                            {
                                foreach (View marketColumn in ((StackLayout)layout).Children)
                                {
                                    foreach (View innerMarketColumn in ((StackLayout)marketColumn).Children)
                                    {
                                        foreach (View marketInnerRow in ((StackLayout)innerMarketColumn).Children)
                                        {
                                            if (marketInnerRow is PanelMarketOddsFully)
                                            {
                                                foreach (View marketOutcomeInnerRow in ((PanelMarketOddsFully)marketInnerRow).Children)
                                                {
                                                    object bindingContext = marketOutcomeInnerRow.BindingContext;
                                                    // Setting the binding context to null and back
                                                    // forces every binding on the outcome row to
                                                    // re-evaluate, so the new odds show even though the
                                                    // context object is the same instance; assigning the
                                                    // same object alone would not raise a change.
                                                    marketOutcomeInnerRow.BindingContext = null;
                                                    marketOutcomeInnerRow.BindingContext = bindingContext;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            });
        }

        #endregion
#endif
    }
}
