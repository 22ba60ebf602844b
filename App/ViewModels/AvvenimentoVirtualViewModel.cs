/*
 * Loads virtual-sport events for a sport and bet type into Models with one DataService query, and
 * passes optional skip/take paging to it. A null sport skips the query entirely.
 */
using App.Models;
using App.Services;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.ViewModels
{
    public class AvvenimentoVirtualViewModel
    {
        public IList<DataItemModel> Models { get; set; }

        public async Task Load(SportModel sport, TipoScommessaModel tipoScommessa, bool synchronize = false, int? skip = null, int? take = null)
        {
            try
            {
                if (sport != null)
                {
                    DataService service = new DataService();

                    var requestResult = await service
                                              .GetAvvenimentiVirtual(sport, tipoScommessa, skip, take);

                    // Models is assigned only after the await succeeds, so a failed request or a
                    // null sport leaves the earlier result in place.
                    this.Models = requestResult;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
