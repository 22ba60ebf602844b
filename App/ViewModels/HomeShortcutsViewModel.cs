/*
 * Loads the home shortcuts from DataService into Models, passing any exception to
 * App.ManageException.
 */
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using SharedLayer.Models.HomePage;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.ViewModels
{
    public class HomeShortcutsViewModel
    {
        public IList<HomeShortcutModel> Models { get; set; }

        /// <summary>
        /// seconds defaults to 600 and is passed unchanged to GetHomeShortcutsAsync; Load itself
        /// does no timing.
        /// </summary>
        public async Task Load(int seconds = 600)
        {
            try
            {
                Models = await new DataService().GetHomeShortcutsAsync(seconds);
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }
    }
}
