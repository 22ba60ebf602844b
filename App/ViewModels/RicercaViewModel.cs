/*
 * Runs a search through DataService, keeping the raw result in Model and a copy of its rows as
 * DataItemModel in Models. It also keeps recent searches in local storage as one comma-separated
 * string. GetUltimeRicerche splits that string, and SetUltimeRicerche puts the new term first,
 * drops earlier copies of it and keeps at most ten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using SharedLayer.Models;
using Newtonsoft.Json;

namespace App.ViewModels
{
    public class RicercaViewModel
    {
        public DataSearchModel Model { get; set; }
        public List<DataItemModel> Models { get; set; }

        public async Task Load(string search, string username, string frontend, string version)
        {
            try
            {
                var dataService = new DataService();

                this.Model = await dataService.GetRisultatiRicerca(search, username, frontend, version);

                // Copies the rows field by field, wrapping each of the five events in a new
                // EventoItemModel. If Model or its DataModels is null, Models becomes null.
                this.Models = this.Model?.DataModels?.Select(q => new DataItemModel()
                {
                    Avvenimento = q.Avvenimento,
                    CodiceDisciplina = q.CodiceDisciplina,
                    DataRaggruppamento = q.DataRaggruppamento,
                    DescrizioneGruppoManifestazione = q.DescrizioneGruppoManifestazione,
                    DescrizioneManifestazione = q.DescrizioneManifestazione,
                    DescrizioneSearch = q.DescrizioneSearch,
                    Evento1 = new EventoItemModel(q.Evento1),
                    Evento2 = new EventoItemModel(q.Evento2),
                    Evento3 = new EventoItemModel(q.Evento3),
                    Evento4 = new EventoItemModel(q.Evento4),
                    Evento5 = new EventoItemModel(q.Evento5),
                    ExtraInfo = q.ExtraInfo,
                    FlagLista = q.FlagLista,
                    FlagListaVirtual = q.FlagListaVirtual,
                    GruppoManifestazione = q.GruppoManifestazione,
                    Header1 = q.Header1,
                    Header2 = q.Header2,
                    Header3 = q.Header3,
                    IsVisibleOrario = q.IsVisibleOrario,
                    IsVisibleSeparator = q.IsVisibleSeparator,
                    Label = q.Label,
                    Manifestazione = q.Manifestazione,
                    NumeroInfoAggiuntive = q.NumeroInfoAggiuntive,
                    TemplateName = q.TemplateName,
                    Tipo = q.Tipo,
                    TipoScommessa = q.TipoScommessa,
                    Live = q.Live
                })?.ToList();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Returns null when the stored value is null or an exception is caught. Splitting on
        /// commas means a term that contained a comma comes back as separate entries.
        /// </summary>
        internal IList<string> GetUltimeRicerche()
        {
            try
            {
                var ultimeRicerche = StorageService.GetValue<string>(ParameterService.UltimeRicerche);
                var ultimeRicercheArray = ultimeRicerche?.Split(',')?.ToList();
                return ultimeRicercheArray;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        public void SetUltimeRicerche(string search)
        {
            try
            {
                // Null or empty terms leave the stored list untouched.
                if (!string.IsNullOrEmpty(search))
                {
                    var ultimeRicerche = GetUltimeRicerche();
                    if(ultimeRicerche == null)
                        ultimeRicerche = new List<string>();
                    
                    // Removes exact, case-sensitive matches so the term appears only once, at the
                    // front.
                    ultimeRicerche = ultimeRicerche?.Where(q => q != search)?.ToList();
                    ultimeRicerche.Insert(0, search); 
                    // For example, stored "a,b,c" and the search "b" give "b,a,c". With ten
                    // distinct terms stored, a new term pushes out the last, oldest one.
                    ultimeRicerche = ultimeRicerche?.Take(10)?.ToList();
                    // Joined with commas to match the split in GetUltimeRicerche.
                    StorageService.SetValue(ParameterService.UltimeRicerche, string.Join(",", ultimeRicerche));
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
