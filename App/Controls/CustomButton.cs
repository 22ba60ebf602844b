/*
 * A Button carrying two extra bindable colors, BackgroundColorDisabled (gray by default) and
 * TextColorDisabled (light gray by default), both one-way; the class stores them and applies
 * neither itself.
 */
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile), DesignTimeVisible(true)]
    public class CustomButton : Button
    {
        #region Property
        public static readonly BindableProperty backgroundColorDisabled =
            BindableProperty.Create(
                propertyName: "BackgroundColorDisabled",
                returnType: typeof(Color),
                declaringType: typeof(CustomButton),
                defaultValue: Color.Gray,
                defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty textColorDisabled =
        BindableProperty.Create(
                propertyName: "TextColorDisabled",
                returnType: typeof(Color),
                declaringType: typeof(CustomButton),
                defaultValue: Color.LightGray,
                defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// The wrappers read and write through GetValue and SetValue, so values set in code and
        /// values set by bindings share one store.
        /// </summary>
        public Color BackgroundColorDisabled
        {
            get { return (Color)GetValue(backgroundColorDisabled); }
            set { SetValue(backgroundColorDisabled, value); }
        }

        public Color TextColorDisabled
        {
            get { return (Color)GetValue(textColorDisabled); }
            set { SetValue(textColorDisabled, value); }
        }
        #endregion
    }
}
