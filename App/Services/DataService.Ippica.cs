/*
 * Builds each horse-racing request as a string-keyed dictionary and hands it, with its action
 * name, to GetModel. RichiestaCorsa supplies the three race codes when a race is given and an
 * empty dictionary otherwise; each method then writes its own keys through the indexer, which adds
 * a key or overwrites one RichiestaCorsa already set. A key written from a null value stays in the
 * dictionary holding null, so a request can carry a key with no code in it.
 */
using App.Models;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.Services
{
    /// <summary>
    /// Horse racing: race courses, races, runners, bet types, news and the diary.
    /// </summary>
    public partial class DataService
    {
        /// <summary>
        /// The codes that name a race: programme, meeting and race number.
        /// </summary>
        static Dictionary<string, object> RichiestaCorsa(CorsaModel corsa)
        {
            var request = new Dictionary<string, object>();
            // With a null race nothing is added, which lets the list calls below start from an
            // empty dictionary.
            if (corsa != null)
            {
                request["cod_programma"] = corsa.CodiceProgramma;
                request["cod_riunione"] = corsa.CodiceRiunione;
                request["num_avvenimento"] = corsa.NumeroAvvenimento;
            }
            return request;
        }

        public async Task<IList<IppodromoModel>> GetIppodromi(DateTime data)
        {
            var request = RichiestaCorsa(null);
            // data.Date drops the time: a DateTime of 14:30 on a day is sent as midnight of that
            // day, so any moment of one day asks for the same courses.
            request["data"] = data.Date;
            return await GetModel<List<IppodromoModel>>("GetIppodromi", request);
        }

        public async Task<IList<DataItemIppicaModel>> GetCorse(DateTime? data, int? tipoOrdinamento, IppodromoModel ippodromo, string search,
            IList<FiltroIppicaModel> filtri, int? skip, int? take)
        {
            var request = RichiestaCorsa(null);
            // Every key here is written even when its argument is null; cod_riunione comes only
            // from the chosen course.
            request["data"] = data?.Date;
            request["ordinamento"] = tipoOrdinamento;
            request["cod_riunione"] = ippodromo?.CodiceRiunione;
            request["search"] = search;
            request["filtri"] = filtri;
            request["skip"] = skip;
            request["take"] = take;
            return await GetModel<List<DataItemIppicaModel>>("GetCorse", request);
        }

        public async Task<CorsaModel> GetCorsa(DateTime data, int codiceRiunione, int codiceProgramma, int numeroAvvenimento)
        {
            var request = RichiestaCorsa(null);
            // The codes are written one by one because the caller passes plain integers, not a
            // CorsaModel.
            request["data"] = data.Date;
            request["cod_riunione"] = codiceRiunione;
            request["cod_programma"] = codiceProgramma;
            request["num_avvenimento"] = numeroAvvenimento;
            return await GetModel<CorsaModel>("GetCorsa", request);
        }

        public async Task<IList<DataItemIppicaModel>> GetEventiIppica(CorsaModel corsa, int? tipoIppica, TipoScommessaIppicaModel tipoScommessa)
        {
            var request = RichiestaCorsa(corsa);
            request["tipo_ippica"] = tipoIppica;
            // With no bet type the key is still present, holding null.
            request["cod_tipo_sco"] = tipoScommessa?.Codice;
            return await GetModel<List<DataItemIppicaModel>>("GetEventiIppica", request);
        }

        public async Task<IList<TipoScommessaIppicaModel>> GetTipiScommesseIppica(CorsaModel corsa, int tipoModoIppica)
        {
            var request = RichiestaCorsa(corsa);
            request["tipo_ippica"] = tipoModoIppica;
            return await GetModel<List<TipoScommessaIppicaModel>>("GetTipiScommesseIppica", request);
        }

        public async Task<InfoCavalloModel> GetInfoCavallo(EventoIppicaModel evento)
        {
            // A null evento writes all four keys as null; num_cavallo adds the runner to the three
            // race codes.
            var request = RichiestaCorsa(null);
            request["cod_programma"] = evento?.CodiceProgramma;
            request["cod_riunione"] = evento?.CodiceRiunione;
            request["num_avvenimento"] = evento?.NumeroAvvenimento;
            request["num_cavallo"] = evento?.NumeroCavallo;
            return await GetModel<InfoCavalloModel>("GetInfoCavallo", request);
        }

        public async Task<IList<NewsModel>> GetNews(CorsaModel corsa)
        {
            // With a null race the request goes empty.
            return await GetModel<List<NewsModel>>("GetNews", RichiestaCorsa(corsa));
        }

        public async Task<IList<DiarioModel>> GetDiarios()
        {
            // The diary and the stream list below both send the empty dictionary from
            // RichiestaCorsa(null).
            return await GetModel<List<DiarioModel>>("GetDiarios", RichiestaCorsa(null));
        }

        public async Task<IList<VideoStreamingIppicaModel>> GetVideoStreamingIppica()
        {
            return await GetModel<List<VideoStreamingIppicaModel>>("GetVideoStreamingIppica", RichiestaCorsa(null));
        }

        public async Task<VideoStreamingIppicaModel> GetVideoDetailStreamingIppica(CorsaModel corsa)
        {
            // The stream detail is asked for by the race's three codes.
            return await GetModel<VideoStreamingIppicaModel>("GetVideoDetailStreamingIppica", RichiestaCorsa(corsa));
        }
    }
}
