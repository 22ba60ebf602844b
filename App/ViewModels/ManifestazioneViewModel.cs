/*
 * Loads event rows for a discipline and event group through DataService, applying
 * NavigatorService's global filter. The data source is chosen by the group-kind string, and errors
 * go to App.ManageException.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Services;
using Plugin.Connectivity;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.ViewModels
{
    public class ManifestazioneViewModel
    {
        public IList<global::App.Models.ManifestazioneItemModel> Models { get; set; }

        public async Task Load(int? codiceDisciplina, int? codiceGruppoManifestazione, string tipoGruppoManifestazione, bool synchronize = false)
        {
            try
            {
                var filtroGlobale = NavigatorService.FiltroGlobale;
                var dataService = new Services.DataService();

                // The kind string is compared with the enum member names. Reale passes the group
                // code, while PrimoPiano ignores it. Any other string leaves Models unchanged.
                if (tipoGruppoManifestazione == GruppoManifestazione.Reale.ToString())
                    Models = await dataService.GetManifestazioni(codiceDisciplina, codiceGruppoManifestazione, filtroGlobale);
                else if (tipoGruppoManifestazione == GruppoManifestazione.PrimoPiano.ToString())
                    Models = await dataService.GetManifestazioniPrimoPiano(codiceDisciplina, filtroGlobale);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
