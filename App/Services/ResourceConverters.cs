/*
 * Binding converters for Xamarin.Forms that turn row values into visibility flags, an inverted
 * flag and a short date-time label. Each Convert returns a default (false, true or an empty
 * string) when the value is not of the expected type, null included. The ConvertBack methods
 * return a constant, except in the inverter.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace App.Services
{
    /// <summary>
    /// Shows a diary button (promo, prematch, live, meeting, race) only when the row has it.
    /// </summary>
    public class DiarioButtonVisible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Only a boxed true shows the button; null, false or a value of any other type
                // hides it.
                return value is bool visible && visible;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return false;
        }
    }

    /// <summary>
    /// Shows a diary row's time only for rows that are a single event (they carry its number).
    /// </summary>
    public class OrarioVisible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Zero, a negative number, null or a non-int hides the time; for example 0 gives
                // false and 7 gives true.
                return value is int numeroAvvenimento && numeroAvvenimento > 0;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The reverse conversion always yields 0, whatever the visibility was.
            return 0;
        }
    }

    public class BoolToInverseBool : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Anything that is not a boxed true, null included, converts to true.
                return !(value is bool b && b);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The same inversion as Convert, so a bool survives a round trip; null becomes true
            // here too.
            return !(value is bool b && b);
        }
    }

    /// <summary>
    /// The date and time of a top-team scorer's event, e.g. "14/03 20:45".
    /// </summary>
    public class TopTeamAvvenimentoDateTimeToLabel : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // The "/" and ":" in the pattern follow the current thread culture's separators,
                // not the culture argument.
                if (value is DateTime data)
                    return data.ToString("dd/MM HH:mm");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            // A null or non-DateTime value shows as an empty label.
            return String.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
