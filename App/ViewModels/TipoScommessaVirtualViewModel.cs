using App.Services;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.ViewModels
{
    /// <summary>
    /// Loads the bet types of one virtual sport, named by its sigla.
    /// </summary>
    public class TipoScommessaVirtualViewModel
    {
        public IList<TipoScommessaModel> Models { get; set; }

        public async Task Load(string siglaSport)
        {
            try
            {
                var dataService = new DataService();
                this.Models = await dataService.GetTipiScommesseVirtual(siglaSport);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
