/*
 * Fetches the home page's top competitions block into Models, which callers read after awaiting
 * Load; if the fetch throws, Models keeps its previous value.
 */
using App.Services;
using SharedLayer.Models.HomePage;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.ViewModels
{
    /// <summary>
    /// Loads the top competitions block of the home page.
    /// </summary>
    public class TopManifestazioniViewModel
    {
        public IList<HomeTopManifestazioneModel> Models { get; set; }

        /// <summary>
        /// seconds is passed unchanged to the data service and defaults to 600.
        /// </summary>
        public async Task Load(int seconds = 600)
        {
            try
            {
                Models = await new DataService().GetHomeTopManifestazioniAsync(seconds);
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }
    }
}
