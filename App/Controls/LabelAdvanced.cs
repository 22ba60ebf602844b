/*
 * Shrinks a label's font so its text fits the space it is given. Each time the label gets a size,
 * it restarts at MaxFontSize and steps down one point at a time. After each step it measures the
 * text without limits, and stops once the text fits within the size less the two margins or
 * MinFontSize is reached.
 */
using Xamarin.Forms;

namespace App.Controls
{
    /// <summary>
    /// The label of the odds cells (Evento/Tipo* items and labels). Where MinFontSize and MaxFontSize
    /// are set, the font shrinks from MaxFontSize towards MinFontSize until the text fits the label,
    /// less the MarginWidthAutoSize / MarginHegihtAutoSize margins.
    /// </summary>
    public class LabelAdvanced : Label
    {
        public static readonly BindableProperty MinFontSizeProperty = BindableProperty.Create(nameof(MinFontSize), typeof(double), typeof(LabelAdvanced), 0d);
        public static readonly BindableProperty MaxFontSizeProperty = BindableProperty.Create(nameof(MaxFontSize), typeof(double), typeof(LabelAdvanced), 0d);
        public static readonly BindableProperty MarginWidthAutoSizeProperty = BindableProperty.Create(nameof(MarginWidthAutoSize), typeof(double), typeof(LabelAdvanced), 0d);
        public static readonly BindableProperty MarginHegihtAutoSizeProperty = BindableProperty.Create(nameof(MarginHegihtAutoSize), typeof(double), typeof(LabelAdvanced), 0d);

        public double MinFontSize { get => (double)GetValue(MinFontSizeProperty); set => SetValue(MinFontSizeProperty, value); }
        public double MaxFontSize { get => (double)GetValue(MaxFontSizeProperty); set => SetValue(MaxFontSizeProperty, value); }
        public double MarginWidthAutoSize { get => (double)GetValue(MarginWidthAutoSizeProperty); set => SetValue(MarginWidthAutoSizeProperty, value); }
        public double MarginHegihtAutoSize { get => (double)GetValue(MarginHegihtAutoSizeProperty); set => SetValue(MarginHegihtAutoSizeProperty, value); }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Both font sizes default to 0, which turns the fitting off. An empty text or a pass
            // with no width or height also leaves the current font alone.
            if (MaxFontSize <= 0 || MinFontSize <= 0 || width <= 0 || height <= 0 || string.IsNullOrEmpty(Text))
                return;

            double size = MaxFontSize;
            FontSize = size;
            // Example with MaxFontSize 14.5 and MinFontSize 12: the loop tries 14.5, 13.5 and
            // 12.5, then clamps to 12 and stops, so this last size is applied without being
            // measured.
            while (size > MinFontSize)
            {
                var request = Measure(double.PositiveInfinity, double.PositiveInfinity).Request;
                if (request.Width <= width - MarginWidthAutoSize && request.Height <= height - MarginHegihtAutoSize)
                    break;
                size = System.Math.Max(MinFontSize, size - 1);
                FontSize = size;
            }
        }
    }
}
