/*
 * Adds null-tolerant checks on a game-launch response. Each walks response.response with
 * null-conditional access, so a missing outer object, inner block or field yields false or null
 * instead of an exception. Comparisons ignore letter case.
 */
using System;
using Newtonsoft.Json;

namespace SharedLayer.ApiGAD
{
    public static class GameLancioGiochiV1Extensions
    {
        public static bool IsGetMethod(this Game.LancioGiochi.V1.Response response)
        {
            return response?.response?.metodo?.Equals("get", StringComparison.OrdinalIgnoreCase) == true;
        }

        public static bool IsPostMethod(this Game.LancioGiochi.V1.Response response)
        {
            return response?.response?.metodo?.Equals("post", StringComparison.OrdinalIgnoreCase) == true;
        }

        public static bool IsPerformed(this Game.LancioGiochi.V1.Response response)
        {
            // esito "1024" returns true; the top-level stato is not consulted.
            return response?.response?.esito?.Equals("1024", StringComparison.OrdinalIgnoreCase) == true;
        }

        public static string GetMessage(this Game.LancioGiochi.V1.Response response)
        {
            return response?.response?.descrizione;
        }
    }
}
