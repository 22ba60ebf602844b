/*
 * Fetches the virtual-sports video channels from DataService into Models; a failed fetch goes to
 * App.ManageException.
 */
using App.Services;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.ViewModels
{
    /// <summary>
    /// Loads the video channels of the virtual sports.
    /// </summary>
    public class VideoVirtualViewModel
    {
        public IList<VideoStreamingModel> Models { get; set; }

        public async Task Load(bool synchronize = false)
        {
            try
            {
                var dataService = new DataService();
                // Models is set only once the await returns, so after a failure it keeps its
                // previous value (null before any load).
                this.Models = await dataService.GetVideoStreamingVirtual();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
