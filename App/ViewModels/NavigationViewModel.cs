/*
 * Preloads static navigation through NavigatorService and reports any exception to
 * App.ManageException instead of letting it reach the caller.
 */
using System;
using System.Threading.Tasks;
using App.Services;

namespace App.ViewModels
{
    public class NavigationViewModel
    {
        public async Task Load()
        {
            try
            {
                await NavigatorService.PreloadStaticNavigation();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
