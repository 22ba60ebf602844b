// Stand-in for Syncfusion.XForms.Expander.SfExpander (Syncfusion Essential Xamarin, assembly
// Syncfusion.Expander.XForms), which no registry here serves. It shows its Header always and its
// Content only while IsExpanded; a tap on the header toggles IsExpanded, and each change raises
// Expanded or Collapsed.
using System;
using Xamarin.Forms;

namespace Syncfusion.XForms.Expander
{
    public class SfExpander : StackLayout
    {
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(View), typeof(SfExpander), null, propertyChanged: OnPartChanged);
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(SfExpander), null, propertyChanged: OnPartChanged);
        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(SfExpander), false, BindingMode.TwoWay, propertyChanged: OnIsExpandedChanged);
        public static readonly BindableProperty DynamicSizeModeProperty = BindableProperty.Create(nameof(DynamicSizeMode), typeof(DynamicSizeMode), typeof(SfExpander), DynamicSizeMode.Content);
        public static readonly BindableProperty HeaderIconPositionProperty = BindableProperty.Create(nameof(HeaderIconPosition), typeof(IconPosition), typeof(SfExpander), IconPosition.End);
        public static readonly BindableProperty HeaderBackgroundColorProperty = BindableProperty.Create(nameof(HeaderBackgroundColor), typeof(Color), typeof(SfExpander), Color.Default, propertyChanged: (b, o, n) => ((SfExpander)b).headerHost.BackgroundColor = (Color)n);

        public event EventHandler<ExpandedAndCollapsedEventArgs> Expanded;
        public event EventHandler<ExpandedAndCollapsedEventArgs> Collapsed;

        // The header sits in this frame, which takes the taps and the header colour.
        private readonly ContentView headerHost = new ContentView();

        public SfExpander()
        {
            Spacing = 0;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) =>
            {
                if (IsEnabled)
                    IsExpanded = !IsExpanded;
            };
            headerHost.GestureRecognizers.Add(tap);
            Children.Add(headerHost);
        }

        public View Header { get => (View)GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public bool IsExpanded { get => (bool)GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }
        public DynamicSizeMode DynamicSizeMode { get => (DynamicSizeMode)GetValue(DynamicSizeModeProperty); set => SetValue(DynamicSizeModeProperty, value); }
        public IconPosition HeaderIconPosition { get => (IconPosition)GetValue(HeaderIconPositionProperty); set => SetValue(HeaderIconPositionProperty, value); }
        public Color HeaderBackgroundColor { get => (Color)GetValue(HeaderBackgroundColorProperty); set => SetValue(HeaderBackgroundColorProperty, value); }

        private static void OnPartChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((SfExpander)bindable).Arrange();
        }

        private static void OnIsExpandedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var expander = (SfExpander)bindable;
            expander.Arrange();
            var args = new ExpandedAndCollapsedEventArgs();
            if ((bool)newValue)
                expander.Expanded?.Invoke(expander, args);
            else
                expander.Collapsed?.Invoke(expander, args);
        }

        private void Arrange()
        {
            headerHost.Content = Header;
            // Only the current Content may follow the header, and only while expanded.
            while (Children.Count > 1)
                Children.RemoveAt(1);
            if (IsExpanded && Content != null)
                Children.Add(Content);
        }
    }

    public class ExpandedAndCollapsedEventArgs : EventArgs
    {
    }

    /// <summary>Which part of the expander follows the size of what it holds.</summary>
    public enum DynamicSizeMode
    {
        Content,
        Header,
        Both
    }

    /// <summary>Where the expander draws its header icon.</summary>
    public enum IconPosition
    {
        End,
        None
    }
}
