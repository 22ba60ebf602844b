/*
 * Fetches the event groups for a discipline from DataService, applying the global filter held in
 * NavigatorService.FiltroGlobale. The result goes into Models, and errors go to
 * App.ManageException.
 */
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.ViewModels
{
    public class GruppoManifestazioneViewModel
    {
        public IList<GruppoManifestazioneModel> Models { get; set; }

        public async Task Load(int? codiceDisciplina, bool synchronize = false)
        {
            try
            {
                // The global filter is read at call time, so each Load uses whatever filter is
                // current at that moment.
                var filtroGlobaleModel = NavigatorService.FiltroGlobale;

                Models = await new DataService().GetGruppiManifestazioni(codiceDisciplina, filtroGlobaleModel);
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }
    }
}
