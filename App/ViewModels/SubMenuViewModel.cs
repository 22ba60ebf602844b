/*
 * Loads the runner submenus from DataService into Models. Errors are reported to
 * App.ManageException, and a failed load leaves Models unchanged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SharedLayer.Models;

namespace App.ViewModels
{
    public class SubMenuViewModel
    {
        public IList<RunnerModel.SubMenu> Models { get; set; }

        public async Task Load()
        {
            try
            {
                var dataService = new Services.DataService();
                this.Models = await dataService.GetSubMenusRunner();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
