// Stand-in for Syncfusion.XForms.EffectsView.SfEffectsView (Syncfusion Essential Xamarin, assembly
// Syncfusion.Core.XForms), which no registry here serves: a ContentView around its content that
// raises TouchDown and TouchUp when it is touched. Touches aimed at the content's own buttons and
// gestures reach them, since the view adds no layer over its content.
using System;
using Xamarin.Forms;

namespace Syncfusion.XForms.EffectsView
{
    public class SfEffectsView : ContentView
    {
        public static readonly BindableProperty TouchDownEffectsProperty = BindableProperty.Create(nameof(TouchDownEffects), typeof(SfEffects), typeof(SfEffectsView), SfEffects.Ripple);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(Thickness), typeof(SfEffectsView), default(Thickness));

        public event EventHandler TouchDown;
        public event EventHandler TouchUp;

        public SfEffectsView()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) =>
            {
                if (!IsEnabled)
                    return;
                // A tap is a touch that goes down and comes up again.
                TouchDown?.Invoke(this, EventArgs.Empty);
                TouchUp?.Invoke(this, EventArgs.Empty);
            };
            GestureRecognizers.Add(tap);
        }

        public SfEffects TouchDownEffects { get => (SfEffects)GetValue(TouchDownEffectsProperty); set => SetValue(TouchDownEffectsProperty, value); }
        public Thickness CornerRadius { get => (Thickness)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
    }

    /// <summary>The effect shown while the view is pressed.</summary>
    public enum SfEffects
    {
        Ripple,
        Scale,
        Selection
    }
}
