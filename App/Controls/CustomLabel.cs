/*
 * A Label with a bindable JustifyText flag, false by default and one-way; the class only stores
 * the value through GetValue and SetValue and does nothing with it itself.
 */
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile), DesignTimeVisible(true)]
    public class CustomLabel : Label
    {
        #region Property
        public static readonly BindableProperty JustifyTextProperty =
            BindableProperty.Create(
                propertyName: "JustifyText",
                returnType: typeof(bool),
                declaringType: typeof(CustomLabel),
                defaultValue: false,
                defaultBindingMode: BindingMode.OneWay);

        public bool JustifyText
        {
            get => (bool)GetValue(JustifyTextProperty);
            set => SetValue(JustifyTextProperty, value);
        }
        #endregion
    }
}
