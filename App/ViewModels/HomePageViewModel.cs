/*
 * Fetches the home page menu items through DataService and stores them in
 * NavigatorService.HomePageMenuItemModels.
 */
using App.Models;
using App.Services;
using System;
using System.Threading.Tasks;

namespace App.ViewModels
{
    public class HomePageViewModel
    {
        public async Task Load()
        {
            try
            {
                var dataService = new DataService();

                var homePageMenuItemModels = await dataService.GetHomePageDataAsync();
                // A null result keeps the previously stored items rather than clearing them.
                if (homePageMenuItemModels != null)
                {
                    NavigatorService.HomePageMenuItemModels = homePageMenuItemModels;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
