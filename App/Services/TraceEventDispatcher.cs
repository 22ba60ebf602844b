using Newtonsoft.Json;
using SharedLayer.Models;
using SharedLayer.Models.Tracing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace App.Services
{
    /// <summary>
    /// Sends the user's filter, streaming-filter and landscape-video actions as trace events
    /// (TraceEventMessage) through the service's info channel. Callers do not await it: a failed
    /// send is logged and the screen goes on.
    /// </summary>
    public class TraceEventDispatcher
    {
        private static TraceEventDispatcher instance;

        public static TraceEventDispatcher Instance => instance ?? (instance = new TraceEventDispatcher());

        /// <summary>
        /// Live filters applied for a sport: the selected options of each filter.
        /// </summary>
        public Task FilterTraceEventAsync(string page, string category, SportModel sport, IList<FiltroLiveModel> filtri)
        {
            var parameters = new Dictionary<string, object>
            {
                { "category", category },
                { "sport", sport?.Codice },
                { "filters", filtri?.Select(f => new { title = f.Titolo, type = f.Tipo, options = f.Opzioni?.Where(o => o.Selected).Select(o => o.Codice).ToList() }).ToList() }
            };
            return SendAsync("filter", page, parameters);
        }

        /// <summary>
        /// Race filters applied for a day and racecourse: the selected options of each filter.
        /// </summary>
        public Task FilterTraceEventAsync(string page, string category, DateTime? data, IppodromoModel ippodromo, List<FiltroIppicaModel> filtri)
        {
            var parameters = new Dictionary<string, object>
            {
                { "category", category },
                { "date", data?.ToString("yyyy-MM-dd") },
                { "racecourse", ippodromo?.CodiceRiunione },
                { "filters", filtri?.Select(f => new { title = f.Titolo, type = f.Tipo, options = f.Opzioni?.Where(o => o.Selected).Select(o => o.Codice).ToList() }).ToList() }
            };
            return SendAsync("filter", page, parameters);
        }

        public Task StreamingFilterTraceEventAsync(string page, string category, SportModel sport, string name, string value)
        {
            var parameters = new Dictionary<string, object>
            {
                { "category", category },
                { "sport", sport?.Codice },
                { name ?? "filter", value }
            };
            return SendAsync("streaming_filter", page, parameters);
        }

        /// <summary>
        /// A video turned to landscape (full screen): the race stream shown.
        /// </summary>
        public Task OrientationLandscapeTraceEventAsync(string page, string category, VideoStreamingIppicaModel videoStreaming)
        {
            var parameters = new Dictionary<string, object>
            {
                { "category", category },
                { "video", videoStreaming?.Descrizione },
                { "racecourse", videoStreaming?.DescrizioneRiunione }
            };
            return SendAsync("orientation_landscape", page, parameters);
        }

        /// <summary>
        /// A video turned to landscape (full screen): the virtual channel shown.
        /// </summary>
        public Task OrientationLandscapeTraceEventAsync(string page, string category, VideoStreamingModel videoStreaming)
        {
            var parameters = new Dictionary<string, object>
            {
                { "category", category },
                { "video", videoStreaming?.Descrizione },
                { "channel", videoStreaming?.Channel }
            };
            return SendAsync("orientation_landscape", page, parameters);
        }

        private async Task SendAsync(string name, string page, Dictionary<string, object> parameters)
        {
            try
            {
                var message = new TraceEventMessage
                {
                    Name = name,
                    Page = page,
                    Timestamp = DateTime.UtcNow.ToString("o"),
                    AdditionalParameters = parameters
                };
                await new DataService().SendInfo(JsonConvert.SerializeObject(message));
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
