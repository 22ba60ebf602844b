/*
 * Value converters for Xamarin.Forms bindings. They turn a flag into an icon resource name, put a
 * line break into pivot labels, and resolve a string to a Color, either as a System.Drawing named
 * color or as an application resource key. Each Convert catches its own exceptions, passes them to
 * App.ManageException and returns a fixed fallback, so a bad binding value does not raise an
 * exception into the binding engine.
 */
using App.Models;
using SharedLayer.Models;
using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace App.Services
{
    #region VideoIconColor
    /// <summary>
    /// Maps a bool to one of two icon names: true gives the orange variant, while false, null or
    /// any non-bool value ends at the white one.
    /// </summary>
    public class VideoIconColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            try
            {

                if (value is bool b)
                {
                    if (b)
                    {
                        return "icon_live_stream_orange";
                    }
                    else
                    {
                        return "icon_live_stream_white";
                    }

                }

            }
            catch (Exception ex)
            {

                App.ManageException(ex);

            }
            return "icon_live_stream_white";

        }

        /// <summary>
        /// Ignores its input and always yields the white icon name.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "icon_live_stream_white";

        }



    }
    #endregion

    #region LabelPivotConverter
    public class LabelPivotConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            try
            {

                // Only strings that contain a slash get line breaks: "1/X - Over" becomes
                // "1/X-\nOver", while "Over - Under" has no slash and comes back unchanged.
                // Non-string values produce null.
                if (value is string v)
                {
                    if (v.Contains("/"))
                    {
                        return v.Replace(" - ", "-\n");
                    }
                    else {
                        return v;
                    }

                }

            }
            catch (Exception ex)
            {

                App.ManageException(ex);

            }
            return null;

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value as string;

        }



    }
    #endregion LabelPivotConverter

    #region StringToColorConverter

    public class StringToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            try
            {

                // A name matching a static property of System.Drawing.Color, compared
                // case-insensitively (for example "red" or "Red"), is converted directly. Anything
                // else is looked up as a key in the application's resource dictionary. A missing
                // key, or a resource that is not a Color, throws; the exception is reported and
                // null is returned.
                if (value is string v)
                {
                    if (IsKnowColor(v))
                    {
                        return (Xamarin.Forms.Color)System.Drawing.Color.FromName(v);

                    }
                    return (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources[v];
                }

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;


        }

        /// <summary>
        /// Ignores its input and always returns Transparent.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Xamarin.Forms.Color.Transparent);
        }


        /// <summary>
        /// Checks the name by reflection over the public static properties of System.Drawing.Color,
        /// because FromName alone does not signal an unknown name.
        /// </summary>
        private bool IsKnowColor(string value)
        {
            try
            {
                if (typeof(System.Drawing.Color).GetProperty(value, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase) != null)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }
    }



    #endregion
}
