/*
 * Converters for betting-type and extra-info bindings. Two of them pass a type's discipline code
 * and bet code to NavigatorService.ExistInfoScommessa and return its result. Three ExtraInfo
 * converters apply the same emptiness test to a string, so that one cell's alignment, column width
 * and visibility agree; "", null, "0" and "-" all count as empty. DiarioColumnVisible turns a bool
 * into a star or an auto grid column. Every Convert reports exceptions through App.ManageException
 * and returns a fallback, and every ConvertBack returns a constant.
 */
using FFImageLoading.Svg.Forms;
using SharedLayer.Models;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace App.Services
{
    #region TipoScommessaConverter
    public class TipoScommessaConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Only TipoScommessaModel is handled; any other value, including null, yields
                // false.
                if (value is SharedLayer.Models.TipoScommessaModel t)
                {
                    var codiceDisciplina = t.CodiceDisciplina;

                    var codiceScommessa = t.Codice;

                   return NavigatorService.ExistInfoScommessa(codiceDisciplina, codiceScommessa);
                }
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
    #endregion

    public class ExtraInfoAlignment : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A non-string value makes this cast throw, and the exception is reported before
                // the centered fallback is used. For example, "2.50" aligns to End, while "-"
                // stays Center.
                string s = (string)value;
                if (s != "" && s != null && s != "0" && s != "-")
                {
                    return TextAlignment.End;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return TextAlignment.Center;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return TextAlignment.Center;
        }
    }



    public class ExtraInfoWidth : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A non-empty value such as "2.50" takes a star column that fills the remaining
                // width, while an empty one shrinks to Auto. A non-string throws on the cast and
                // also ends at Auto.
                string s = (string)value;
                if (s != "" && s != null && s != "0" && s != "-")
                {
                    return GridLength.Star;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return GridLength.Auto;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return GridLength.Auto;
        }
    }

    public class ExtraInfoVisible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Uses the same test as ExtraInfoAlignment and ExtraInfoWidth, so a hidden cell
                // also gets Center alignment and an Auto column.
                string s = (string)value;
                if (s != "" && s != null && s != "0" && s != "-")
                {
                    return true;
                }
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

    public class DiarioColumnVisible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Unboxing null or a non-bool throws, and the exception is reported before the
                // Auto column is returned. True gives a 1* column and false gives Auto.
                bool b = (bool)value;
                if (b)
                {
                    return new GridLength(1, GridUnitType.Star);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return new GridLength(1, GridUnitType.Auto);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new GridLength(1, GridUnitType.Auto);
        }
    }

    #region InfoScommessaVisibilityConverter
    public class InfoScommessaVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Runs the same lookup as TipoScommessaConverter, but for TipoScommessaLiteModel;
                // any other value returns false.
                if (value is TipoScommessaLiteModel tipoScommessa) return NavigatorService.ExistInfoScommessa(tipoScommessa.CodiceDisciplina, tipoScommessa.Codice);
                return false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return new GridLength(1, GridUnitType.Auto);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return false;
        }
    }
    #endregion

}
