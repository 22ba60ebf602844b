/*
 * Loads the sports list from DataService into Models, filtered by NavigatorService's global filter
 * as it stands when Load is called. An exception goes to App.ManageException and leaves Models as
 * it was.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SharedLayer.Models;

namespace App.ViewModels
{
    public class SportViewModel
    {
        public IList<SportModel> Models { get; set; }

        public async Task Load(bool synchronize = false)
        {
            try
            {
                var filtroGlobale = Services.NavigatorService.FiltroGlobale;
                var dataService = new Services.DataService();
                this.Models = await dataService.GetSports(filtroGlobale);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
