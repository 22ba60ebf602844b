/*
 * Loads bet-type filters through DataService, forwarding the discipline code and the bet-type
 * group code, and stores the result in Models. Exceptions go to App.ManageException.
 */
using App.Services;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using Xamarin.Essentials;
using Newtonsoft.Json;

namespace App.ViewModels
{
    public class FiltroTipoScommessaViewModel
    {
        public IList<FiltroTipoScommessaModel> Models { get; set; }

        public async Task Load(int? codiceDisciplina, int? codiceGruppoManifestazione, int? codiceManifestazione, int? codiceGruppoTipoScommessa, bool synchronize = false)
        {
            try
            {
                // Models is replaced only when the awaited call completes without throwing.
                Models = await new DataService().GetFiltriTipiScommesse(codiceDisciplina, codiceGruppoTipoScommessa);
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }
    }
}
