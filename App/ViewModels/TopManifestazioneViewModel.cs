using App.Services;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.ViewModels
{
    /// <summary>
    /// Loads the strip of top competitions of one sport; a null sport code asks for all sports.
    /// </summary>
    public class TopManifestazioneViewModel
    {
        public IList<TopManifestazioneModel> Models { get; set; }

        public async Task Load(int? codiceDisciplina)
        {
            try
            {
                var dataService = new DataService();
                this.Models = await dataService.GetTopManifestazioni(codiceDisciplina);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
