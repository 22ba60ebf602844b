/*
 * Loads live switch groups from DataService into Models, either by discipline code or by
 * SportModel. Both overloads hand exceptions to App.ManageException and leave Models unchanged on
 * failure.
 */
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
    public class GruppoSwitchLiveViewModel
    {
        public IList<GruppoSwitchLiveModel> Models { get; set; }

        /// <summary>
        /// The true argument makes any call to this overload a compile-time error, so only the
        /// SportModel overload below can be called.
        /// </summary>
        [Obsolete("Use: Load(SportModel sport, bool synchronize = false)", true)]
        public async Task Load(int? codiceDisciplina, bool synchronize = false)
        {
            try
            {
                Models = await new DataService().GetGruppiSwitchLive(codiceDisciplina);
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        public async Task Load(SportModel sport, bool synchronize = false)
        {
            try
            {
                Models = await new DataService().GetGruppiSwitchLive(sport);
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }
    }
}
