using Newtonsoft.Json;

namespace SharedLayer.Extensions
{
	public static class ObjectExtensions
	{
		/// <summary>
		/// Converte il modello informato in json
		/// </summary>
		public static string AsJson(this object model)
		{
			// Null stays null rather than becoming the JSON text "null".
			if (model == null)
				return null;

			return JsonConvert.SerializeObject(model);
		}
	}

}
