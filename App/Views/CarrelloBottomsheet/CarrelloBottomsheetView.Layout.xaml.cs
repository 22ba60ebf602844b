/*
 * Builds the bet-slip view's layout in code: a header, a row with the delete button, outcome and
 * odds, then a grid that splits the stake panel and the bet button half and half. Tap and click
 * handlers from the rest of the partial class are attached here.
 */
using App.Controls;
using App.Services;
using App.ViewModels;
using FFImageLoading.Forms;
using Syncfusion.XForms.Border;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
namespace App.Views.CarrelloBottomsheet;

public partial class CarrelloBottomsheetView : ContentView
{
    private Label lblAvvenimentoManifestazione;
    private Label lblQuotaTotale;
    private SfButton btnDeleteCarrello;
    private Label lblTipoScommessa;
    private Label lblSeparator;
    private Label lblRisultato;
    private Label lblQuotaSelected;
    private Label lblQuota;
    private Image imgQuoteVariazione;
    private Frame panelImporto;
    private StackLayout panelInputMultipla;
    private Label lblImporto;
    /// <summary>
    /// Starts hidden, while panelInputMultipla and panelImportiMultipla start visible.
    /// </summary>
    private StackLayout panelInputMoltiplicatore;
    private Label lblCombinazioni;
    private PickerAdvanced pickerMoltiplicatore;
    private StackLayout panelImportiMultipla;
    private Label lblVincitaPotenziale;
    private StackLayout panelImportiIppica;
    private Label lblBaseScommessa;
    private Label lblImportoScommessa;
    private CustomButton btnSendScommessa;
    private Label lblMessageBetreferral;

    /// <summary>
    /// Throws if the key is missing from the application resources or its value is not a Color.
    /// </summary>
    private static Color ResourceColor(string key)
    {
        return (Color)Application.Current.Resources[key];
    }

