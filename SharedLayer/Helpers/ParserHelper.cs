/*
 * Parses strings to numbers, falling back to a default instead of throwing. It also strips
 * characters XML 1.0 disallows, either from one string or, by reflection, from the writable string
 * properties of an object graph, which it changes in place.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace SharedLayer.Helpers
{
	public static class ParserHelper
	{
		/// <summary>
		/// Null, whitespace, non-integer text and values outside the int range all give
		/// defaultValue, so 0 can mean zero or failure.
		/// </summary>
		public static int SafeParseInt(this string input, int defaultValue = 0)
		{
			if (string.IsNullOrWhiteSpace(input))
				return defaultValue;

			if (int.TryParse(input, out int result))
				return result;

			return defaultValue;
		}

		public static long SafeParseLong(this string input, long defaultValue = 0)
		{
			if (string.IsNullOrWhiteSpace(input))
				return defaultValue;

			if (long.TryParse(input, out long result))
				return result;

			return defaultValue;
		}

		/// <summary>
		/// Input with a comma tries Italian format first, so "1.234,5" reads as 1234.5; input
		/// without one tries invariant culture first, so "1.5" reads as 1.5. The other culture is
		/// the fallback.
		/// </summary>
		public static decimal SafeParseDecimal(string input, decimal defaultValue = 0)
		{
			if (string.IsNullOrWhiteSpace(input))
				return defaultValue;

			var styles = NumberStyles.Any;
			// NumberStyles.Any allows thousands separators, currency symbols, exponents and
			// parentheses. "1,234" has a comma, so it is read the Italian way first, as 1.234;
			// "1.234" has none, so it is read invariantly, also as 1.234, not 1234.
			var cultures = new[] { CultureInfo.GetCultureInfo("it-IT"), CultureInfo.InvariantCulture };
			if (!input.Contains(","))
				cultures = cultures.Reverse().ToArray();

			foreach (var culture in cultures)
			{
				if (decimal.TryParse(input, styles, culture, out var result))
					return result;
			}

			return defaultValue;
		}

		public static double SafeParseDouble(string input, double defaultValue = 0)
		{
			if (string.IsNullOrWhiteSpace(input))
				return defaultValue;

			// Same culture order as SafeParseDecimal.
			var styles = NumberStyles.Any;
			var cultures = new[] { CultureInfo.GetCultureInfo("it-IT"), CultureInfo.InvariantCulture };
			if (!input.Contains(","))
				cultures = cultures.Reverse().ToArray();

			foreach (var culture in cultures)
			{
				if (double.TryParse(input, styles, culture, out var result))
					return result;
			}

			return defaultValue;
		}

		public static string RemoveInvalidXmlChars(string text)
		{
			if (string.IsNullOrEmpty(text))
				return text;

			// Keeps tab, line feed, carriage return and the XML 1.0 ranges. Each ch is one UTF-16
			// unit, so surrogate units fall outside every range, and characters above U+FFFF, such
			// as emoji, are removed.
			return new string(text
				.Where(ch =>
					ch == 0x9 || ch == 0xA || ch == 0xD ||
					(ch >= 0x20 && ch <= 0xD7FF) ||
					(ch >= 0xE000 && ch <= 0xFFFD) ||
					(ch >= 0x10000 && ch <= 0x10FFFF))
				.ToArray());
		}

        /// <summary>
        /// Walks public instance properties that have both a getter and a setter, so get-only
        /// collections are skipped. String values are cleaned and written back, writable lists item
        /// by item, other enumerables and reference objects recursively; value types are skipped.
        /// Nothing records visited objects, so the graph must be free of cycles.
        /// </summary>
        public static void CleanInvalidXmlChars(object obj)
        {
            if (obj == null)
                return;

            var type = obj.GetType();

            // Non processare i primitivi o tipi semplici
            if (type == typeof(string))
                return;

            foreach (var prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!prop.CanRead || !prop.CanWrite)
                    continue;

                var value = prop.GetValue(obj);
                if (value == null)
                    continue;

                if (prop.PropertyType == typeof(string))
                {
                    string cleaned = RemoveInvalidXmlChars((string)value);
                    prop.SetValue(obj, cleaned);
                }
                else if (!prop.PropertyType.IsPrimitive && !prop.PropertyType.IsEnum && !prop.PropertyType.IsValueType)
                {
                    // Può essere un oggetto complesso
                    if (value is IList list && !list.IsReadOnly)
                    {
                        // Arrays and List<T> pass the IsReadOnly check, so their string items are
                        // replaced by index and other items are cleaned recursively.
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i] is string s)
                                list[i] = RemoveInvalidXmlChars(s);
                            else
                                CleanInvalidXmlChars(list[i]);
                        }
                    }
                    else if (typeof(IEnumerable).IsAssignableFrom(prop.PropertyType))
                    {
                        // Items here are visited but never replaced, so strings held directly in
                        // such an enumerable stay as they were.
                        foreach (var item in (IEnumerable)value)
                            CleanInvalidXmlChars(item);
                    }
                    else
                    {
                        CleanInvalidXmlChars(value);
                    }
                }
            }
        }



    }

}
