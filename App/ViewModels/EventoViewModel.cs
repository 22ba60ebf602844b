/*
 * Loads betting markets (EventoModel lists) into Models with one of two queries: plain event
 * markets or combined scorer markets. Both methods read NavigatorService.FiltroGlobale at call
 * time, create a fresh DataService and replace Models only when the await succeeds. Exceptions go
 * to App.ManageException. Because both methods write the same property, the call that finishes
 * last decides what Models holds.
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
    public class EventoViewModel
    {
        public IList<EventoModel> Models { get; set; }
        
        public async Task Load(SportModel sport, ManifestazioneModel manifestazione, GruppoTipoScommessaModel gruppoTipoScommessa, TipoScommessaModel tipoScommessa,
            AvvenimentoModel avvenimento, SquadraModel squadra, bool syncrhonize = false)
        {
            try
            {
                var filtroGlobale = NavigatorService.FiltroGlobale;
                DataService service = new DataService();

                var eventi = await service.GetEventi(sport, manifestazione, gruppoTipoScommessa, tipoScommessa, avvenimento, squadra, filtroGlobale);

                this.Models = eventi;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Uses the combo scorer query and adds the competition group and one chosen scorer to the
        /// filters that Load accepts.
        /// </summary>
        public async Task LoadComboMarcatore(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, GruppoTipoScommessaModel gruppoTipoScommessa, TipoScommessaModel tipoScommessa,
            AvvenimentoModel avvenimento, SquadraModel squadra, MarcatoreModel marcatore)
        {
            try
            {
                var filtroGlobale = NavigatorService.FiltroGlobale;
                DataService service = new DataService();

                var eventi = await service.GetEventiMarcatoreCombo(sport, gruppoManifestazione, manifestazione, gruppoTipoScommessa,
                                                                   tipoScommessa, avvenimento, squadra, marcatore, filtroGlobale);

                this.Models = eventi;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
