/*
 * Builds, in code, the item templates this view uses for its lists. One template makes a ViewCell
 * per scorer item, showing a team jersey image and a name over a one-pixel separator, with a tap
 * wired to SelectMarcatore. The other wraps each movement item in a MovimentoItem bound through
 * its Model property. Both read styling through FindTemplateResource.
 */
using App.Interfaces;
using App.Views.Movimento;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Syncfusion.XForms.Expander;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.AvvenimentoDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvvenimentoDetailView : ContentView, IView
    {
        private object FindTemplateResource(string key)
        {
            // Looks in this view's own Resources first, so a local key overrides an app-wide one
            // of the same name.
            if (Resources != null && Resources.TryGetValue(key, out object value))
                return value;
            // Falls back to the application dictionary when the key is not defined locally.
            return Application.Current.Resources[key];
        }

        private DataTemplate CreateMarcatoreItemTemplate()
        {
            // The factory runs once per list item, so each cell gets its own views and its own tap
            // recognizer.
            return new DataTemplate(() =>
            {
                var container = new StackLayout
                {
                    HeightRequest = 40d,
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Padding = new Thickness(0d, 5d, 0d, 5d)
                };
                // The cast requires the resource to be a Color; any other type throws
                // InvalidCastException.
                container.BackgroundColor = (Color)FindTemplateResource("BackgroundMarcatore");

                var tapGesture = new TapGestureRecognizer();
                tapGesture.Tapped += SelectMarcatore;
                // Binding "." puts the whole bound item in CommandParameter, which reaches the
                // Tapped handler as TappedEventArgs.Parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                container.GestureRecognizers.Add(tapGesture);

                var content = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal
                };

                var jersey = new SvgCachedImage
                {
                    Margin = new Thickness(3d, 0d, 0d, 0d),
                    HeightRequest = 26d,
                    VerticalOptions = LayoutOptions.Center,
                    Aspect = Aspect.AspectFit,
                    HorizontalOptions = LayoutOptions.Center
                };
                Grid.SetRow(jersey, 0);
                jersey.SetBinding(CachedImage.SourceProperty, "SquadraJersey");
                // Shows the team's default jersey when SquadraJersey fails to load.
                jersey.SetBinding(CachedImage.ErrorPlaceholderProperty, "SquadraJerseyDefault");
                content.Children.Add(jersey);

                var name = new Label
                {
                    TextColor = Color.White,
                    FontSize = 14d
                };
                name.SetBinding(Label.TextProperty, "Name");
                name.FontFamily = (string)FindTemplateResource("OswaldLight");
                name.CharacterSpacing = 1d;
                name.VerticalOptions = LayoutOptions.CenterAndExpand;
                content.Children.Add(name);

                container.Children.Add(content);

                var separator = new BoxView
                {
                    HeightRequest = 1d,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.DimGray
                };
                container.Children.Add(separator);

                // Returns a ViewCell because a ListView item template must produce a Cell.
                return new ViewCell { View = container };
            });
        }

        private DataTemplate CreateMovimentoItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var item = new MovimentoItem();
                // Passes the entire bound item to MovimentoItem rather than individual fields.
                item.SetBinding(MovimentoItem.ModelProperty, ".");
                return item;
            });
        }
    }
}
