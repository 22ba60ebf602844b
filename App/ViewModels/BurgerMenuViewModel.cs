/*
 * Fetches the hamburger menu items and publishes them in the shared
 * NavigatorService.HamburgerMenuItemModels.
 */
using App.Models;
using App.Services;
using System;
using System.Threading.Tasks;

namespace App.ViewModels
{
    public class BurgerMenuViewModel
    {
        public async Task Load()
        {
            try
            {
                DataService service = new DataService();

                var requestResult = await service.GetHamburgerMenu();

                // A null result leaves the menu that was published earlier in place instead of
                // clearing it.
                if (requestResult != null)
                {
                    NavigatorService.HamburgerMenuItemModels = requestResult;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
