using App.Models;
using Newtonsoft.Json;
using SharedLayer.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace App.Services
{
    /// <summary>
    /// Client of the operator's data web service. Every method posts its arguments as JSON to
    /// URL + "/" + the action (named after the method) and reads the reply into the models its
    /// callers use.
    /// Like SignalRService, a failed call yields null (or false) rather than an exception.
    /// </summary>
    public partial class DataService
    {
        /// <summary>
        /// Replies kept for the seconds a caller asks for, keyed by action and request.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Tuple<DateTime, object>> Cache = new ConcurrentDictionary<string, Tuple<DateTime, object>>();

        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            NullValueHandling = NullValueHandling.Ignore
        };

        const string ActionLog = "SendLog";

        public string URL { get; set; }

        public DataService() : this(null)
        {
        }

        /// <summary>
        /// A null url means the service address from ParameterService.
        /// </summary>
        public DataService(string url)
        {
            try
            {
                URL = (url ?? ParameterService.UrlService)?.TrimEnd('/');
            }
            catch (Exception exception) { App.ManageException(exception); }
        }

        /// <summary>
        /// Posts the request as JSON to URL/action with the tokenP12 header, and returns the
        /// reply text, or null on a failed status or any exception. A failure of the remote log
        /// itself is not reported again (App.ManageException would send it to the same log).
        /// </summary>
        async Task<string> GetData(string action, object request)
        {
            try
            {
                if (action != null && request != null)
                {
                    using var client = new HttpClient(new HttpCompressionHandler(), true);
                    client.Timeout = TimeSpan.FromSeconds(180);
                    string requestJSON = JsonConvert.SerializeObject(request, SerializerSettings);
                    StringContent content = new StringContent(requestJSON);
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    content.Headers.Add("tokenP12", EncryptJWTService.TokenChainP12);
                    HttpResponseMessage response = await client.PostAsync(URL + "/" + action, content);
                    if (response != null && response.IsSuccessStatusCode)
                    {
                        return await response.Content.ReadAsStringAsync();
                    }
                }
            }
            catch (Exception exception) { if (action != ActionLog) App.ManageException(exception); }
            return null;
        }

        /// <summary>
        /// Reads the reply into TModel. With seconds above 0 the reply is kept and served again
        /// for the same action and request until that many seconds have passed.
        /// </summary>
        async Task<TModel> GetModel<TModel>(string action, object request, int seconds = 0) where TModel : class
        {
            try
            {
                string key = action + JsonConvert.SerializeObject(request, SerializerSettings);
                if (seconds > 0 && Cache.TryGetValue(key, out var cached) && cached.Item1 > DateTime.UtcNow)
                {
                    return cached.Item2 as TModel;
                }

                string responseJson = await GetData(action, request);
                if (responseJson != null && responseJson.Length >= 1)
                {
                    var model = JsonConvert.DeserializeObject<TModel>(responseJson);
                    if (seconds > 0 && model != null)
                    {
                        Cache[key] = Tuple.Create(DateTime.UtcNow.AddSeconds(seconds), (object)model);
                    }
                    return model;
                }
            }
            catch (Exception exception) { if (action != ActionLog) App.ManageException(exception); }
            return default;
        }

        /// <summary>
        /// Rows of an event list arrive as DataModel and are shown as DataItemModel, the way the
        /// search results are.
        /// </summary>
        async Task<IList<DataItemModel>> GetDataItems(string action, object request, int seconds = 0)
        {
            var dataModels = await GetModel<List<DataModel>>(action, request, seconds);
            return dataModels?.Select(q => new DataItemModel()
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
            }).ToList<DataItemModel>();
        }

        /// <summary>
        /// The card and token that name the player in every account call.
        /// </summary>
        static object Utente(LoginModel userInfo)
        {
            return new { carta = userInfo?.Carta, token = userInfo?.Token, username = userInfo?.Username };
        }
    }
}
