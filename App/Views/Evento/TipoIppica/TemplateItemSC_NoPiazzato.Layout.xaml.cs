using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace App.Views.Evento.TipoIppica
{
    public partial class TemplateItemSC_NoPiazzato : ViewCell
    {
        private EventoItem itemEvento1, itemEvento2;

        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent() {
            T Resource<T>(string key) => (T)Application.Current.Resources[key];

            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);

            StackLayout stackLayoutMain = new StackLayout();
            stackLayoutMain.Padding = new Thickness(6);
            stackLayoutMain.Orientation = StackOrientation.Vertical;
            stackLayoutMain.BackgroundColor = Resource<Color>("BodyBackgroundColor");

            Grid grid = new Grid();
            grid.BackgroundColor = Resource<Color>("BodyBackgroundColor");
            grid.Padding = new Thickness(10, 0);
            grid.HorizontalOptions = LayoutOptions.FillAndExpand;
            grid.RowSpacing = 0;
            grid.ColumnSpacing = 10;
            GridLengthTypeConverter gridLengthConverter = new GridLengthTypeConverter();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)gridLengthConverter.ConvertFromInvariantString("24") });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)gridLengthConverter.ConvertFromInvariantString("38") });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)gridLengthConverter.ConvertFromInvariantString("*") });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)gridLengthConverter.ConvertFromInvariantString("Auto") });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)gridLengthConverter.ConvertFromInvariantString("17") });
            grid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)gridLengthConverter.ConvertFromInvariantString("25") });
            grid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)gridLengthConverter.ConvertFromInvariantString("30") });
            grid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)gridLengthConverter.ConvertFromInvariantString("30") });
            grid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)gridLengthConverter.ConvertFromInvariantString("12") });

            Grid grid1 = new Grid();
            Grid.SetRow(grid1, 0);
            Grid.SetRowSpan(grid1, 2);
            Grid.SetColumn(grid1, 0);
            grid1.RowSpacing = 0;
            grid1.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)gridLengthConverter.ConvertFromInvariantString("24") });
            grid1.RowDefinitions.Add(new RowDefinition { Height = (GridLength)gridLengthConverter.ConvertFromInvariantString("24.5") });
            grid1.RowDefinitions.Add(new RowDefinition { Height = (GridLength)gridLengthConverter.ConvertFromInvariantString("1") });
            grid1.RowDefinitions.Add(new RowDefinition { Height = (GridLength)gridLengthConverter.ConvertFromInvariantString("24.5") });

            Label label = new Label();
            Grid.SetRow(label, 0);
            Grid.SetColumn(label, 0);
            label.SetBinding(Label.TextProperty, new Binding("NumeroCavallo"));
            label.FontFamily = Resource<string>("RobotoCondensedBold");
            label.TextColor = Resource<Color>("EvidenceColor");
            label.FontSize = 16;
            label.VerticalOptions = LayoutOptions.Center;
            label.HorizontalOptions = LayoutOptions.Start;
            grid1.Children.Add(label);

            BoxView boxView = new BoxView();
            Grid.SetRow(boxView, 1);
            Grid.SetColumn(boxView, 0);
            boxView.BackgroundColor = Color.Gray;
            boxView.HeightRequest = 0.1;
            boxView.VerticalOptions = LayoutOptions.CenterAndExpand;
            grid1.Children.Add(boxView);

            Label label1 = new Label();
            Grid.SetRow(label1, 2);
            Grid.SetColumn(label1, 0);
            label1.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsTipoGaraGaloppo"));
            label1.SetBinding(Label.TextProperty, new Binding("Gabbia"));
            label1.FontFamily = Resource<string>("RobotoCondensedLight");
            label1.TextColor = Color.White;
            label1.FontSize = 14;
            label1.VerticalOptions = LayoutOptions.Start;
            label1.HorizontalOptions = LayoutOptions.Start;
            grid1.Children.Add(label1);

            Image image = new Image();
            Grid.SetRow(image, 2);
            Grid.SetColumn(image, 0);
            image.SetBinding(Image.SourceProperty, new Binding("ImageFerri"));
            image.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsTipoGaraTrotto"));
            image.HeightRequest = 20;
            image.MinimumHeightRequest = 20;
            grid1.Children.Add(image);
            grid.Children.Add(grid1);

            AbsoluteLayout absoluteLayout = new AbsoluteLayout();
            Grid.SetRow(absoluteLayout, 0);
            Grid.SetRowSpan(absoluteLayout, 2);
            Grid.SetColumn(absoluteLayout, 1);
            absoluteLayout.VerticalOptions = LayoutOptions.Center;

            global::FFImageLoading.Forms.CachedImage cachedImage = new global::FFImageLoading.Forms.CachedImage();
            cachedImage.SetBinding(global::FFImageLoading.Forms.CachedImage.SourceProperty, new Binding("UrlGiubbaImageSource"));
            cachedImage.HeightRequest = 50;
            cachedImage.WidthRequest = 38;
            cachedImage.DownsampleToViewSize = true;
            cachedImage.Aspect = Aspect.AspectFit;
            cachedImage.HorizontalOptions = LayoutOptions.Center;
            absoluteLayout.Children.Add(cachedImage);

            Image image1 = new Image();
            image1.SetBinding(Image.SourceProperty, new Binding("ImageRapportoScuderia"));
            AbsoluteLayout.SetLayoutFlags(image1, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(image1, new Rectangle(-0.3, 0.2, 16, 16));
            absoluteLayout.Children.Add(image1);
            grid.Children.Add(absoluteLayout);

            StackLayout stackLayout = new StackLayout();
            Grid.SetRow(stackLayout, 0);
            Grid.SetColumn(stackLayout, 2);
            stackLayout.Orientation = StackOrientation.Horizontal;

            SfButton button = new SfButton();
            button.Margin = new Thickness(0, 0, 0, 0);
            button.SetBinding(SfButton.CommandProperty, new Binding("ItemInfoTappedCommand"));
            button.SetBinding(SfButton.CommandParameterProperty, new Binding("."));
            button.BackgroundColor = Color.Transparent;
            button.PressedBackgroundColor = Color.Transparent;

            Label label2 = new Label();
            label2.SetBinding(Label.TextProperty, new Binding("NomeCavalloExtended"));
            label2.FontFamily = Resource<string>("RobotoCondensedRegular");
            label2.SetBinding(Label.TextColorProperty, new Binding("NumeroArrivo", converter: Resource<IValueConverter>("NomeCavalloColorConverter")));
            label2.FontSize = 15;
            label2.TextDecorations = TextDecorations.Underline;
            label2.LineBreakMode = LineBreakMode.TailTruncation;
            label2.VerticalOptions = LayoutOptions.Center;
            label2.HorizontalOptions = LayoutOptions.Start;
            button.Content = label2;
            stackLayout.Children.Add(button);

            Label label3 = new Label();
            label3.Text = "|";
            label3.FontFamily = Resource<string>("RobotoCondensedRegular");
            label3.TextColor = Color.White;
            label3.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSessoVisible"));
            label3.FontSize = 15;
            label3.VerticalOptions = LayoutOptions.Center;
            label3.HorizontalOptions = LayoutOptions.Start;
            stackLayout.Children.Add(label3);

            Label label4 = new Label();
            label4.SetBinding(Label.TextProperty, new Binding("Sesso"));
            label4.FontFamily = Resource<string>("RobotoCondensedLight");
            label4.TextColor = Color.White;
            label4.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSessoVisible"));
            label4.LineBreakMode = LineBreakMode.TailTruncation;
            label4.FontSize = 12;
            label4.VerticalOptions = LayoutOptions.Center;
            label4.HorizontalOptions = LayoutOptions.Start;
            stackLayout.Children.Add(label4);

            Label label5 = new Label();
            label5.Text = "|";
            label5.FontFamily = Resource<string>("RobotoCondensedRegular");
            label5.TextColor = Color.White;
            label5.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsMantelloVisible"));
            label5.FontSize = 15;
            label5.VerticalOptions = LayoutOptions.Center;
            label5.HorizontalOptions = LayoutOptions.Start;
            stackLayout.Children.Add(label5);

            Label label6 = new Label();
            label6.SetBinding(Label.TextProperty, new Binding("Mantello"));
            label6.FontFamily = Resource<string>("RobotoCondensedLight");
            label6.TextColor = Color.White;
            label6.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsMantelloVisible"));
            label6.LineBreakMode = LineBreakMode.TailTruncation;
            label6.FontSize = 12;
            label6.VerticalOptions = LayoutOptions.Center;
            label6.HorizontalOptions = LayoutOptions.Start;
            stackLayout.Children.Add(label6);

            Label label7 = new Label();
            label7.Text = "|";
            label7.FontFamily = Resource<string>("RobotoCondensedRegular");
            label7.TextColor = Color.White;
            label7.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEtaVisible"));
            label7.FontSize = 15;
            label7.VerticalOptions = LayoutOptions.Center;
            label7.HorizontalOptions = LayoutOptions.Start;
            stackLayout.Children.Add(label7);

            Label label8 = new Label();
            label8.SetBinding(Label.TextProperty, new Binding("Eta"));
            label8.FontFamily = Resource<string>("RobotoCondensedLight");
            label8.TextColor = Color.White;
            label8.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEtaVisible"));
            label8.LineBreakMode = LineBreakMode.TailTruncation;
            label8.FontSize = 12;
            label8.VerticalOptions = LayoutOptions.Center;
            label8.HorizontalOptions = LayoutOptions.Start;
            stackLayout.Children.Add(label8);
            grid.Children.Add(stackLayout);

            StackLayout stackLayout1 = new StackLayout();
            Grid.SetRow(stackLayout1, 1);
            Grid.SetColumn(stackLayout1, 2);
            stackLayout1.VerticalOptions = LayoutOptions.Start;
            stackLayout1.Orientation = StackOrientation.Vertical;
            stackLayout1.Spacing = 0;

            StackLayout stackLayout2 = new StackLayout();
            stackLayout2.VerticalOptions = LayoutOptions.Center;
            stackLayout2.Orientation = StackOrientation.Horizontal;
            stackLayout2.Spacing = 1;
            stackLayout2.TranslationY = -4;

            Label label9 = new Label();
            label9.SetBinding(Label.TextProperty, new Binding("FantinoDriver"));
            label9.FontFamily = Resource<string>("RobotoCondensedLight");
            label9.TextColor = Color.White;
            label9.FontSize = 12;
            label9.FontAttributes = FontAttributes.Bold;
            label9.VerticalOptions = LayoutOptions.End;
            label9.HorizontalOptions = LayoutOptions.Start;
            stackLayout2.Children.Add(label9);

            Label label10 = new Label();
            label10.SetBinding(Label.TextProperty, new Binding("PesoDistanza"));
            label10.FontFamily = Resource<string>("RobotoCondensedLight");
            label10.TextColor = Color.White;
            label10.FontSize = 12;
            label10.VerticalOptions = LayoutOptions.End;
            label10.HorizontalOptions = LayoutOptions.Start;
            stackLayout2.Children.Add(label10);
            stackLayout1.Children.Add(stackLayout2);

            StackLayout stackLayout3 = new StackLayout();
            stackLayout3.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRatingParaocchi"));
            stackLayout3.VerticalOptions = LayoutOptions.Center;
            stackLayout3.Orientation = StackOrientation.Horizontal;
            stackLayout3.Spacing = 1;
            stackLayout3.TranslationY = -6;

            Label label11 = new Label();
            label11.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsTipoGaraGaloppo"));
            label11.SetBinding(Label.TextProperty, new Binding("RatingCavallo"));
            label11.FontFamily = Resource<string>("RobotoCondensedLight");
            label11.TextColor = Color.White;
            label11.FontSize = 12;
            label11.FontAttributes = FontAttributes.Bold;
            label11.VerticalOptions = LayoutOptions.End;
            label11.HorizontalOptions = LayoutOptions.Start;
            stackLayout3.Children.Add(label11);

            global::FFImageLoading.Svg.Forms.SvgCachedImage svgCachedImage = new global::FFImageLoading.Svg.Forms.SvgCachedImage();
            svgCachedImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsParaocchiGaloppo"));
            svgCachedImage.SetValue(global::FFImageLoading.Forms.CachedImage.SourceProperty, new global::FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("paraocchi.svg"));
            svgCachedImage.HeightRequest = 16;
            svgCachedImage.DownsampleToViewSize = true;
            svgCachedImage.Aspect = Aspect.AspectFit;
            svgCachedImage.Margin = new Thickness(10, 0);
            svgCachedImage.HorizontalOptions = LayoutOptions.Center;
            stackLayout3.Children.Add(svgCachedImage);
            stackLayout1.Children.Add(stackLayout3);
            grid.Children.Add(stackLayout1);

            Label label12 = new Label();
            Grid.SetRow(label12, 0);
            Grid.SetColumn(label12, 3);
            label12.SetBinding(Label.TextProperty, new Binding("InfoAggiuntiva1"));
            label12.FontFamily = Resource<string>("OswaldRegular");
            label12.TextColor = Resource<Color>("LightYellowColor");
            label12.FontSize = 11;
            label12.FontAttributes = FontAttributes.Bold;
            label12.VerticalOptions = LayoutOptions.Start;
            label12.HorizontalOptions = LayoutOptions.End;
            grid.Children.Add(label12);

            Label label13 = new Label();
            Grid.SetRow(label13, 1);
            Grid.SetColumn(label13, 3);
            label13.SetBinding(Label.TextProperty, new Binding("InfoAggiuntiva2"));
            label13.FontFamily = Resource<string>("OswaldRegular");
            label13.TextColor = Resource<Color>("LightYellowColor");
            label13.FontSize = 11;
            label13.FontAttributes = FontAttributes.Bold;
            label13.VerticalOptions = LayoutOptions.Start;
            label13.HorizontalOptions = LayoutOptions.End;
            grid.Children.Add(label13);

            SfButton button1 = new SfButton();
            Grid.SetRow(button1, 0);
            Grid.SetRowSpan(button1, 2);
            Grid.SetColumn(button1, 4);
            button1.Margin = new Thickness(0, 4, 0, 4);
            button1.SetBinding(SfButton.CommandProperty, new Binding("ItemTappedCommand"));
            button1.SetBinding(SfButton.CommandParameterProperty, new Binding("."));
            button1.BackgroundColor = Color.Transparent;
            button1.PressedBackgroundColor = Color.Transparent;

            Image image2 = new Image();
            image2.Source = (ImageSource)new global::Xamarin.Forms.ImageSourceConverter().ConvertFromInvariantString("icon_stat");
            image2.HeightRequest = 18;
            image2.WidthRequest = 17;
            image2.HorizontalOptions = LayoutOptions.End;
            image2.VerticalOptions = LayoutOptions.End;
            button1.Content = image2;
            grid.Children.Add(button1);

            Grid grid2 = new Grid();
            Grid.SetRow(grid2, 2);
            Grid.SetColumn(grid2, 0);
            Grid.SetColumnSpan(grid2, 5);
            grid2.RowSpacing = 0;
            grid2.Margin = new Thickness(0, 3, 0, 3);
            grid2.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)gridLengthConverter.ConvertFromInvariantString("*") });
            grid2.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)gridLengthConverter.ConvertFromInvariantString("*") });
            grid2.RowDefinitions.Add(new RowDefinition { Height = (GridLength)gridLengthConverter.ConvertFromInvariantString("30") });

            itemEvento1 = new EventoItem();
            nameScope.RegisterName("itemEvento1", itemEvento1);
            if (itemEvento1.StyleId == null)
                itemEvento1.StyleId = "itemEvento1";
            Grid.SetRow(itemEvento1, 0);
            Grid.SetColumn(itemEvento1, 0);
            itemEvento1.SetBinding(EventoItem.ModelProperty, new Binding("."));
            itemEvento1.SetBinding(BindableObject.BindingContextProperty, new Binding("Evento1"));
            grid2.Children.Add(itemEvento1);

            itemEvento2 = new EventoItem();
            nameScope.RegisterName("itemEvento2", itemEvento2);
            if (itemEvento2.StyleId == null)
                itemEvento2.StyleId = "itemEvento2";
            Grid.SetRow(itemEvento2, 0);
            Grid.SetColumn(itemEvento2, 1);
            itemEvento2.SetBinding(EventoItem.ModelProperty, new Binding("."));
            itemEvento2.SetBinding(BindableObject.BindingContextProperty, new Binding("Evento2"));
            grid2.Children.Add(itemEvento2);
            grid.Children.Add(grid2);

            BoxView boxView1 = new BoxView();
            Grid.SetRow(boxView1, 3);
            Grid.SetColumn(boxView1, 0);
            Grid.SetColumnSpan(boxView1, 5);
            boxView1.BackgroundColor = Color.Gray;
            boxView1.HeightRequest = 0.5;
            boxView1.VerticalOptions = LayoutOptions.CenterAndExpand;
            boxView1.Margin = new Thickness(0, 10, 0, 0);
            grid.Children.Add(boxView1);

            stackLayoutMain.Children.Add(grid);
            this.View = stackLayoutMain;
        }
    }
}
