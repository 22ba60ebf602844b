/*
 * Wraps DataService queries for events (avvenimenti) and scorer markets in async methods that
 * return lists of DataItemModel. Every method takes the same path: it reads the shared
 * NavigatorService.FiltroGlobale, creates a fresh DataService, awaits one query and returns that
 * list as it is. Exceptions go to App.ManageException and become a null result, so callers must
 * treat null as a failed load. The class keeps no state of its own, so its methods can be called
 * in any order and on any instance.
 */
using App.Models;
using App.Services;
using SharedLayer.Marcatori;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.ViewModels
{
    public class AvvenimentoViewModel
    {
        /// <summary>
        /// Returns the events that match the given sport, competition and bet type under the global
        /// filter. Whatever the service returns, null included, is passed back unchanged.
        /// </summary>
        public async Task<IList<DataItemModel>> Load(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, GruppoTipoScommessaModel gruppoTipoScommessa, TipoScommessaModel tipoScommessa, bool syncrhonize = false)
        {
            try
            {
                // The filter is read on each call, so a change to it takes effect on the next load
                // without a new view model.
                var filtroGlobale = NavigatorService.FiltroGlobale;
                DataService service = new DataService();

                var eventi = await service.GetAvvenimenti(sport, manifestazione, gruppoTipoScommessa, tipoScommessa, filtroGlobale);

                return eventi;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            // Reached only after an exception, and the caller cannot tell this null apart from a
            // null returned by the service.
            return null;
        }

        /// <summary>
        /// Unlike Load, this query also receives the competition group, for scorer-style events.
        /// </summary>
        public async Task<IList<DataItemModel>> LoadAvvenimentiMarcatore(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, GruppoTipoScommessaModel gruppoTipoScommessa, TipoScommessaModel tipoScommessa, bool syncrhonize = false)
        {
            try
            {
                var filtroGlobale = NavigatorService.FiltroGlobale;
                DataService service = new DataService();

                var eventi = await service.GetAvvenimentiMarcatore(sport, gruppoManifestazione, manifestazione, gruppoTipoScommessa, tipoScommessa, filtroGlobale);

                return eventi;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return null;
        }

        /// <summary>
        /// Narrows the scorer query to one event and one team, and forwards topTeam and the global
        /// filter to the service.
        /// </summary>
        public async Task<IList<DataItemModel>> LoadEventiMarcatori(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, GruppoTipoScommessaModel gruppoTipoScommessa, TipoScommessaModel tipoScommessa, AvvenimentoModel avvenimento, SquadraModel squadra, bool topTeam)
        {
            try
            {
                var filtroGlobale = NavigatorService.FiltroGlobale;
                DataService service = new DataService();

                var eventi = await service.GetEventiMarcatori(sport, gruppoManifestazione, manifestazione, gruppoTipoScommessa, tipoScommessa, avvenimento, squadra, topTeam, filtroGlobale);

                return eventi;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return null;
        }

        /// <summary>
        /// Narrows further to a single scorer (marcatore) within the chosen event and team.
        /// </summary>
        public async Task<IList<DataItemModel>> LoadEventiMarcatore(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, GruppoTipoScommessaModel gruppoTipoScommessa, TipoScommessaModel tipoScommessa, AvvenimentoModel avvenimento, SquadraModel squadra, MarcatoreModel marcatore)
        {
            try
            {
                var filtroGlobale = NavigatorService.FiltroGlobale;

                DataService service = new DataService();

                var eventi = await service.GetEventiMarcatore(sport, gruppoManifestazione, manifestazione, gruppoTipoScommessa,
                                                              tipoScommessa, avvenimento, squadra, marcatore);

                return eventi;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return null;
        }
    }
}
