/*
 * Builds the filter bar's whole layout in code: a hidden command row with QUOTE and ORARIO
 * buttons, a strip of hidden active-filter labels with reset icons, and two hidden white panels
 * holding sliders and APPLICA buttons.
 */
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;

namespace App.Views.Filtro
{
    public partial class FiltroGlobaleView : ContentView
    {
        private Button btnFiltroOrariDomani;
        private Button btnFiltroOrariDomenica;
        private Button btnFiltroOrariOggi;
        private Button btnFiltroOrario4Ore;
        private Button btnOrario;
        private Button btnQuota;
        private Switch chkAntepost;
        private Label lblAntepostItem;
        private Label lblOrario;
        private Label lblOrarioItem;
        private Label lblQuotaItem;
        private Label lblQuotaMax;
        private Label lblQuotaMin;
        private Label lblResetItem;
        private BoxView lineSeparator;
        private StackLayout panelAntepostItem;
        private StackLayout panelCommands;
        private StackLayout panelItems;
        private StackLayout panelOrario;
        private StackLayout panelOrarioItem;
        private StackLayout panelQuota;
        private StackLayout panelQuotaItem;
        private StackLayout panelResetItem;
        private Slider sliderOrario;
        /// <summary>
        /// Minimum and maximum sliders both span 0–10000; their starting values 100 and 10000 sit
        /// beside the initial labels "1.00" and "100.00+".
        /// </summary>
        private Slider sliderQuotaMaximum;
        private Slider sliderQuotaMinimum;

        /// <summary>
        /// Fields are null until this runs.
        /// </summary>
        private void InitializeComponent()
        {
            var root = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0
            };

