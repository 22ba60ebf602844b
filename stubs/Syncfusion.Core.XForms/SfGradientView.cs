// Stand-in for Syncfusion.XForms.Graphics (SfGradientView, SfLinearGradientBrush, SfGradientStop;
// Syncfusion Essential Xamarin, assembly Syncfusion.Core.XForms), which no registry here serves.
// The view paints its BackgroundBrush through Xamarin.Forms' own LinearGradientBrush.
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.XForms.Graphics
{
    public class SfGradientView : View
    {
        public static readonly BindableProperty BackgroundBrushProperty = BindableProperty.Create(nameof(BackgroundBrush), typeof(SfGradientBrush), typeof(SfGradientView), null, propertyChanged: OnBackgroundBrushChanged);

        public SfGradientBrush BackgroundBrush { get => (SfGradientBrush)GetValue(BackgroundBrushProperty); set => SetValue(BackgroundBrushProperty, value); }

        private static void OnBackgroundBrushChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (SfGradientView)bindable;
            if (oldValue is SfGradientBrush oldBrush)
                oldBrush.Changed -= view.Paint;
            if (newValue is SfGradientBrush newBrush)
                newBrush.Changed += view.Paint;
            view.Paint();
        }

        private void Paint()
        {
            // In this stub only a linear brush paints. Any other brush, or none, leaves Background
            // null, whereas Syncfusion's view also draws its radial gradient brush.
            Background = (BackgroundBrush as SfLinearGradientBrush)?.ToBrush();
        }
    }

    [ContentProperty(nameof(GradientStops))]
    public abstract class SfGradientBrush : BindableObject
    {
        internal event System.Action Changed;

        protected SfGradientBrush()
        {
            GradientStops.CollectionChanged += (s, e) =>
            {
                if (e.NewItems != null)
                    foreach (SfGradientStop stop in e.NewItems)
                        stop.PropertyChanged += (ss, ee) => OnChanged();
                OnChanged();
            };
        }

        public ObservableCollection<SfGradientStop> GradientStops { get; } = new ObservableCollection<SfGradientStop>();

        protected void OnChanged()
        {
            Changed?.Invoke();
        }
    }

    public class SfLinearGradientBrush : SfGradientBrush
    {
        public static readonly BindableProperty StartPointProperty = BindableProperty.Create(nameof(StartPoint), typeof(Point), typeof(SfLinearGradientBrush), new Point(0, 0), propertyChanged: (b, o, n) => ((SfLinearGradientBrush)b).OnChanged());
        public static readonly BindableProperty EndPointProperty = BindableProperty.Create(nameof(EndPoint), typeof(Point), typeof(SfLinearGradientBrush), new Point(1, 1), propertyChanged: (b, o, n) => ((SfLinearGradientBrush)b).OnChanged());

        public Point StartPoint { get => (Point)GetValue(StartPointProperty); set => SetValue(StartPointProperty, value); }
        public Point EndPoint { get => (Point)GetValue(EndPointProperty); set => SetValue(EndPointProperty, value); }

        internal Brush ToBrush()
        {
            var stops = new GradientStopCollection();
            foreach (var stop in GradientStops.OrderBy(q => q.Offset))
                stops.Add(new GradientStop(stop.Color, (float)stop.Offset));
            return new LinearGradientBrush(stops, StartPoint, EndPoint);
        }
    }

    public class SfGradientStop : BindableObject
    {
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(SfGradientStop), Color.Default);
        public static readonly BindableProperty OffsetProperty = BindableProperty.Create(nameof(Offset), typeof(double), typeof(SfGradientStop), 0d);

        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
        public double Offset { get => (double)GetValue(OffsetProperty); set => SetValue(OffsetProperty, value); }
    }
}
