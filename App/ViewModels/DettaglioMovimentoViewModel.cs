/*
 * Loads the detail of one account movement, identified by ticket and game-type code, for the
 * current user and front-end type from NavigatorService, and stores it in Model. Both identifiers
 * default to null and are passed to the service as given.
 */
using App.Models;
using App.Services;
using Newtonsoft.Json;
using SharedLayer.Models;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using static SharedLayer.Models.MovimentoModel;

namespace App.ViewModels
{
    public class DettaglioMovimentoViewModel
    {
        public MovimentoModel.Dettaglio Model { get; set; }

        public async Task Load(string ticket = null, string codiceTipoGioco = null)
        {
            try
            {
                var userInfo = NavigatorService.UserInfo;
                var ambiente = NavigatorService.GetTipoFrontEnd();

                DataService service = new DataService();

                // Errors from this call go to App.ManageException and leave Model as it was.
                var response = await service.GetDettaglioMovimento(userInfo, ticket, ambiente, codiceTipoGioco);

                this.Model = response;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
