/*
 * Loads the sports with live events from DataService into Models. MenuBottomViewModel creates one
 * on each timer tick to refresh the live counter. Errors go to App.ManageException.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SharedLayer.Models;

namespace App.ViewModels
{
    public class SportLiveViewModel
    {
        public IList<SportModel> Models { get; set; }
        
        public async Task Load(bool synchronize = false)
        {
            try
            {
                var dataService = new Services.DataService();
                this.Models = await dataService.GetSportsLive();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
