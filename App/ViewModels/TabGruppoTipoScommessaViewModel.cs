/*
 * Returns bet-type group tabs from DataService instead of storing them. Every argument is passed
 * through unchanged, with NavigatorService's global filter added.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SharedLayer.Models;

namespace App.ViewModels
{
    public class TabGruppoTipoScommessaViewModel
    {
        /// <summary>
        /// Callers must handle a null result, which comes either from DataService or from the catch
        /// below.
        /// </summary>
        public async Task<IList<TabGruppoTipoScommessaModel>> Load(int? codiceDisciplina, int? codiceManifestazione, int? codiceGruppoManifestazione, bool? isSubManif, string brSportId, string torunamentId, string tipoManifestazione, AvvenimentoModel avvenimento, FiltroPrimoPianoModel filtroPrimoPiano)
        {
            try
            {
                var dataService = new Services.DataService();
                var filtroGlobale = Services.NavigatorService.FiltroGlobale;
                var result = await dataService.GetTabGruppiTipiScommesse(codiceDisciplina, codiceManifestazione, codiceGruppoManifestazione, isSubManif, brSportId, torunamentId, tipoManifestazione, avvenimento, filtroPrimoPiano, filtroGlobale);
                return result;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            // Reached only after an exception has been reported to App.ManageException.
            return null;
        }
    }
}
