/*
 * A toggle control: a tap flips IsChecked, shows lblText only while checked, fills btnCheck with
 * the PlurimeSelectedColor resource, and then reports the tap through Clicked. Each bindable
 * property's change callback writes into the matching CLR property. That property's setter stores
 * a private field and refreshes the named XAML elements, so bindings and direct assignments take
 * the same path. The constructor binds the control to itself, and every UI update catches its own
 * exceptions and hands them to App.ManageException.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.XForms.Buttons;

namespace App.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile), DesignTimeVisible(true)]
    public partial class CheckButton : ContentView
    {
        /// <summary>
        /// Handlers receive the control itself, so they can read IsChecked, which already holds the
        /// toggled value.
        /// </summary>
        public delegate void ClickHandler(CheckButton sender);

        #region Gestione Text
        public static readonly BindableProperty TextProperty =
           BindableProperty.Create(propertyName: "Text",
                                   returnType: typeof(string),
                                   declaringType: typeof(CheckButton),
                                   defaultValue: null,
                                   defaultBindingMode: BindingMode.TwoWay,
                                   propertyChanged: (bindable, oldValue, newValue) =>
                                   {
                                       (bindable as CheckButton).Text = (string)newValue;
                                   });

        private string text;
        /// <summary>
        /// Setting Text in code updates the field and the label but not TextProperty, so only
        /// assignments made through the bindable property reach bindings.
        /// </summary>
        public string Text
        {
            get => text;

            set
            {
                text = value;
                SetText();
            }
        }

        private void SetText()
        {
            try
            {
                lblText.Text = text;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Gestione Checked
        public static readonly BindableProperty IsCheckedProperty =
            BindableProperty.Create(propertyName: "IsChecked",
                                    returnType: typeof(bool),
                                    declaringType: typeof(CheckButton),
                                    defaultValue: false,
                                    defaultBindingMode: BindingMode.TwoWay,
                                    propertyChanged: (bindable, oldValue, newValue) =>
                                    {
                                        (bindable as CheckButton).IsChecked = (bool)newValue;
                                    });

        private bool isChecked;
        public bool IsChecked
        {
            get => isChecked;

            set
            {
                isChecked = value;
                // SetValue lets two-way bindings see the change. Its change callback assigns
                // IsChecked again with the same value, and because an equal value raises no
                // further change, the loop stops after one round.
                SetValue(IsCheckedProperty, value);
                SetChecked();
            }
        }

        private void SetChecked()
        {
            try
            {
                bool check = IsChecked;
                lblText.IsVisible = check;
                // The resource key must exist in the application resources; if it does not, the
                // lookup throws and the catch below reports it.
                btnCheck.BackgroundColor = check ? (Color)Application.Current.Resources["PlurimeSelectedColor"] : Color.Transparent;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Gestione Disabled
        public static readonly BindableProperty DisabledProperty =
           BindableProperty.Create(propertyName: "Disabled",
                                   returnType: typeof(bool),
                                   declaringType: typeof(CheckButton),
                                   defaultValue: null,
                                   defaultBindingMode: BindingMode.TwoWay,
                                   propertyChanged: (bindable, oldValue, newValue) =>
                                   {
                                       (bindable as CheckButton).Disabled = (bool)newValue;
                                   });

        private bool disabled;

        public bool Disabled
        {
            get => disabled;
            set
            {
                disabled = value;
                SetDisabled();
            }
        }

        private void SetDisabled()
        {
            try
            {
                bool disable = Disabled;

                // Disabled changes only the border color: dark gray when true, gray otherwise.
                btnCheck.BorderColor = disable ? Color.DarkGray : Color.Gray;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        #endregion

        #region Gestione Eventi
        public event ClickHandler Clicked;
        #endregion

        public CheckButton()
        {
            try
            {
                InitializeComponent();

                // Binding to itself lets the XAML bind directly to this control's own properties
                // rather than to an outer view model.
                BindingContext = this;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void CheckTapped(object sender, EventArgs e)
        {
            try
            {
                // The state flips before Clicked is raised, so subscribers see the new value; the
                // IsChecked setter also pushes it to bindings.
                IsChecked = !IsChecked;

                if (Clicked != null)
                    Clicked(this);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
