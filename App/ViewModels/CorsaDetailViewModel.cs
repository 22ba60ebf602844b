/*
 * Loads the horse-racing events of one race (corsa) for a racing type and bet type into Models
 * with a single DataService query. A failure goes to App.ManageException and leaves Models
 * unchanged.
 */
using App.Models;
using App.Services;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.ViewModels
{
    public class CorsaDetailViewModel
    {
        public IList<DataItemIppicaModel> Models { get; set; }

        public async Task Load(CorsaModel corsa, int? tipoIppica, TipoScommessaIppicaModel tipoScommessa)
        {
            try
            {
                DataService service = new DataService();

                var requestResult = await service.GetEventiIppica(corsa, tipoIppica, tipoScommessa);

                this.Models = requestResult;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
