/*
 * An image that acts as a two-state button. A tap flips IsToggled, and the change callback swaps
 * Source between OnImage and OffImage and raises Toggled with the new value. Changing either image
 * re-applies Source for the current state, so the images and the state can be set in any order.
 */
using System;
using Xamarin.Forms;

namespace App.Controls
{
    /// <summary>
    /// An image that switches between OnImage and OffImage each time it is tapped and raises
    /// Toggled with the new state (the top-team filter of AvvenimentoView).
    /// </summary>
    public class ToggleImageButton : Image
    {
        public static readonly BindableProperty OnImageProperty =
            BindableProperty.Create(nameof(OnImage), typeof(ImageSource), typeof(ToggleImageButton), null, propertyChanged: OnLookChanged);

        public static readonly BindableProperty OffImageProperty =
            BindableProperty.Create(nameof(OffImage), typeof(ImageSource), typeof(ToggleImageButton), null, propertyChanged: OnLookChanged);

        /// <summary>
        /// The binding is two-way, so a tap also writes the new state back to the bound source.
        /// </summary>
        public static readonly BindableProperty IsToggledProperty =
            BindableProperty.Create(nameof(IsToggled), typeof(bool), typeof(ToggleImageButton), false, BindingMode.TwoWay, propertyChanged: OnIsToggledChanged);

        public event EventHandler<ToggledEventArgs> Toggled;

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource OnImage { get => (ImageSource)GetValue(OnImageProperty); set => SetValue(OnImageProperty, value); }

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource OffImage { get => (ImageSource)GetValue(OffImageProperty); set => SetValue(OffImageProperty, value); }

        public bool IsToggled { get => (bool)GetValue(IsToggledProperty); set => SetValue(IsToggledProperty, value); }

        public ToggleImageButton()
        {
            var tap = new TapGestureRecognizer();
            // The tap only flips the property; the image swap and the event come from
            // OnIsToggledChanged.
            tap.Tapped += (sender, e) => IsToggled = !IsToggled;
            GestureRecognizers.Add(tap);
        }

        static void OnLookChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var button = (ToggleImageButton)bindable;
            button.Source = button.IsToggled ? button.OnImage : button.OffImage;
        }

        /// <summary>
        /// Bindable property callbacks run only when the value actually changes, so setting
        /// IsToggled to its current value raises no Toggled. A tap always changes it, so each tap
        /// raises exactly one event.
        /// </summary>
        static void OnIsToggledChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var button = (ToggleImageButton)bindable;
            button.Source = button.IsToggled ? button.OnImage : button.OffImage;
            button.Toggled?.Invoke(button, new ToggledEventArgs((bool)newValue));
        }
    }
}
