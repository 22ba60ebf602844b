/*
 * Loads the nation filter list for a sport's live events from DataService. It passes along the
 * chosen switch group and the live filters currently stored in NavigatorService.FiltriLive, and
 * keeps the result in Models.
 */
using App.Models;
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using Xamarin.Essentials;
using Newtonsoft.Json;

namespace App.ViewModels
{
    public class FiltroNazioniLiveViewModel
    {
        public IList<FiltroNazioniLiveItemModel> Models { get; set; }

        public async Task Load(SportModel sport, GruppoSwitchLiveModel gruppoSwitchLive)
        {
            try
            {
                // A null sport skips the request entirely, leaving Models as it was.
                if (sport != null)
                {
                    var filtriLive = NavigatorService.FiltriLive;

                    Models = await new DataService().GetFiltriNazioniLive(sport, gruppoSwitchLive, filtriLive);
                }
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }
    }
}
