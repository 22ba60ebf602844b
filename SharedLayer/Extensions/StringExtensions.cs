using System;
using System.Text;
using Newtonsoft.Json;

namespace SharedLayer.Extensions
{
	public static class StringExtensions
	{
		public static int AsSeconds(this string text, int timeDefault = 60)
		{
			// Parses with the current culture. Null or non-numeric text gives timeDefault.
			if (int.TryParse(text, out var sec))
				return sec;

			return timeDefault;
		}

		public static T AsModel<T>(this string json)
		{
			// Null or blank input gives default(T) without calling the serializer. Malformed JSON
			// still throws.
			if (string.IsNullOrWhiteSpace(json))
				return default;

			return JsonConvert.DeserializeObject<T>(json);
		}

		/// <summary>
		/// Effettua la conversione di un oggetto in byte[] e lo comparo a MB (mega byte)
		/// </summary>
		/// <param name="text">Testo da analizzare</param>
		public static double AsSizeInMB(this string text)
			=> (Encoding.UTF8.GetByteCount(text) / (1024.0 * 1024.0));

		/// <summary>
		/// Effettua la conversione di un oggetto in byte[] e lo comparo a kb (kilo byte)
		/// </summary>
		/// <param name="text">Testo da analizzare</param>
		public static double AsSizeInKB(this string text)
			=> (Encoding.UTF8.GetByteCount(text) / 1024.0);

		/// <summary>
		/// Effettua la conversione led in KB e predispone la stringa per la visualizzazione dati
		/// </summary>
		/// <param name="text">Testo da analizzare</param>
		public static string AsSizeInKBString(this string text)
			=> $"{(Encoding.UTF8.GetByteCount(text) / 1024.0):N2} kb";

		/// <summary>
		/// Effettua destringify dell'oggetto informato di tipo bool e bool?
		/// </summary>
		public static bool AsBoolean(this string text, bool allowNullValue = false)
		{
			if (allowNullValue && text == null)
				return true;

			// null.. il toLower effettua test sul valore nullable
			// bool e bool? il ToString() effettua stringify del dato
			return text?.ToLower() == true.ToString().ToLower();
		}

		/// <summary>
		/// Effettua parsing della stringa a int
		/// </summary>
		public static int AsInt(this string text, int defaultValue = 0)
		{
			if (int.TryParse(text, out int value))
				return value;

			return defaultValue;
		}
	}

}
