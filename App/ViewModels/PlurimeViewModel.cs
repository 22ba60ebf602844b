/*
 * Loads the rows for a multiple-bet view from DataService, passing the sport, bet-type group, bet
 * type, event and combination strings through unchanged. An exception goes to App.ManageException
 * and leaves Models as it was.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using SharedLayer.Models;

namespace App.ViewModels
{
    public class PlurimeViewModel
    {
        public IList<DataItemModel> Models { get; set; }

        public async Task Load(SportModel sport, GruppoTipoScommessaModel gruppoTipoScommessa, TipoScommessaModel tipoScommessa, AvvenimentoModel avvenimento, List<string> combinazioni)
        {
            try
            {
                var dataService = new Services.DataService();
                this.Models = await dataService.GetEventiPlurime(sport, gruppoTipoScommessa, tipoScommessa, avvenimento, combinazioni);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
