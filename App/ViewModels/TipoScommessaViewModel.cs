using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.ViewModels
{
    /// <summary>
    /// Loads the bet types of a bet-type group for the competition shown, with the global filter
    /// applied.
    /// </summary>
    public class TipoScommessaViewModel
    {
        /// <summary>
        /// This method returns the list instead of storing it. It returns null when an exception is
        /// handled, and when tipoManifestazione is neither Reale nor PrimoPiano.
        /// </summary>
        public async Task<IList<TipoScommessaModel>> Load(int? codiceDisciplina, int? codiceManifestazione, string tipoManifestazione, FiltroPrimoPianoModel filtroPrimoPiano, int? codiceGruppoTipoScommessa, int? codiceGruppoManifestazione, bool isSubManif = false, bool synchronize = false, string brSportId = null, string tournamentId = null)
        {
            try
            {
                var dataService = new DataService();
                var filtroGlobaleModel = NavigatorService.FiltroGlobale;

                if (tipoManifestazione == Tipo.Manifestazione.Reale.ToString())
                {
                    return await dataService.GetTipiScommesse(codiceDisciplina, codiceManifestazione, codiceGruppoManifestazione, codiceGruppoTipoScommessa, filtroGlobaleModel, isSubManif, brSportId, tournamentId);
                }
                else if (tipoManifestazione == Tipo.Manifestazione.PrimoPiano.ToString())
                {
                    return await dataService.GetTipiScommessePrimoPiano(codiceDisciplina, codiceManifestazione, codiceGruppoTipoScommessa, filtroPrimoPiano, filtroGlobaleModel);
                }
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
            return null;
        }
    }
}
