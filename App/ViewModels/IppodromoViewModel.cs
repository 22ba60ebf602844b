/*
 * Loads the IppodromoModel entries for one date from DataService into Models, passing exceptions
 * to App.ManageException.
 */
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using Xamarin.Essentials;
using Newtonsoft.Json;

namespace App.ViewModels
{
    public class IppodromoViewModel
    {
        public IList<IppodromoModel> Models { get; set; }

        public async Task Load(DateTime? data = null, bool synchronize = false)
        {
            try
            {
                // If data is omitted or null, DateTime.Today is used, which is the device's local
                // date at midnight.
                if (data == null)
                {
                    data = DateTime.Today;
                }

                Models = await new DataService().GetIppodromi(data.Value);
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }
    }
}
