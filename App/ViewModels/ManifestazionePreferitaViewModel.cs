/*
 * Builds a flat, three-level list of display rows from the favourite events that NavigatorService
 * returns: a header row per discipline, then a row per event group within it, then a row per event
 * within each group. Load fetches the favourites and hands them to GetModels, which groups them in
 * order of first appearance. The result is assigned to Models. An exception in either method goes
 * to App.ManageException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using SharedLayer.Models;

namespace App.ViewModels
{
    public class ManifestazionePreferitaViewModel
    {
        public IList<DataItemModel> Models { get; set; }

        public async Task Load(bool synchronize = false)
        {
            try
            {
                var manifestazioniPreferite = NavigatorService.GetManifestazioniPreferite();
                // When there are no favourites, Models keeps whatever value it had before.
                if (manifestazioniPreferite != null)
                {
                    var result = GetModels(manifestazioniPreferite);
                    // Load completes only after this assignment has run on the thread pool, so a
                    // caller awaiting Load sees the new Models.
                    await Task.Run(() =>
                    {
                        Models = result;
                    });
                }

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Returns null when the input is null or empty or when an exception is caught. Otherwise
        /// every row carries a TemplateName that a view can use to pick a template per row.
        /// </summary>
        private IList<DataItemModel> GetModels(IList<ManifestazioneModel> manifestazioniPreferite)
        {
            try
            {
                if (manifestazioniPreferite != null && manifestazioniPreferite.Count >= 1)
                {
                    var resultLista = new List<DataItemModel>();
                    // Distinct on the anonymous type compares both Codice and Descrizione, and
                    // header order follows first appearance. For example, favourites A (discipline
                    // 1, group 10), B (discipline 1, group 20) and C (discipline 2, group 10) give
                    // the rows: discipline 1, group 10, A, group 20, B, discipline 2, group 10, C.
                    var discipline = manifestazioniPreferite?.Select(q => new { Codice = q.CodiceDisciplina, Descrizione = q.DescrizioneDisciplina }).Distinct().ToList();
                    if (discipline?.Count >= 1)
                    {
                        foreach (var sport in discipline)
                        {
                            // The events under a header are selected by discipline code alone.
                            var manifestazioniRow = manifestazioniPreferite?.Where(q => q.CodiceDisciplina == sport.Codice).ToList();
                            var result = new DataItemModel()
                            {
                                TemplateName = "TemplateItemDisciplina",
                                DescrizioneDisciplina = sport.Descrizione
                            }; resultLista.Add(result);
                            // Groups are taken only from the current discipline's events, so the
                            // same group code can appear again under another discipline.
                            var gruppimanifestazione = manifestazioniRow?.Select(q => new { Codice = q.CodiceGruppoManifestazione, Descrizione = q.DescrizioneGruppoManifestazione }).Distinct().ToList();
                            if (gruppimanifestazione?.Count >= 1)
                            {
                                foreach (var gruppoManifestazione in gruppimanifestazione)
                                {
                                    result = new DataItemModel()
                                    {
                                        TemplateName = "TemplateItemGruppoManifestazione",
                                        DescrizioneGruppoManifestazione = gruppoManifestazione.Descrizione
                                    }; resultLista.Add(result);
                                    var manifestazioni = manifestazioniRow?.Where(q => q.CodiceGruppoManifestazione == gruppoManifestazione.Codice).ToList();
                                    if (manifestazioni?.Count >= 1)
                                    {
                                        foreach (var manifestazione in manifestazioni)
                                        {
                                            // Event rows keep the whole model in Manifestazione
                                            // alongside its description.
                                            result = new DataItemModel()
                                            {
                                                TemplateName = "TemplateItemManifestazione",
                                                DescrizioneManifestazione = manifestazione.Descrizione,
                                                Manifestazione = manifestazione
                                            }; resultLista.Add(result);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    return resultLista;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }
    }
}
