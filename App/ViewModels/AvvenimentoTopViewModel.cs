/*
 * Two loaders write the same Models list: Load fetches top events for a SportModel, and
 * LoadHomePage fetches them for a home-page sport item, passing its seconds value on unchanged.
 * Whichever call assigns last decides what Models holds.
 */
using App.Models;
using App.Resources;
using App.Services;
using Plugin.Connectivity.Abstractions;
using SharedLayer.BusinessLogic;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace App.ViewModels
{
    public class AvvenimentoTopViewModel
    {
        public IList<DataItemModel> Models { get; set; }

        public async Task Load(SportModel sport)
        {            
            try
            {
                // Both methods skip the fetch on a null sport and leave Models untouched;
                // exceptions go to App.ManageException.
                if (sport != null)
                {
                    Models = await new DataService().GetAvvenimentiTop(sport);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async Task LoadHomePage(HomeSportItemModel sport, int seconds = 600)
        {
            try
            {
                if (sport != null)
                {
                    Models = await new DataService().GetAvvenimentiTopHomePageAsync(sport, seconds);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
