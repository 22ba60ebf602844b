/*
 * Loads the horse-racing bet types for a race from DataService into Models, passing the racing
 * mode enum as its integer value. A null race skips the call and leaves Models unchanged, and
 * errors go to App.ManageException.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;

namespace App.ViewModels
{
    public class TipoScommessaIppicaViewModel
    {
        public IList<TipoScommessaIppicaModel> Models { get; set; }

        public async Task Load(CorsaModel corsa, SharedLayer.BusinessLogic.Enumeration.Tipo.Ippica tipoModoIppica)
        {
            try
            {
                if (corsa != null)
                {
                    var dataService = new Services.DataService();
                    this.Models = await dataService.GetTipiScommesseIppica(corsa, (int)tipoModoIppica);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
