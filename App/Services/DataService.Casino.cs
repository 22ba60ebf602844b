using SharedLayer.ApiGAD;
using SharedLayer.Models;
using SharedLayer.Models.Casino;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.Services
{
    /// <summary>
    /// Player settings kept on the server (favourite competitions, gold bonus), bet placement and
    /// the casino platform (navigator, access token, game launch).
    /// </summary>
    public partial class DataService
    {
        public async Task<IList<ManifestazioneModel>> GetManifestazioniPreferite(LoginModel userInfo, string tipoFrontEnd)
        {
            return await GetModel<List<ManifestazioneModel>>("GetManifestazioniPreferite", new { utente = Utente(userInfo), tipo_frontend = tipoFrontEnd });
        }

        /// <summary>
        /// Adds the competition to the player's favourites (operazione "I") or takes it out ("D").
        /// </summary>
        public async Task<ManifestazionePreferitaModel> SetManifestazioniPreferite(LoginModel userInfo, string tipoFrontEnd, int codiceManifestazione, bool preferita)
        {
            return await GetModel<ManifestazionePreferitaModel>("SetManifestazioniPreferite",
                new { utente = Utente(userInfo), tipo_frontend = tipoFrontEnd, cod_manif = codiceManifestazione, operazione = preferita ? "I" : "D" });
        }

        /// <summary>
        /// Places the slip for the player: the reply carries the ticket and the new balances.
        /// </summary>
        public async Task<ResponseModel> SendScommessa(LoginModel userInfo, CarrelloModel carrello, string tipoFrontEnd)
        {
            return await GetModel<ResponseModel>("SendScommessa", new { utente = Utente(userInfo), carrello, tipo_frontend = tipoFrontEnd });
        }

        /// <summary>
        /// Turns betting with the wagering balance (flag_bw 1) on or off for the player.
        /// </summary>
        public async Task<ResponseModel> SendFlagBW(LoginModel userInfo, int flagBW, string tipoFrontEnd)
        {
            return await GetModel<ResponseModel>("SendFlagBW", new { utente = Utente(userInfo), flag_bw = flagBW, tipo_frontend = tipoFrontEnd });
        }

        public async Task<CasinoNavigatorModel> GetCasinoNavigator(string token)
        {
            return await GetModel<CasinoNavigatorModel>("GetCasinoNavigator", new { token });
        }

        public async Task<AccessToken.Password.Response> GetAccessTokenAPIGAD(AccessToken.Password.Request request)
        {
            return await GetModel<AccessToken.Password.Response>("GetAccessTokenAPIGAD", request);
        }

        /// <summary>
        /// Asks the platform for the address of a game, with the access token of the player.
        /// </summary>
        public async Task<Game.LancioGiochi.V1.Response> LancioGiochiAPIGAD(string accessToken, Game.LancioGiochi.V1.Request request)
        {
            return await GetModel<Game.LancioGiochi.V1.Response>("LancioGiochiAPIGAD", new { access_token = accessToken, richiesta = request });
        }
    }
}
