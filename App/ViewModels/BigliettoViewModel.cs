/*
 * Fetches the latest horse-racing (ippica) movements for the current user and front-end type, both
 * read from NavigatorService, and stores them in Models. On failure App.ManageException is called
 * and Models keeps its previous value.
 */
using App.Models;
using App.Services;
using Newtonsoft.Json;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using static SharedLayer.Models.MovimentoModel;

namespace App.ViewModels
{
    public class BigliettoViewModel
    {
        public IList<Movimento> Models { get; set; }

        public async Task Load()
        {
            try
            {
                var userInfo = NavigatorService.UserInfo;
                var ambiente = NavigatorService.GetTipoFrontEnd();

                DataService service = new DataService();

                var response = await service.GetUltimiMovimentiIppica(userInfo, ambiente);

                this.Models = response;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
