/*
 * Keeps one shared SignalR hub connection for the app and pairs each hub step with a JSON POST to
 * a separate data endpoint, which must report success before the hub is touched. Start and Stop
 * ask the server through StartSignalR and StopSignalR before opening or closing the hub. AddEventi
 * asks the server to subscribe this connection to event ids, then binds one hub handler per id
 * that raises UpdatedEvento. Handlers of that event can pass the received EventoSignalR to
 * UpdateEventoItem, which finds the matching item and, on the main thread, applies the new quota
 * through a sync updater that flags the direction of change for five seconds. Every server call
 * goes through GetModel and GetData, and failures are handed to App.ManageException and turned
 * into false, null or default instead of being thrown.
 */
using App.Models;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using SharedLayer.Models;
using static SharedLayer.Models.DataSignalRModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Net.WebSockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace App.Services
{
    public class SignalRService
    {
        /// <summary>
        /// Static, so every instance of the service shares one connection; Start stores it only
        /// after StartAsync completes, and RemoveEventi clears it.
        /// </summary>
        public static HubConnection HubConnection { get; set; }

        /// <summary>
        /// Taken from the hub right after StartAsync; callers pass it to AddEventi and RemoveEventi
        /// so the server knows which client to subscribe or unsubscribe.
        /// </summary>
        public static string ConnectionId { get; set; }

        /// <summary>
        /// Base address for the data POSTs; GetData appends "/" and the action name, so the action
        /// "Start" is posted to URL + "/Start".
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// Raised by the per-id hub handlers that AddEventi binds, carrying the id the message
        /// arrived on together with its payload.
        /// </summary>
        public delegate void UpdatedEventoHandler(string eventoId, EventoSignalR eventoSignalR);
        public event UpdatedEventoHandler UpdatedEvento;

        public SignalRService()
        {
            try
            {
                // Read once at construction; if reading it throws, URL stays null and the error is
                // reported.
                URL = ParameterService.URL_SIGNALR_DATA;
            }
            catch (Exception exception) { App.ManageException(exception); }
        }
        /// <summary>
        /// Posts the request serialized as JSON to URL/action and returns the raw response body
        /// only on a success status; a null argument, a non-success status or any exception yields
        /// null.
        /// </summary>
        async Task<string> GetData(string action, RequestModel request) 
        { 
            try
            {
                if (action != null && request != null)
                {
                    // The true argument makes the client dispose the compression handler when the
                    // client itself is disposed at the end of this block.
                    using var client = new HttpClient(new HttpCompressionHandler(), true);
                    client.Timeout = TimeSpan.FromSeconds(180);
                    string requestJSON = JsonConvert.SerializeObject(request);
                    if (requestJSON != null)
                    {
                        StringContent content = new StringContent(requestJSON);
                        content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                        // Every data call carries the token from EncryptJWTService in a custom
                        // "tokenP12" header.
                        content.Headers.Add("tokenP12", EncryptJWTService.TokenChainP12);
                        HttpResponseMessage response = await client.PostAsync(URL + "/" + action, content);
                        if (response != null && response.IsSuccessStatusCode)
                        {
                            return await response.Content.ReadAsStringAsync();
                        }
                    }
                }
            }
            catch (Exception exception) { App.ManageException(exception); }
            return null;
        }
        /// <summary>
        /// Deserializes GetData's body into TModel; a null or empty body, or any exception, gives
        /// default, which is null under the class constraint, so callers read results through ?.
        /// and ??.
        /// </summary>
        async Task<TModel> GetModel<TModel>(string action, RequestModel request) where TModel : class
        {
            try
            {
                if (action != null && request != null)
                {
                    string responseJson = await GetData(action, request);
                    if (responseJson != null && responseJson.Length >= 1)
                    {
                        return JsonConvert.DeserializeObject<TModel>(responseJson);
                    }
                }
            }
            catch (Exception exception) { App.ManageException(exception); }
            return default;
        }

        /// <summary>
        /// Builds a hub connection only when none is stored; if it is disconnected, the server must
        /// first confirm through StartSignalR, and only then is the hub started and stored. A
        /// stored connection that is not disconnected makes the call return false without doing
        /// anything.
        /// </summary>
        public async Task<bool> Start()
        {
            try
            {
                HubConnection hubConnection = HubConnection;
                if (hubConnection == null)
                {
                    hubConnection = new HubConnectionBuilder()
                        .WithUrl(ParameterService.URL_SIGNALR_HUB, options =>
                        {
                            // Both the WebSocket and the HTTP transports accept the server
                            // certificate only when validation reported SslPolicyErrors.None.
                            options.WebSocketConfiguration = configuration =>
                            {
                                configuration.RemoteCertificateValidationCallback = (message, cert, chain, errors) =>
                                {
                                    return errors == SslPolicyErrors.None;
                                };
                            };
                            options.HttpMessageHandlerFactory = factory =>
                            {
                                var httpClientHandler = new HttpClientHandler
                                {
                                    ServerCertificateCustomValidationCallback = (message, cert, chain, errors) =>
                                    {
                                        return errors == SslPolicyErrors.None;
                                    },
                                };
                                return httpClientHandler;
                            };
                        })
                        .Build();
                }
                // A freshly built connection is Disconnected, so the first call always reaches
                // this branch.
                if (hubConnection.State == HubConnectionState.Disconnected)
                {
                    bool performed = await StartSignalR();
                    if (performed)
                    {
                        await hubConnection.StartAsync();
                        // Assigned only after StartAsync completes; if StartAsync throws, the
                        // exception is caught and the static keeps its previous value.
                        HubConnection = hubConnection;
                        ConnectionId = hubConnection.ConnectionId;
                    }
                    return performed;
                }
            }
            catch(Exception exception) { App.ManageException(exception); }
            return false;
        }
        /// <summary>
        /// Asks the server through StopSignalR first and stops the hub only if it reports
        /// Performed; unlike RemoveEventi, HubConnection and ConnectionId stay set, so a later
        /// Start reuses the same connection object.
        /// </summary>
        public async Task<bool> Stop()
        {
            try
            {
                HubConnection hubConnection = HubConnection;
                if (hubConnection != null)
                {
                    if (hubConnection.State != HubConnectionState.Disconnected)
                    {
                        bool performed = await StopSignalR();
                        if (performed)
                        {
                            await hubConnection.StopAsync();
                        }
                        return performed;
                    }
                }
            }
            catch (Exception exception) { App.ManageException(exception); }
            return false;
        }
        /// <summary>
        /// A null connection makes the null-conditional comparison false, so this returns true only
        /// for a stored connection in the Connected state.
        /// </summary>
        internal bool IsConnected()
        {
            try
            {
                return HubConnection?.State == HubConnectionState.Connected;
            }
            catch (Exception exception) { App.ManageException(exception); }
            return false;
        }
        /// <summary>
        /// Subscribes on the server first and binds the local handlers only after it reports
        /// Performed; a null list fails the guard because a null Count compared with 1 is false.
        /// </summary>
        public async Task<bool> AddEventi(string connectionId, List<string> eventoIds)
        {
            try
            {
                if (connectionId != null && eventoIds?.Count >= 1) 
                {
                    bool performed = await AddEventiSignalR(connectionId, eventoIds);
                    if (performed)
                    {
                        HubConnection hubConnection = HubConnection;
                        if (hubConnection != null)
                        {
                            foreach (string eventoId in eventoIds)
                            {
                                // Removing before On keeps exactly one handler per id, so adding
                                // the same id twice, or a list with duplicates, still raises
                                // UpdatedEvento once per message.
                                hubConnection.Remove(eventoId);
                                hubConnection.On<EventoSignalR>(eventoId, (eventoSignalR) =>
                                {
                                    // foreach gives each iteration its own eventoId variable, so
                                    // every handler reports the id it was registered for.
                                    UpdateEvento(eventoId, eventoSignalR);
                                });
                            }
                        }
                    }
                    return performed;
                }
            }
            catch (Exception exception) { App.ManageException(exception); }
            return false;
        }
        /// <summary>
        /// After the server unsubscribes the connection, the hub is stopped and both statics are
        /// cleared, so the next Start builds a brand-new connection.
        /// </summary>
        public async Task<bool> RemoveEventi(string connectionId)
        {
            try
            {
                bool performed = false;
                if (connectionId != null)
                {
                    performed = await RemoveEventiSignalR(connectionId);
                    if (performed)
                    {
                        HubConnection hubConnection = HubConnection;
                        if (hubConnection != null)
                        {
                            await hubConnection.StopAsync();
                            HubConnection = null;
                            ConnectionId = null;
                        }
                    }
                }
                return performed;
            }
            catch (Exception exception) { App.ManageException(exception); }
            return false;
        }
        /// <summary>
        /// Returns true whenever both arguments are non-null, even if no one is subscribed to
        /// UpdatedEvento.
        /// </summary>
        bool UpdateEvento(string eventoId, EventoSignalR eventoSignalR)
        {
            try
            {
                if (eventoId != null && eventoSignalR != null)
                {
                    if (UpdatedEvento != null) { UpdatedEvento(eventoId, eventoSignalR); }
                    return true;
                }
            }
            catch (Exception exception) { App.ManageException(exception); }
            return false;
        }
        /// <summary>
        /// Schedules AddEventi on the thread pool without awaiting it, so the caller returns at
        /// once and never sees its boolean result; errors inside AddEventi are reported there.
        /// </summary>
        public void RegisterEventi(string connectionId, List<string> eventoIds)
        {
            try
            {
                if (connectionId != null && eventoIds?.Count >= 1)
                {
                    Task.Run(() =>
                    {
                        AddEventi(connectionId, eventoIds);
                    });
                }
            }
            catch (Exception exception) { App.ManageException(exception); }
        }

        /// <summary>
        /// NavigatorService extracts the event items from the list, and only the first one whose Id
        /// matches the message is updated; the update is posted to the main thread. A null message
        /// throws inside the lookup lambda, and that error is caught and reported.
        /// </summary>
        internal void UpdateEventoItem(EventoSignalR eventoSignalR, System.Collections.ObjectModel.ObservableCollection<DataItemModel> itemsSource) 
        {
            try
            {
                IList<EventoItemModel> eventiItems = NavigatorService.GetEventiItems(itemsSource);
                if (eventiItems != null && eventiItems.Count >= 1)
                {
                    EventoItemModel eventoItem = eventiItems?.FirstOrDefault(q => q.Id == eventoSignalR.Id);
                    if (eventoItem != null)
                    {
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                        {
                            EventoSyncUpdater syncUpdater = new EventoSyncUpdater(eventoItem, eventoSignalR);
                            syncUpdater.Update();
                        });
                    }
                }
            }
            catch (Exception exception) { App.ManageException(exception); }
        }
        /// <summary>
        /// Same lookup and main-thread update as the ObservableCollection overload, for a plain
        /// IList of items.
        /// </summary>
        internal void UpdateEventoItem(EventoSignalR eventoSignalR, IList<DataItemModel> itemsSource)
        {
            try
            {
                IList<EventoItemModel> eventiItems = NavigatorService.GetEventiItems(itemsSource);
                if (eventiItems != null && eventiItems.Count >= 1)
                {
                    EventoItemModel eventoItem = eventiItems?.FirstOrDefault(q => q.Id == eventoSignalR.Id);
                    if (eventoItem != null) 
                    { 
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(() => 
                        {
                            EventoSyncUpdater syncUpdater = new EventoSyncUpdater(eventoItem, eventoSignalR);
                            syncUpdater.Update(); 
                        });
                    }
                }
            }
            catch (Exception exception) { App.ManageException(exception); }
        }
        /// <summary>
        /// Betting-race variant: it uses the Ippica item types and EventoIppicaSyncUpdater, but the
        /// lookup and dispatch are the same as in the other overloads.
        /// </summary>
        internal void UpdateEventoItem(EventoSignalR eventoSignalR, System.Collections.ObjectModel.ObservableCollection<DataItemIppicaModel> itemsSource)
        {
            try
            {
                IList<EventoItemIppicaModel> eventiItems = NavigatorService.GetEventiItems(itemsSource);
                if (eventiItems != null && eventiItems.Count >= 1)
                {
                    EventoItemIppicaModel eventoItem = eventiItems?.FirstOrDefault(q => q.Id == eventoSignalR.Id);
                    if (eventoItem != null)
                    {
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                        {
                            EventoIppicaSyncUpdater syncUpdater = new EventoIppicaSyncUpdater(eventoItem, eventoSignalR);
                            syncUpdater.Update();
                        });
                    }
                }
            }
            catch (Exception exception) { App.ManageException(exception); }
        }

        public class AvvenimentoSyncUpdater
        {
            public DataItemModel DataItem { get; set; }
            public AvvenimentoSignalR AvvenimentoSignalR { get; set; }
            public AvvenimentoSyncUpdater(DataItemModel dataItem, AvvenimentoSignalR avvenimentoSignalR)
            {
                try
                {
                    this.DataItem = dataItem;
                    this.AvvenimentoSignalR = avvenimentoSignalR;
                }
                catch (Exception exception) { App.ManageException(exception); }
            }
            public void Update()
            {
            }
        }
        /// <summary>
        /// Applies the quota of one received message to one displayed item; it is built and used on
        /// the main thread by UpdateEventoItem.
        /// </summary>
        public class EventoSyncUpdater
        {
            public EventoItemModel EventoItem { get; set; }
            public EventoSignalR EventoSignalR { get; set; }
            public EventoSyncUpdater(EventoItemModel eventoItem, EventoSignalR eventoSignalR)
            {
                try
                {
                    this.EventoItem = eventoItem;
                    this.EventoSignalR = eventoSignalR;
                }
                catch (Exception exception) { App.ManageException(exception); }
            }
            /// <summary>
            /// Only a changed quota is written, so a repeated message with the same value leaves
            /// Evidence alone. Example: the item holds 150 and the message carries 175, so Quota
            /// becomes 175 and Evidence becomes TippingUp.
            /// </summary>
            public void Update() 
            {
                try
                {
                    int quota = this.EventoSignalR.Quota;
                    int oldQuota = this.EventoItem.Quota;
                    if (quota != oldQuota)
                    {
                        this.EventoItem.Quota = quota;
                        UpdateQuotaEvidence(this.EventoItem, quota, oldQuota);
                    }
                }
                catch (Exception exception) { App.ManageException(exception); }
            }
            /// <summary>
            /// Sets Evidence from the direction of the change, then starts a one-shot five-second
            /// timer that resets it to Nothing on the main thread; returning false keeps the timer
            /// from repeating. Two changes 3 seconds apart leave the second flag visible for only 2
            /// seconds, because the first timer clears it.
            /// </summary>
            void UpdateQuotaEvidence(EventoItemModel eventoItem, int quota, int oldQuota)
            {
                try
                {
                    if (eventoItem != null)
                    {
                        EventoItemModel.TipoEvidence oldEvidence = eventoItem.Evidence;
                        EventoItemModel.TipoEvidence evidence = quota > oldQuota ? EventoItemModel.TipoEvidence.TippingUp 
                            : quota < oldQuota ? EventoItemModel.TipoEvidence.TippingDown : EventoItemModel.TipoEvidence.Nothing;
                        eventoItem.Evidence = evidence;
                        Xamarin.Forms.Device.StartTimer(TimeSpan.FromSeconds(5), () =>
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                eventoItem.Evidence = EventoItemModel.TipoEvidence.Nothing;
                            });
                            return false;
                        });
                    }
                }
                catch (Exception exception) { App.ManageException(exception); }
            }
        }
        /// <summary>
        /// Same logic as EventoSyncUpdater, applied to EventoItemIppicaModel items.
        /// </summary>
        public class EventoIppicaSyncUpdater
        {
            public EventoItemIppicaModel EventoItem { get; set; }
            public EventoSignalR EventoSignalR { get; set; }
            public EventoIppicaSyncUpdater(EventoItemIppicaModel eventoItem, EventoSignalR eventoSignalR)
            {
                try
                {
                    this.EventoItem = eventoItem;
                    this.EventoSignalR = eventoSignalR;
                }
                catch (Exception exception) { App.ManageException(exception); }
            }
            public void Update()
            {
                try
                {
                    int quota = this.EventoSignalR.Quota;
                    int oldQuota = this.EventoItem.Quota;
                    if (quota != oldQuota)
                    {
                        this.EventoItem.Quota = quota;
                        UpdateQuotaEvidence(this.EventoItem, quota, oldQuota);
                    }
                }
                catch (Exception exception) { App.ManageException(exception); }
            }
            void UpdateQuotaEvidence(EventoItemIppicaModel eventoItem, int quota, int oldQuota)
            {
                try
                {
                    if (eventoItem != null)
                    {
                        EventoItemIppicaModel.TipoEvidence oldEvidence = eventoItem.Evidence;
                        EventoItemIppicaModel.TipoEvidence evidence = quota > oldQuota ? EventoItemIppicaModel.TipoEvidence.TippingUp
                            : quota < oldQuota ? EventoItemIppicaModel.TipoEvidence.TippingDown : EventoItemIppicaModel.TipoEvidence.Nothing;
                        eventoItem.Evidence = evidence;
                        // One-shot reset after five seconds, as in EventoSyncUpdater; an earlier
                        // timer can clear a newer flag.
                        Xamarin.Forms.Device.StartTimer(TimeSpan.FromSeconds(5), () =>
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                eventoItem.Evidence = EventoItemIppicaModel.TipoEvidence.Nothing;
                            });
                            return false;
                        });
                    }
                }
                catch (Exception exception) { App.ManageException(exception); }
            }
        }

        /// <summary>
        /// Posts an empty request to "Start"; a missing response or a missing Performed value
        /// counts as false.
        /// </summary>
        internal async Task<bool> StartSignalR()
        {
            try
            {
                RequestModel request = new RequestModel();
                ResponseModel response = await GetModel<ResponseModel>("Start", request);
                return response?.Performed ?? false;
            }
            catch (Exception exception) { App.ManageException(exception); }
            return false;
        }
        /// <summary>
        /// Posts an empty request to "Stop" and returns the server's Performed flag, or false if
        /// there is no response.
        /// </summary>
        internal async Task<bool> StopSignalR()
        {
            try
            {
                RequestModel request = new RequestModel();
                ResponseModel response = await GetModel<ResponseModel>("Stop", request);
                return response?.Performed ?? false;
            }
            catch (Exception exception) { App.ManageException(exception); }
            return false;
        }
        /// <summary>
        /// Performs only the server side of a subscription; the local hub handlers are bound by
        /// AddEventi after this returns true.
        /// </summary>
        public async Task<bool> AddEventiSignalR(string connectionId, List<string> eventoIds)
        {
            try
            {
                if (connectionId != null && eventoIds?.Count >= 1)
                {
                    RequestModel request = new RequestModel();
                    request.ConnectionId = connectionId;
                    request.EventoIds = eventoIds;
                    ResponseModel response = await GetModel<ResponseModel>("AddEventiSpoke", request);
                    return response?.Performed ?? false;
                }
            }
            catch (Exception exception) { App.ManageException(exception); }
            return false;
        }
        /// <summary>
        /// Asks the server to drop every subscription of the connection; RemoveEventi then closes
        /// the hub.
        /// </summary>
        public async Task<bool> RemoveEventiSignalR(string connectionId)
        {
            try
            {
                if (connectionId != null)
                {
                    RequestModel request = new RequestModel();
                    request.ConnectionId = connectionId;
                    ResponseModel response = await GetModel<ResponseModel>("RemoveEventiSpoke", request);
                    return response?.Performed ?? false;
                }
            }
            catch (Exception exception) { App.ManageException(exception); }
            return false;
        }
        /// <summary>
        /// Unlike the other calls, this has no null check, so a null connectionId is still posted
        /// to "KeepAliveSignalR".
        /// </summary>
        internal async Task<bool> KeepAliveSignalR(string connectionId)
        {
            try
            {
                RequestModel request = new RequestModel() { ConnectionId = connectionId };
                ResponseModel response = await GetModel<ResponseModel>("KeepAliveSignalR", request);
                return response?.Performed ?? false;
            }
            catch (Exception exception) { App.ManageException(exception); }
            return false;
        }
    }
}
