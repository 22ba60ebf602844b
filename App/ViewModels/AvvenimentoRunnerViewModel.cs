/*
 * Loads the events for one runner submenu into Models through a new DataService. On any exception
 * App.ManageException receives it and Models is left unchanged.
 */
using App.Models;
using App.Resources;
using App.Services;
using Plugin.Connectivity.Abstractions;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.ViewModels
{
    public class AvvenimentoRunnerViewModel
    {
        public IList<DataItemModel> Models { get; set; }

        public async Task Load(RunnerModel.SubMenu subMenu)
        {            
            try
            {
                Models = await new DataService().GetAvvenimentiRunner(subMenu);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
