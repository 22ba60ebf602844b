/*
 * Loads betting data for one event into three lists, each through a new DataService instance.
 * Models comes from one of two bet-type services, SquadreModels from GetMarcatori, and
 * ModelsMarcatore from GetEventiDettaglioMarcatore. Every method catches any exception and passes
 * it to App.ManageException, so a failed call leaves the affected list holding its previous value.
 */
using App.Models;
using App.Resources;
using App.Services;
using Plugin.Connectivity.Abstractions;
using SharedLayer.BusinessLogic;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SharedLayer.Marcatori;

namespace App.ViewModels
{
    public class AvvenimentoDetailViewModel
    {
        /// <summary>
        /// Written only by Load; it keeps its old value when Load takes neither branch or its
        /// service call throws.
        /// </summary>
        public IList<DataItemModel> Models { get; set; }

        public IList<DataItemModel> ModelsMarcatore { get; set; }
        public IList<MarcatoreItemModel> SquadreModels { get; set; }

        /// <summary>
        /// The plurime flag is checked first and returns straight after its own service call, so
        /// the tab check, live and _virtual play no part in that path.
        /// </summary>
        public async Task Load(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, GruppoTipoScommessaModel gruppoTipoScommessa, AvvenimentoModel avvenimento, bool live = false, bool _virtual = false , bool syncrhonize = false, bool plurime = false, int? skip = null, int? take = null)
        {
            try
            {
                var service = new DataService();

                // NUOVO SERVIZIO API GETTIPISCOMMESSEAVVENIMENTOPLURIME
                if (plurime)
                {
                    Models = await service.GetTipiScommesseAvvenimentoPlurime(sport, gruppoTipoScommessa, avvenimento, skip, take);
                    return;
                }
                // NUOVO SERVIZIO API GETTIPISCOMMESSEAVVENIMENTOPLURIME

                if (NavigatorService.TabGruppiTipiScommesse != TipoTabGruppiTipiScommesse.Marcatori || live || _virtual)
                {
                    // Reached unless the global tab is Marcatori on an event that is neither live
                    // nor virtual; for example, tab Marcatori with live false and _virtual false
                    // skips this call and leaves Models unchanged.
                    Models = await service.GetTipiScommesseAvvenimento(sport, manifestazione, gruppoTipoScommessa, avvenimento, live, _virtual, true, skip, take);
                }

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

        }

        public async Task LoadMarcatori(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, GruppoTipoScommessaModel gruppoTipoScommessa, AvvenimentoModel avvenimento)
        {
            try
            {
                // SquadreModels is replaced only when the call succeeds.
                SquadreModels = await new DataService().GetMarcatori(sport, gruppoManifestazione, manifestazione, gruppoTipoScommessa, avvenimento);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

        }

        public async Task LoadAvvenimentiMarcatore(SportModel sport, 
            GruppoManifestazioneModel gruppoManifestazione, 
            ManifestazioneModel manifestazione, 
            GruppoTipoScommessaModel gruppoTipoScommessa, 
            AvvenimentoModel avvenimento, 
            SquadraModel squadra, 
            GruppoMarcatoriModel gruppoMarcatore , 
            MarcatoreModel marcatore)
        {
            try
            {

                // The global filter is read at the moment this method runs, so later changes to
                // NavigatorService.FiltroGlobale do not affect this result.
                FiltroGlobaleModel f = NavigatorService.FiltroGlobale;

                ModelsMarcatore = await new DataService().GetEventiDettaglioMarcatore(sport, gruppoManifestazione, manifestazione, gruppoTipoScommessa, avvenimento, squadra, gruppoMarcatore, marcatore, f);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