            // panelCommands
            panelCommands = new StackLayout
            {
                IsVisible = false,
                Orientation = StackOrientation.Horizontal,
                Spacing = 20,
                Padding = new Thickness(10, 0, 10, 0),
                BackgroundColor = (Color)Application.Current.Resources["HScrollingBackgroundColor"],
                HeightRequest = 60,
                MinimumHeightRequest = 60
            };
            var commandsGrid = new Grid
            {
                ColumnSpacing = 10,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = 80 },
                    new ColumnDefinition { Width = 80 }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = 50 }
                }
            };

            btnQuota = new Button { HorizontalOptions = LayoutOptions.FillAndExpand, Text = "QUOTE", FontSize = 12, BackgroundColor = (Color)Application.Current.Resources["HScrollingBackgroundColor"], BorderColor = Color.White, BorderWidth = 1, TextColor = Color.White, VerticalOptions = LayoutOptions.Center, HeightRequest = 40 };
            btnQuota.Clicked += ShowQuota;
            Grid.SetColumn(btnQuota, 0);
            commandsGrid.Children.Add(btnQuota);

            btnOrario = new Button { HorizontalOptions = LayoutOptions.FillAndExpand, Text = "ORARIO", FontSize = 12, BackgroundColor = (Color)Application.Current.Resources["HScrollingBackgroundColor"], BorderColor = Color.White, BorderWidth = 1, TextColor = Color.White, VerticalOptions = LayoutOptions.Center, HeightRequest = 40 };
            btnOrario.Clicked += ShowOrario;
            Grid.SetColumn(btnOrario, 1);
            commandsGrid.Children.Add(btnOrario);

            var rightPanel = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.EndAndExpand, VerticalOptions = LayoutOptions.Center, IsVisible = false };
            Grid.SetColumn(rightPanel, 2);

            var antepostPanel = new StackLayout { Orientation = StackOrientation.Horizontal };
            antepostPanel.Children.Add(new Label { Text = "ANTEPOST", TextColor = Color.White, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.End });
            chkAntepost = new Switch { VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.End, OnColor = (Color)Application.Current.Resources["EvidenceColor"], ThumbColor = Color.White };
            chkAntepost.Toggled += SetAntepost;
            antepostPanel.Children.Add(chkAntepost);
            rightPanel.Children.Add(antepostPanel);

            panelResetItem = new StackLayout { IsVisible = true, Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.EndAndExpand };
            lblResetItem = new Label { Text = "RESET", TextColor = Color.White, FontSize = 12 };
            panelResetItem.Children.Add(lblResetItem);
            var resetAllImage = new Image { Source = "icon_close_orange", WidthRequest = 16, HeightRequest = 16, Margin = new Thickness(0, 4) };
            var resetAllTap = new TapGestureRecognizer();
            resetAllTap.Tapped += ResetAll;
            resetAllImage.GestureRecognizers.Add(resetAllTap);
            panelResetItem.Children.Add(resetAllImage);
            rightPanel.Children.Add(panelResetItem);

            commandsGrid.Children.Add(rightPanel);
            panelCommands.Children.Add(commandsGrid);
            root.Children.Add(panelCommands);

            // panelItems
            panelItems = new StackLayout
            {
                IsVisible = true,
                Orientation = StackOrientation.Vertical,
                HeightRequest = 40,
                MinimumHeightRequest = 40,
                BackgroundColor = (Color)Application.Current.Resources["HScrollingBackgroundColor"]
            };

            // separator line
            lineSeparator = new BoxView
            {
                Margin = new Thickness(20, 0, 20, 0),
                HeightRequest = 1,
                BackgroundColor = (Color)Application.Current.Resources["DarkColor"]
            };
            panelItems.Children.Add(lineSeparator);

            var itemsPanel = new StackLayout
            {
                Padding = new Thickness(20, 0, 20, 0),
                Spacing = 20,
                Orientation = StackOrientation.Horizontal
            };

            panelOrarioItem = new StackLayout { IsVisible = false, Orientation = StackOrientation.Horizontal };
            lblOrarioItem = new Label { TextColor = Color.White, FontSize = 12 };
            panelOrarioItem.Children.Add(lblOrarioItem);
            var resetOrarioImage = new Image { Source = "icon_close_orange", WidthRequest = 15, HeightRequest = 15, Margin = new Thickness(0, 4) };
            var resetOrarioTap = new TapGestureRecognizer();
            resetOrarioTap.Tapped += ResetOrario;
            resetOrarioImage.GestureRecognizers.Add(resetOrarioTap);
            panelOrarioItem.Children.Add(resetOrarioImage);
            itemsPanel.Children.Add(panelOrarioItem);

            panelQuotaItem = new StackLayout { IsVisible = false, Orientation = StackOrientation.Horizontal };
            lblQuotaItem = new Label { TextColor = Color.White, FontSize = 12 };
            panelQuotaItem.Children.Add(lblQuotaItem);
            var resetQuotaImage = new Image { Source = "icon_close_orange", WidthRequest = 15, HeightRequest = 15, Margin = new Thickness(0, 4) };
            var resetQuotaTap = new TapGestureRecognizer();
            resetQuotaTap.Tapped += ResetQuota;
            resetQuotaImage.GestureRecognizers.Add(resetQuotaTap);
            panelQuotaItem.Children.Add(resetQuotaImage);
            itemsPanel.Children.Add(panelQuotaItem);

            panelAntepostItem = new StackLayout { IsVisible = false, Orientation = StackOrientation.Horizontal };
            lblAntepostItem = new Label { Text = "ANTEPOST", TextColor = Color.White, FontSize = 12 };
            panelAntepostItem.Children.Add(lblAntepostItem);
            var resetAntepostImage = new Image { Source = "icon_close_orange", WidthRequest = 15, HeightRequest = 15, Margin = new Thickness(0, 4) };
            var resetAntepostTap = new TapGestureRecognizer();
            resetAntepostTap.Tapped += ResetAntepost;
            resetAntepostImage.GestureRecognizers.Add(resetAntepostTap);
            panelAntepostItem.Children.Add(resetAntepostImage);
            itemsPanel.Children.Add(panelAntepostItem);

            panelItems.Children.Add(itemsPanel);
            root.Children.Add(panelItems);

            // panelQuota
            panelQuota = new StackLayout
            {
                IsVisible = false,
                Padding = new Thickness(20, 10, 20, 0),
                Orientation = StackOrientation.Vertical,
                BackgroundColor = Color.White,
                HeightRequest = 250,
                MinimumHeightRequest = 250
            };

            var quotaHeaderGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = 30 }
                }
            };
            var closeQuotaImage = new Image { Source = "icon_close_darkblue", HorizontalOptions = LayoutOptions.End, WidthRequest = 15, HeightRequest = 15 };
            Grid.SetColumn(closeQuotaImage, 1);
            var closeQuotaTap = new TapGestureRecognizer();
            closeQuotaTap.Tapped += CloseQuota;
            closeQuotaImage.GestureRecognizers.Add(closeQuotaTap);
            quotaHeaderGrid.Children.Add(closeQuotaImage);
            panelQuota.Children.Add(quotaHeaderGrid);

            var quotaMinGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = 30 },
                    new RowDefinition { Height = 30 }
                }
            };
            var quotaMinTitle = new Label { FontSize = 16, Text = "QUOTA MINIMA", TextColor = (Color)Application.Current.Resources["GrayColor"] };
            Grid.SetColumn(quotaMinTitle, 0);
            quotaMinGrid.Children.Add(quotaMinTitle);
            lblQuotaMin = new Label { HorizontalTextAlignment = TextAlignment.End, FontSize = 16, Text = "1.00", TextColor = (Color)Application.Current.Resources["GrayColor"] };
            Grid.SetColumn(lblQuotaMin, 1);
            quotaMinGrid.Children.Add(lblQuotaMin);
            sliderQuotaMinimum = new Slider { MinimumTrackColor = Color.Black, MaximumTrackColor = (Color)Application.Current.Resources["EvidenceColor"], Minimum = 0, Maximum = 10000, Value = 100 };
            sliderQuotaMinimum.ValueChanged += SliderQuotaMinimumChange;
            Grid.SetColumnSpan(sliderQuotaMinimum, 2);
            Grid.SetRow(sliderQuotaMinimum, 1);
            quotaMinGrid.Children.Add(sliderQuotaMinimum);
            panelQuota.Children.Add(quotaMinGrid);

            var quotaMaxGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = 30 },
                    new RowDefinition { Height = 30 }
                }
            };
            var quotaMaxTitle = new Label { FontSize = 16, Text = "QUOTA MASSIMA", TextColor = (Color)Application.Current.Resources["GrayColor"] };
            Grid.SetColumn(quotaMaxTitle, 0);
            quotaMaxGrid.Children.Add(quotaMaxTitle);
            lblQuotaMax = new Label { HorizontalTextAlignment = TextAlignment.End, FontSize = 16, Text = "100.00+", TextColor = (Color)Application.Current.Resources["GrayColor"] };
            Grid.SetColumn(lblQuotaMax, 1);
            quotaMaxGrid.Children.Add(lblQuotaMax);
            sliderQuotaMaximum = new Slider { MinimumTrackColor = (Color)Application.Current.Resources["EvidenceColor"], MaximumTrackColor = Color.Black, Minimum = 0, Maximum = 10000, Value = 10000 };
            sliderQuotaMaximum.ValueChanged += SliderQuotaMaximumChange;
            Grid.SetColumnSpan(sliderQuotaMaximum, 2);
            Grid.SetRow(sliderQuotaMaximum, 1);
            quotaMaxGrid.Children.Add(sliderQuotaMaximum);
            panelQuota.Children.Add(quotaMaxGrid);

            var quotaFooterGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = 100 }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = 40 }
                }
            };
            var quotaResetPanel = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetColumn(quotaResetPanel, 0);
            var quotaResetTap = new TapGestureRecognizer();
            quotaResetTap.Tapped += ResetQuota;
            quotaResetPanel.GestureRecognizers.Add(quotaResetTap);
            quotaResetPanel.Children.Add(new Label { Text = "CANCELLA FILTRO", VerticalOptions = LayoutOptions.Center, TextColor = (Color)Application.Current.Resources["GrayColor"] });
            quotaResetPanel.Children.Add(new Image { Source = "icon_close_orange", WidthRequest = 16, HeightRequest = 16, Margin = new Thickness(0, 0) });
            quotaFooterGrid.Children.Add(quotaResetPanel);

            var applyQuotaButton = new SfButton
            {
                CornerRadius = new Thickness(2),
                Padding = new Thickness(0),
                Text = "APPLICA",
                FontFamily = (string)Application.Current.Resources["OswaldRegular"],
                FontSize = 16,
                BackgroundColor = (Color)Application.Current.Resources["EvidenceColor"],
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Center
            };
            applyQuotaButton.Clicked += SetQuota;
            Grid.SetColumn(applyQuotaButton, 1);
            quotaFooterGrid.Children.Add(applyQuotaButton);
            panelQuota.Children.Add(quotaFooterGrid);
            root.Children.Add(panelQuota);

            // panelOrario
            panelOrario = new StackLayout
            {
                IsVisible = false,
                Padding = new Thickness(20, 10, 20, 0),
                Orientation = StackOrientation.Vertical,
                BackgroundColor = Color.White,
                HeightRequest = 250,
                MinimumHeightRequest = 250
            };

            var orarioHeaderGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = 30 }
                }
            };
            var closeOrarioImage = new Image { Source = "icon_close_darkblue", HorizontalOptions = LayoutOptions.End, WidthRequest = 15, HeightRequest = 15 };
            Grid.SetColumn(closeOrarioImage, 1);
            var closeOrarioTap = new TapGestureRecognizer();
            closeOrarioTap.Tapped += CloseOrario;
            closeOrarioImage.GestureRecognizers.Add(closeOrarioTap);
            orarioHeaderGrid.Children.Add(closeOrarioImage);
            panelOrario.Children.Add(orarioHeaderGrid);

            var orarioGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = 30 },
                    new RowDefinition { Height = 30 }
                }
            };
            var orarioTitle = new Label { FontSize = 16, Text = "ORARIO", TextColor = (Color)Application.Current.Resources["GrayColor"] };
            Grid.SetColumn(orarioTitle, 0);
            orarioGrid.Children.Add(orarioTitle);
            lblOrario = new Label { HorizontalTextAlignment = TextAlignment.End, FontSize = 16, TextColor = (Color)Application.Current.Resources["GrayColor"] };
            Grid.SetColumn(lblOrario, 1);
            orarioGrid.Children.Add(lblOrario);
            sliderOrario = new Slider { MinimumTrackColor = Color.Black, MaximumTrackColor = (Color)Application.Current.Resources["EvidenceColor"], Minimum = 0, Maximum = 100, Value = 0 };
            sliderOrario.ValueChanged += SliderOrarioChange;
            Grid.SetColumnSpan(sliderOrario, 2);
            Grid.SetRow(sliderOrario, 1);
            orarioGrid.Children.Add(sliderOrario);
            panelOrario.Children.Add(orarioGrid);

            var orarioButtonsGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = 60 },
                    new ColumnDefinition { Width = 60 },
                    new ColumnDefinition { Width = 80 },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = 35 }
                }
            };

            btnFiltroOrario4Ore = new Button { Text = "4 ore", FontSize = 10, BackgroundColor = Color.WhiteSmoke, BorderColor = Color.DarkGray, BorderWidth = 1, TextColor = Color.Black, VerticalOptions = LayoutOptions.Center };
            btnFiltroOrario4Ore.Clicked += SetFiltroOrario4Ore;
            Grid.SetColumn(btnFiltroOrario4Ore, 0);
            orarioButtonsGrid.Children.Add(btnFiltroOrario4Ore);

            btnFiltroOrariOggi = new Button { Text = "Oggi", FontSize = 10, BackgroundColor = Color.WhiteSmoke, BorderColor = Color.DarkGray, BorderWidth = 1, TextColor = Color.Black, VerticalOptions = LayoutOptions.Center };
            btnFiltroOrariOggi.Clicked += SetFiltroOrarioOggi;
            Grid.SetColumn(btnFiltroOrariOggi, 1);
            orarioButtonsGrid.Children.Add(btnFiltroOrariOggi);

            btnFiltroOrariDomani = new Button { Text = "Domani", FontSize = 10, BackgroundColor = Color.WhiteSmoke, BorderColor = Color.DarkGray, BorderWidth = 1, TextColor = Color.Black, VerticalOptions = LayoutOptions.Center };
            btnFiltroOrariDomani.Clicked += SetFiltroOrarioDomani;
            Grid.SetColumn(btnFiltroOrariDomani, 2);
            orarioButtonsGrid.Children.Add(btnFiltroOrariDomani);

            btnFiltroOrariDomenica = new Button { Text = "Fino a domenica", FontSize = 10, BackgroundColor = Color.WhiteSmoke, BorderColor = Color.DarkGray, BorderWidth = 1, TextColor = Color.Black, VerticalOptions = LayoutOptions.Center };
            btnFiltroOrariDomenica.Clicked += SetFiltroOrarioDomenica;
            Grid.SetColumn(btnFiltroOrariDomenica, 3);
            orarioButtonsGrid.Children.Add(btnFiltroOrariDomenica);

            panelOrario.Children.Add(orarioButtonsGrid);

            var orarioFooterGrid = new Grid
            {
                Margin = new Thickness(0, 30),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = 120 }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = 40 }
                }
            };
            var orarioResetPanel = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetColumn(orarioResetPanel, 0);
            var orarioResetTap = new TapGestureRecognizer();
            orarioResetTap.Tapped += ResetOrario;
            orarioResetPanel.GestureRecognizers.Add(orarioResetTap);
            orarioResetPanel.Children.Add(new Label { Text = "CANCELLA FILTRO", VerticalOptions = LayoutOptions.Center, TextColor = (Color)Application.Current.Resources["GrayColor"] });
            orarioResetPanel.Children.Add(new Image { Source = "icon_close_orange", WidthRequest = 15, HeightRequest = 15, Margin = new Thickness(0, 0) });
            orarioFooterGrid.Children.Add(orarioResetPanel);

            var applyOrarioButton = new SfButton
            {
                CornerRadius = new Thickness(2),
                Padding = new Thickness(0),
                Text = "APPLICA",
                FontFamily = (string)Application.Current.Resources["OswaldRegular"],
                FontSize = 16,
                BackgroundColor = (Color)Application.Current.Resources["EvidenceColor"],
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Center
            };
            applyOrarioButton.Clicked += SetOrario;
            Grid.SetColumn(applyOrarioButton, 1);
            orarioFooterGrid.Children.Add(applyOrarioButton);
            panelOrario.Children.Add(orarioFooterGrid);
            root.Children.Add(panelOrario);

            Content = root;
        }
    }
}
