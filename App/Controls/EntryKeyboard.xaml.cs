/*
 * Turns typed text into a decimal and shows it back in a label, using a comma as the decimal
 * separator. Setting Value formats the number into the text and the label. Setting Text trims the
 * text to two decimals and parses it through NavigatorService.GetNumeric without touching the
 * label. ShowSoftKeyboard saves the current value, clears the entry and hands the control to
 * NavigatorService. Other code can then raise the events through ValueChange and Complete.
 */
using App.Interfaces;
using App.Services;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Controls
{
    [DesignTimeVisible(true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EntryKeyboard : ContentView
    {
        public enum TypeEntry
        {
            Nothing,
            Numeric,
            Decimal,
        }
        /// <summary>
        /// The property-changed callback copies the bound value into the plain Type property, and
        /// maps a null new value to Numeric rather than to the Nothing default.
        /// </summary>
        public static readonly BindableProperty TypeProperty
        = BindableProperty.Create(
            propertyName: "Type",
            returnType: typeof(TypeEntry),
            declaringType: typeof(EntryKeyboard),
            defaultValue: TypeEntry.Nothing,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                var control = (EntryKeyboard)bindable;
                control.Type = newValue == null ? TypeEntry.Numeric : (TypeEntry)newValue;
            });
        public TypeEntry Type { get; set; }


        /// <summary>
        /// Backing field for Value. SetValue writes it directly, so parsing typed text never runs
        /// BindView and never overwrites the text being typed.
        /// </summary>
        private decimal? _value;
        public delegate void CompletedHandler(object sender, EventArgs e);
        public delegate void ValueChangedHandler(object sender, EventArgs e);
        public delegate void ShowingHandler(object sender, EventArgs e);
        public event CompletedHandler Completed;
        public event ValueChangedHandler ValueChanged;
        public event ShowingHandler Showing;

        /// <summary>
        /// Keeps the value present when the soft keyboard opened, because ShowSoftKeyboard then
        /// clears Value.
        /// </summary>
        public decimal? OldValue { get; set; }

        public decimal? Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                BindView();
            }
        }
        private string text;
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
                SetValue();
            }
        }

        public EntryKeyboard()
        {
            try
            {
                InitializeComponent();
                InitView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void InitView()
        {
        }

        /// <summary>
        /// Formats with two fixed decimals and swaps any period for a comma: 12.5 gives "12.50" and
        /// then "12,50". A null Value leaves both text and label null. It writes the text field,
        /// not Text, so SetValue does not run in return.
        /// </summary>
        private void BindView()
        {
            try
            {
                text = Value?.ToString("0.00")?.Replace(".", ",");
                lblEntry.Text = text;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Runs only while no soft keyboard is shown. Clearing Value empties the label. Clearing
        /// Text then nulls the value and raises ValueChanged, before the keyboard appears and
        /// Showing fires with the incoming sender and arguments.
        /// </summary>
        private void ShowSoftKeyboard(object sender, EventArgs e)
        {
            try
            {
                if (!NavigatorService.IsVisibleSoftKeyboard)
                {
                    OldValue = Value;
                    Value = null;
                    Text = null;
                    NavigatorService.ShowSoftKeyboard(this);
                    if (Showing != null)
                    {
                        Showing(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Both raisers pass null event arguments, so handlers must not read e.
        /// </summary>
        internal void Complete()
        {
            try
            {
                if (Completed != null)
                {
                    Completed(this, null);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        internal void ValueChange()
        {
            try
            {
                if (ValueChanged != null)
                {
                    ValueChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// A lone "," becomes "0,". A fractional part of three or more digits is cut to two, and
        /// only the first two comma-separated parts are kept: "3,456" becomes "3,45". Null or empty
        /// text gives a null value. ValueChanged fires on every call.
        /// </summary>
        private void SetValue()
        {
            try
            {
                if (text != null)
                {
                    if (text == ",")
                    {
                        text = "0,";
                    }
                    var values = text.Split(',')?.ToList();
                    if (values?.Count >= 2)
                    {
                        var valuesLeft = values[0];
                        var valuesRight = values[1];
                        if (valuesRight?.Length >= 3)
                        {
                            valuesRight = valuesRight?.Substring(0, 2);
                            text = valuesLeft + "," + valuesRight;
                        }
                    }
                }
                _value = text?.Length >= 1 ? (decimal?)NavigatorService.GetNumeric(text) : null;
                if (ValueChanged != null)
                {
                    ValueChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
