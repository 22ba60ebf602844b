/*
 * Value converters for Xamarin.Forms bindings that map a bound value to a colour, a visibility
 * flag or a status image name. Each Convert wraps its work in try/catch, reports any exception
 * through App.ManageException and then returns a fixed fallback, so the binding always gets a
 * value. Highlight colours come from the application resource "EvidenceColor". Each ConvertBack
 * ignores its input and returns a constant.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using App;

namespace App.Services
{
    public class NomeCavalloColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Any boxed int, zero included, selects the highlight colour; null or any other
                // type falls through to white.
                if (value is int)
                    return (Color)Application.Current.Resources["EvidenceColor"];
            }
            catch (Exception ex)
            {
                // Reached if the "EvidenceColor" resource is missing or is not a Color; white is
                // returned after reporting.
                App.ManageException(ex);
            }
            return Color.White;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Color.White;
        }
    }

    public class VincenteComplementareColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A direct cast, so null or a non-bool value throws and ends in the catch, giving
                // black.
                var isVincente = (bool)value;
                if (isVincente)
                    return (Color)Application.Current.Resources["EvidenceColor"];
                else
                    return Color.Black;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return Color.Black;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Color.White;
        }
    }

    public class TipoCorsaVisible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var val = (string)value;
                // Only null and the empty string give false; a string of spaces still gives true,
                // while a non-string value makes the cast throw and also gives false.
                if (val != "" && val != null)
                    return true;
                else
                    return false;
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
    /// The coloured dot of a race state (Tipo.StatoAvvenimento code), as the race legend names
    /// them: blue open, red closed, green paying, grey the others (waiting).
    /// </summary>
    public class CorsaStatoIconColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // The as int? turns null or any non-int into null, which matches no case and falls
                // to the grey name below; an int outside these three states does the same.
                switch (value as int?)
                {
                    case (int)SharedLayer.BusinessLogic.Enumeration.Tipo.StatoAvvenimento.APERTO:
                        // The results are name strings, not Color values.
                        return "status_blue";
                    case (int)SharedLayer.BusinessLogic.Enumeration.Tipo.StatoAvvenimento.CHIUSO:
                        return "status_red";
                    case (int)SharedLayer.BusinessLogic.Enumeration.Tipo.StatoAvvenimento.PAGATO:
                        return "status_green";
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return "status_grey";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return 0;
        }
    }

    public class VideoTitleColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var onCatalog = value as bool?;
                // Only a boxed true highlights; false, null or a non-bool all give white.
                return onCatalog == true ? (Color)Application.Current.Resources["EvidenceColor"] : Color.White;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return Color.White;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Color.White;
        }
    }
}
