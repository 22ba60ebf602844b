/*
 * Loads live events for a sport into Models. It combines the caller's sport and group with the
 * live filters and nation filters that NavigatorService holds at the moment of the call, and
 * routes any error to App.ManageException.
 */
using App.Models;
using App.Resources;
using App.Services;
using Plugin.Connectivity.Abstractions;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace App.ViewModels
{
    public class AvvenimentoLiveViewModel
    {
        public IList<DataItemModel> Models { get; set; }

        public async Task Load(SportModel sport, GruppoSwitchLiveModel gruppoSwitchLive, bool synchronize = false, int? skip = null, int? take = null, [CallerMemberName] string callerName = "")
        {
            try
            {
                // A null sport skips the fetch entirely, so Models keeps whatever it held before.
                if (sport != null)
                {
                    IList<FiltroLiveModel> fl = NavigatorService.FiltriLive;
                    IList<FiltroNazioniLiveItemModel> fnl = NavigatorService.FiltriNazioniLive;

                    Models = await new DataService().GetAvvenimentiLive(sport, gruppoSwitchLive, fl, skip, take, fnl);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