    private void InitializeComponent()
    {
        // Header: event name and total odds caption
        lblAvvenimentoManifestazione = new Label
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            FontSize = 12,
            TextColor = ResourceColor("LightGrayColor"),
            Text = "",
            TranslationY = 0
        };
        lblQuotaTotale = new Label
        {
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.End,
            FontSize = 12,
            TextColor = ResourceColor("LightGrayColor"),
            Text = "Quota Totale",
            TranslationY = 0
        };
        var header = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Start,
            Padding = new Thickness(40, 0, 0, 0)
        };
        var headerTap = new TapGestureRecognizer();
        headerTap.Tapped += ShowCarrelloPopup;
        header.GestureRecognizers.Add(headerTap);
        header.Children.Add(lblAvvenimentoManifestazione);
        header.Children.Add(lblQuotaTotale);

        // Delete button
        btnDeleteCarrello = new SfButton
        {
            Padding = new Thickness(1),
            BorderColor = Color.Transparent,
            BackgroundColor = Color.Transparent,
            PressedBackgroundColor = Color.Transparent,
            HeightRequest = 40,
            WidthRequest = 40,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.Start
        };
        btnDeleteCarrello.SetValue(SfBorder.CornerRadiusProperty, new Thickness(10));
        btnDeleteCarrello.Clicked += DeleteCarrello;
        btnDeleteCarrello.Content = new CachedImage
        {
            Source = "icon_delete_grey",
            WidthRequest = 24,
            HeightRequest = 24,
            DownsampleToViewSize = true,
            Aspect = Aspect.AspectFit,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.CenterAndExpand
        };
        var deleteContainer = new StackLayout
        {
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        deleteContainer.Children.Add(btnDeleteCarrello);

        // Bet type, outcome and odds
        lblTipoScommessa = new Label
        {
            FontSize = 14,
            TextColor = ResourceColor("LightGrayColor"),
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Text = ""
        };
        lblSeparator = new Label
        {
            FontSize = 14,
            TextColor = ResourceColor("LightGrayColor"),
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Text = "|"
        };
        lblRisultato = new Label
        {
            FontSize = 14,
            TextColor = Color.White,
            FontAttributes = FontAttributes.Bold,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Text = ""
        };
        var outcomePanel = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Spacing = 5
        };
        outcomePanel.Children.Add(lblTipoScommessa);
        outcomePanel.Children.Add(lblSeparator);
        outcomePanel.Children.Add(lblRisultato);

        lblQuotaSelected = new Label
        {
            IsVisible = false,
            FontSize = 14,
            TextColor = ResourceColor("LightGrayColor"),
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Text = "(-)"
        };
        lblQuota = new Label
        {
            FontSize = 14,
            TextColor = Color.White,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Text = ""
        };
        imgQuoteVariazione = new Image
        {
            IsVisible = false,
            Source = "",
            WidthRequest = 12
        };
        var oddsPanel = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        oddsPanel.Children.Add(lblQuotaSelected);
        oddsPanel.Children.Add(lblQuota);
        oddsPanel.Children.Add(imgQuoteVariazione);

        var selectionPanel = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        var selectionTap = new TapGestureRecognizer();
        selectionTap.Tapped += ShowCarrelloPopup;
        selectionPanel.GestureRecognizers.Add(selectionTap);
        selectionPanel.Children.Add(outcomePanel);
        selectionPanel.Children.Add(oddsPanel);

        var selectionRow = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Start,
            TranslationX = -5,
            TranslationY = -10
        };
        selectionRow.Children.Add(deleteContainer);
        selectionRow.Children.Add(selectionPanel);

        // Separator line
        var separatorRow = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Start
        };
        separatorRow.Children.Add(new BoxView
        {
            HeightRequest = 1,
            CornerRadius = 0,
            BackgroundColor = Color.Gray,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            TranslationY = -15
        });

        // Stake input
        lblImporto = new Label
        {
            FontSize = 14,
            TextColor = ResourceColor("LightGrayColor"),
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Text = "0"
        };
        panelInputMultipla = new StackLayout
        {
            IsVisible = true,
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            VerticalOptions = LayoutOptions.Start
        };
        panelInputMultipla.Children.Add(lblImporto);
        panelInputMultipla.Children.Add(new Label
        {
            FontSize = 14,
            TextColor = Color.White,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Text = "€"
        });

        // Multiplier input
        lblCombinazioni = new Label
        {
            FontSize = 11,
            TextColor = ResourceColor("LightGrayColor"),
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Text = "Comb.:"
        };
        pickerMoltiplicatore = new PickerAdvanced
        {
            HorizontalTextAlignment = TextAlignment.Center,
            FontSize = 14,
            BackgroundColor = Color.Transparent,
            TextColor = Color.White
        };
        pickerMoltiplicatore.SelectedIndexChanged += UpdateMoltiplicatoreIppica;
        panelInputMoltiplicatore = new StackLayout
        {
            IsVisible = false,
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Start
        };
        panelInputMoltiplicatore.Children.Add(lblCombinazioni);
        panelInputMoltiplicatore.Children.Add(new Label
        {
            FontSize = 11,
            TextColor = ResourceColor("LightGrayColor"),
            HorizontalOptions = LayoutOptions.EndAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Text = "Moltiplicatore:"
        });
        panelInputMoltiplicatore.Children.Add(pickerMoltiplicatore);

        var inputSeparator = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Start
        };
        inputSeparator.Children.Add(new BoxView
        {
            HeightRequest = 1,
            CornerRadius = 0,
            BackgroundColor = Color.Gray,
            HorizontalOptions = LayoutOptions.FillAndExpand
        });

        // Potential win
        lblVincitaPotenziale = new Label
        {
            FontSize = 11,
            TextColor = ResourceColor("EvidenceColor"),
            MaxLines = 1,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.EndAndExpand,
            LineBreakMode = LineBreakMode.TailTruncation,
            Text = "0 €"
        };
        panelImportiMultipla = new StackLayout
        {
            IsVisible = true,
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            VerticalOptions = LayoutOptions.StartAndExpand
        };
        panelImportiMultipla.Children.Add(new Label
        {
            FontSize = 11,
            TextColor = ResourceColor("LightGrayColor"),
            HorizontalOptions = LayoutOptions.End,
            MaxLines = 1,
            VerticalOptions = LayoutOptions.EndAndExpand,
            Text = "Possibile vincita:"
        });
        panelImportiMultipla.Children.Add(lblVincitaPotenziale);

        // Racing base and amount
        lblBaseScommessa = new Label
        {
            FontSize = 11,
            TextColor = ResourceColor("LightGrayColor"),
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Text = "Base:"
        };
        lblImportoScommessa = new Label
        {
            FontSize = 11,
            TextColor = ResourceColor("EvidenceColor"),
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.EndAndExpand,
            Text = "0 €"
        };
        panelImportiIppica = new StackLayout
        {
            IsVisible = false,
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.StartAndExpand
        };
        panelImportiIppica.Children.Add(lblBaseScommessa);
        panelImportiIppica.Children.Add(new Label
        {
            FontSize = 11,
            TextColor = ResourceColor("LightGrayColor"),
            HorizontalOptions = LayoutOptions.EndAndExpand,
            VerticalOptions = LayoutOptions.EndAndExpand,
            Text = "Importo:"
        });
        panelImportiIppica.Children.Add(lblImportoScommessa);

        var importoContent = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Start,
            Padding = new Thickness(5, 2),
            Spacing = 0
        };
        var importoTap = new TapGestureRecognizer();
        importoTap.Tapped += ShowInputControl;
        importoContent.GestureRecognizers.Add(importoTap);
        importoContent.Children.Add(panelInputMultipla);
        importoContent.Children.Add(panelInputMoltiplicatore);
        importoContent.Children.Add(inputSeparator);
        importoContent.Children.Add(panelImportiMultipla);
        importoContent.Children.Add(panelImportiIppica);

        panelImporto = new Frame
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Padding = new Thickness(0),
            HeightRequest = 50,
            BackgroundColor = ResourceColor("DarkColor"),
            BorderColor = Color.Gray,
            HasShadow = false,
            Content = importoContent
        };
        Grid.SetColumn(panelImporto, 0);

        // Place bet button
        btnSendScommessa = new CustomButton
        {
            Text = "SCOMMETTI",
            BackgroundColorDisabled = ResourceColor("DisabledColor"),
            TextColorDisabled = ResourceColor("DisabledLightColor"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            TextColor = Color.Black,
            BackgroundColor = ResourceColor("EvidenceColor")
        };
        AbsoluteLayout.SetLayoutFlags(btnSendScommessa, AbsoluteLayoutFlags.All);
        AbsoluteLayout.SetLayoutBounds(btnSendScommessa, new Rectangle(0, 0, 1, 1));
        btnSendScommessa.Clicked += SendScommessa;

        lblMessageBetreferral = new Label
        {
            IsVisible = false,
            FontSize = 8,
            TextColor = Color.Black,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Text = "Hai ancora 15 sec ..."
        };
        AbsoluteLayout.SetLayoutFlags(lblMessageBetreferral, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
        AbsoluteLayout.SetLayoutBounds(lblMessageBetreferral, new Rectangle(0.5, 1, 1, 20));

        var sendLayout = new AbsoluteLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        sendLayout.Children.Add(btnSendScommessa);
        sendLayout.Children.Add(lblMessageBetreferral);

        var sendContainer = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetColumn(sendContainer, 1);
        sendContainer.Children.Add(sendLayout);

        var bottomGrid = new Grid
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Start,
            TranslationY = -10,
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) }
            }
        };
        bottomGrid.Children.Add(panelImporto);
        bottomGrid.Children.Add(sendContainer);

        var root = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Padding = new Thickness(10, 0)
        };
        root.Children.Add(header);
        root.Children.Add(selectionRow);
        root.Children.Add(separatorRow);
        root.Children.Add(bottomGrid);

        Content = root;
    }
}
