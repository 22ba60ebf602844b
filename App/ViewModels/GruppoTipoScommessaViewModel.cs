/*
 * Returns bet-type groups instead of storing them. When detail is true it makes the per-event
 * request. Otherwise the tipoManifestazione string chooses between the standard request and the
 * primo-piano request, both of which receive NavigatorService.FiltroGlobale. The method returns
 * null on any exception, and also when tipoManifestazione matches neither type.
 */
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using Xamarin.Essentials;
using Newtonsoft.Json;

namespace App.ViewModels
{
    public class GruppoTipoScommessaViewModel
    {
        public async Task<IList<GruppoTipoScommessaModel>> Load(int? codiceDisciplina, string siglaSport, int? flagLista, int? codiceManifestazione, string tipoManifestazione, int? codiceGruppomanifestazione, FiltroPrimoPianoModel filtroPrimoPiano, int? numeroAvvenimento = null, int? codiceProgramma = null, bool live = false, bool detail = false, bool synchronize = false, bool _virtual = false, bool isSubmanif = false, string brSportId = null, string tournamentId = null)
        {
            try
            {
                var dataService = new DataService();

                // Only this branch passes numeroAvvenimento, codiceProgramma, live and _virtual on
                // to DataService; the global filter is not read here.
                if (detail)
                {
                    return await dataService.GetGruppiTipiScommesseAvvenimento(codiceDisciplina, siglaSport, flagLista, codiceGruppomanifestazione, codiceManifestazione, numeroAvvenimento, codiceProgramma, live, _virtual, isSubmanif, brSportId, tournamentId);
                }
                else
                {
                    var filtroGlobaleModel = NavigatorService.FiltroGlobale;

                    // The string is compared, case-sensitively, with the text form of
                    // Tipo.Manifestazione.Reale. Any value that matches neither this nor the
                    // PrimoPiano text falls through to the null return.
                    if (tipoManifestazione == Tipo.Manifestazione.Reale.ToString())
                    {
                        return await dataService.GetGruppiTipiScommesse(codiceDisciplina, codiceManifestazione, codiceGruppomanifestazione
                            , filtroGlobaleModel, isSubmanif, brSportId, tournamentId);
                    }
                    else if (tipoManifestazione == Tipo.Manifestazione.PrimoPiano.ToString())
                    {
                        return await dataService.GetGruppiTipiScommessePrimoPiano(codiceDisciplina, codiceManifestazione, filtroPrimoPiano, filtroGlobaleModel);
                    }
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
