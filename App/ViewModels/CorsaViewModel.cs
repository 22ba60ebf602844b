/*
 * Loads races into Models, filtered by date, ordering, racecourse, search text and the shared
 * NavigatorService.FiltriIppica list, with optional skip/take paging. Each returned item is then
 * stamped with the showingTipoCorsa flag.
 */
using App.Models;
using App.Services;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace App.ViewModels
{
    public class CorsaViewModel
    {
        public IList<DataItemIppicaModel> Models { get; set; }

        public async System.Threading.Tasks.Task Load(DateTime? data, int? tipoOrdinamento,
            bool showingTipoCorsa, IppodromoModel ippodromo = null, string search = null,
            bool synchronize = false, int? skip = null, int? take = null)
        {
            try
            {
                IList<FiltroIppicaModel> filtri = NavigatorService.FiltriIppica;

                DataService service = new DataService();

                var requestResult = await service.GetCorse(data, tipoOrdinamento, ippodromo, search, filtri, skip, take);

                this.Models = requestResult;

                // Every item gets the same showingTipoCorsa value. The null-conditional skips this
                // step when the service returns null.
                this.Models?.ToList().ForEach(q => q.ShowingTipoCorsa = showingTipoCorsa);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
