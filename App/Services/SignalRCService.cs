/*
 * Manages a SignalR hub connection and pairs each hub step with a JSON POST to a data endpoint, so
 * the server has to report success before the client connection changes state. Start builds one
 * hub connection, which accepts only TLS chains with no policy errors, asks the server to "Start",
 * then connects and records the connection id. AddEventi registers one handler per id, and each
 * handler raises UpdatedEvento. RemoveEventi stops the connection and clears the shared state, and
 * UpdateEventoItem applies an incoming update to a matching list item on the main thread. Every
 * method sends its exceptions to App.ManageException and returns false, null or nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Security;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using App.Models;
using App.Resources;
using Microsoft.AspNetCore.Http.Connections.Client;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using SharedLayer.DataAccess;
using SharedLayer.Models;
using SharedLayer.Models.DataSignalRModel;
using Xamarin.Forms;

namespace App.Services
{
    public class SignalRCService
    {
        #region Public Properties
        /// <summary>
        /// Static, so every instance of the service shares one connection. Start assigns it only
        /// after a successful connect, RemoveEventi sets it back to null, and Stop leaves it in
        /// place.
        /// </summary>
        public static HubConnection HubConnection { get; set; } = null;
        /// <summary>
        /// Copied from the hub connection right after StartAsync, when the server has assigned it.
        /// It is cleared only by RemoveEventi, so after Stop it still holds the old value.
        /// </summary>
        public static string ConnectionId { get; set; } = null;
        /// <summary>
        /// Base address for the data POSTs made by GetData, read from ParameterService when the
        /// service is constructed. If that read throws, the exception is handled and this stays
        /// null.
        /// </summary>
        public string URL { get; set; }
        #endregion Public Properties

        #region Delegates & Events
        /// <summary>
        /// eventoId is the hub method name the update arrived on, which AddEventi registers as the
        /// id itself.
        /// </summary>
        public delegate void UpdatedEventoHandler(string eventoId, EventoSignalR eventoSignalR);
        public event UpdatedEventoHandler UpdatedEvento;
        #endregion Delegates & Events

        #region Public Method
        /// <summary>
        /// Does no network work; the hub connection is created only when Start runs.
        /// </summary>
        public SignalRCService()
        {
            try
            {
                URL = ParameterService.URL_SIGNALR_DATA;
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }
        #endregion public Method

        #region Helpder Methods To Deserialize
        /// <summary>
        /// POSTs the request as JSON to URL/action and returns the raw response body. It returns
        /// null for a null argument, a non-success status or any exception.
        /// </summary>
        private async Task<string> GetData(string action, RequestModel request)
        {
            try
            {
                if (action != null && request != null)
                {
                    // The handler is passed to HttpClient with disposeHandler true and is also
                    // inside a using, so both go out of scope when the method returns.
                    using var handler = new HttpCompressionHandler();
                    using var httpClient = new HttpClient(handler, true);
                    // A request running past 180 seconds is cancelled with an exception, which the
                    // catch below turns into a null result.
                    httpClient.Timeout = TimeSpan.FromSeconds(180);
                    string jsonPost;
                    jsonPost = JsonConvert.SerializeObject(request);
                    if (jsonPost != null)
                    {
                        var stringContent = new StringContent(jsonPost);
                        stringContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                        // Every data call carries the current EncryptJWTService.TokenChainP12
                        // value in a custom tokenP12 header.
                        stringContent.Headers.Add("tokenP12", EncryptJWTService.TokenChainP12);
                        var response = await httpClient.PostAsync($"{URL}/{action}", stringContent);
                        if (response != null && response.IsSuccessStatusCode)
                        {
                            var content = await response.Content.ReadAsStringAsync();
                            return content;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
            return null;
        }

        /// <summary>
        /// Deserializes the body from GetData into TModel. A null or empty body returns null
        /// without parsing, and malformed JSON throws, is caught, and also gives null. Every caller
        /// in this class asks for a ResponseModel and reads its Performed flag.
        /// </summary>
        private async Task<TModel> GetModel<TModel>(string action, RequestModel request)
            where TModel : class
        {
            try
            {
                if (action != null && request != null)
                {
                    var content = await GetData(action, request);
                    if (content != null && content.Length >= 1)
                    {
                        return JsonConvert.DeserializeObject<TModel>(content);
                    }
                }
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
            return null;
        }
        #endregion Helpder Methods To Deserialize

        #region Methods InSignalR
        /// <summary>
        /// Reuses the shared connection if one exists, otherwise builds a new one. It returns true
        /// only when the server's "Start" call succeeds and the client then connects.
        /// </summary>
        public async Task<bool> Start()
        {
            try
            {
                var hubConnection = HubConnection;
                if (hubConnection == null)
                {
                    hubConnection = new HubConnectionBuilder()
                        .WithUrl(ParameterService.URL_SIGNALR_HUB, options =>
                        {
                            // Covers the WebSocket transport: the connection proceeds only when
                            // the certificate chain has no SSL policy errors.
                            options.WebSocketConfiguration = configuration =>
                            {
                                configuration.RemoteCertificateValidationCallback =
                                    (object message, System.Security.Cryptography.X509Certificates.X509Certificate cert,
                                    System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors errors) =>
                                    {
                                        return errors == SslPolicyErrors.None;
                                    };
                            };
                            // The same rule for the HTTP handler used by negotiation and the
                            // HTTP-based transports.
                            options.HttpMessageHandlerFactory = factory =>
                            {
                                return new HttpClientHandler
                                {
                                    ServerCertificateCustomValidationCallback = delegate (HttpRequestMessage message,
                                        System.Security.Cryptography.X509Certificates.X509Certificate2 cert,
                                        System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors errors)
                                    {
                                        return errors == SslPolicyErrors.None;
                                    },
                                };
                            };
                        })
                        .Build();
                }
                // Any state other than Disconnected (connected, connecting or reconnecting) skips
                // the whole block and returns false, so a second Start on a live connection
                // reports false.
                if (hubConnection.State == HubConnectionState.Disconnected)
                {
                    // The server action runs before the client connects. If it fails, a newly
                    // built connection is dropped without being stored, and the next Start builds
                    // it again.
                    bool performed = await StartSignalR();
                    if (performed)
                    {
                        await hubConnection.StartAsync();
                        // Stored only after StartAsync completes. If StartAsync throws, the catch
                        // returns false and the shared property keeps its previous value.
                        HubConnection = hubConnection;
                        ConnectionId = hubConnection.ConnectionId;
                    }
                    return performed;
                }
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
            return false;
        }

        /// <summary>
        /// Acts only on an existing connection that is not Disconnected. The server "Stop" must
        /// succeed before the client stops, and the shared fields stay set, so a later Start reuses
        /// this same connection object.
        /// </summary>
        public async Task<bool> Stop()
        {
            try
            {
                var hubConnection = HubConnection;
                if (hubConnection != null && hubConnection.State != HubConnectionState.Disconnected)
                {
                    bool performed = await StopSignalR();
                    if (performed)
                    {
                        await hubConnection.StopAsync();
                    }
                    return performed;
                }
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
            return false;
        }

        internal bool IsConnected()
        {
            try
            {
                // A null connection makes the comparison null == Connected, which is false.
                return HubConnection?.State == HubConnectionState.Connected;
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
            return false;
        }

        /// <summary>
        /// Needs a connection id and at least one event id. The server "AddEventiSpoke" call must
        /// succeed before any local handler is attached. If no shared connection exists, it still
        /// returns the server's result without registering handlers.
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
                        var hubConnection = HubConnection;
                        if (hubConnection != null)
                        {
                            foreach (var eventoId in eventoIds)
                            {
                                // Removing any earlier handler for the same name first means
                                // repeated registration of an id leaves exactly one handler, so
                                // updates are not raised twice.
                                hubConnection.Remove(eventoId);
                                // Each event id is used as the hub method name. Each handler
                                // reports its own id, because a foreach variable is captured
                                // separately on each iteration.
                                hubConnection.On<EventoSignalR>(eventoId, (eventoSignalR) =>
                                {
                                    UpdateEvento(eventoId, eventoSignalR);
                                });
                            }
                        }
                    }
                    return performed;
                }
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
            return false;
        }

        /// <summary>
        /// After the server confirms "RemoveEventiSpoke", it stops the shared connection and nulls
        /// both static fields, so the next Start builds a fresh connection. The id sent to the
        /// server is the argument, not the stored ConnectionId.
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
                        var hubConnection = HubConnection;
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
            catch (Exception e)
            {
                App.ManageException(e);
            }
            return false;
        }

        /// <summary>
        /// Returns true whenever both arguments are non-null, even if nobody subscribes to
        /// UpdatedEvento.
        /// </summary>
        private bool UpdateEvento(string eventoId, EventoSignalR eventoSignalR)
        {
            try
            {
                if (eventoSignalR != null && eventoId != null)
                {
                    if (UpdatedEvento != null)
                    {
                        UpdatedEvento?.Invoke(eventoId, eventoSignalR);
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
            return false;
        }
        #endregion Methods InSignalR

        #region Register Eventi
        /// <summary>
        /// Fire-and-forget: AddEventi runs on the thread pool and its result is discarded, so the
        /// caller cannot tell whether registration worked. AddEventi handles its own exceptions, so
        /// the task does not fault.
        /// </summary>
        public void RegisterEventi(string connectionId, List<string> eventoIds)
        {
            try
            {
                if (connectionId != null && eventoIds?.Count >= 1)
                {
                    _ = Task.Run(() => AddEventi(connectionId, eventoIds));
                }
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        /// <summary>
        /// Finds the first item, among those NavigatorService.GetEventiItems extracts from the
        /// list, whose Id matches the update, and updates only that one. A null update throws
        /// inside FirstOrDefault, and the catch handles it.
        /// </summary>
        internal void UpdateEventoItem(EventoSignalR eventoSignalR, System.Collections.ObjectModel.ObservableCollection<DataItemModel> itemsSource)
        {
            try
            {
                var eventiItems = NavigatorService.GetEventiItems(itemsSource);
                if (eventiItems != null && eventiItems.Count >= 1)
                {
                    var eventoItem = eventiItems?.FirstOrDefault(q => q.Id == eventoSignalR.Id);
                    if (eventoItem != null)
                    {
                        // The change is queued to the main thread and runs after this method has
                        // returned, so exceptions from Update are handled inside the updater, not
                        // here.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            var syncUpdater = new EventoSyncUpdater(eventoItem, eventoSignalR);
                            syncUpdater.Update();
                        });
                    }
                }
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        /// <summary>
        /// Same flow as the overload above, for the other item type and its own updater.
        /// </summary>
        internal void UpdateEventoItem(EventoSignalR eventoSignalR, System.Collections.ObjectModel.ObservableCollection<DataItemIppicaModel> itemsSource)
        {
            try
            {
                var eventiIppicaItems = NavigatorService.GetEventiItems(itemsSource);
                if (eventiIppicaItems != null && eventiIppicaItems.Count >= 1)
                {
                    var eventoItem = eventiIppicaItems?.FirstOrDefault(q => q.Id == eventoSignalR.Id);
                    if (eventoItem != null)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            var syncUpdater = new EventoIppicaSyncUpdater(eventoItem, eventoSignalR);
                            syncUpdater.Update();
                        });
                    }
                }
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }
        /// <summary>
        /// Applies one incoming update to one list item: it replaces the quota and briefly marks
        /// the direction of the change.
        /// </summary>
        public class EventoSyncUpdater
        {
            #region Public Properties
            public EventoItemModel EventoItem { get; set; }
            public EventoSignalR EventoSignalR { get; set; }
            #endregion Public Properties

            #region Public Method
            public EventoSyncUpdater(EventoItemModel eventoItem, EventoSignalR eventoSignalR)
            {
                try
                {
                    EventoItem = eventoItem;
                    EventoSignalR = eventoSignalR;
                }
                catch (Exception e)
                {
                    App.ManageException(e);
                }
            }

            /// <summary>
            /// Does nothing when the quota is unchanged. For example, a stored 150 and an incoming
            /// 175 set Quota to 175 and Evidence to Up.
            /// </summary>
            public void Update()
            {
                try
                {
                    var quota = EventoSignalR.Quota;
                    var eventoItemQuota = EventoItem.Quota;
                    if (quota != eventoItemQuota)
                    {
                        EventoItem.Quota = quota;
                        UpdateQuotaEvidence(EventoItem, quota, eventoItemQuota);
                    }
                }
                catch (Exception e)
                {
                    App.ManageException(e);
                }
            }
            #endregion Public Method

            #region Helper Method
            /// <summary>
            /// Sets Evidence to Up when the quota rose and to Dw when it fell. Update calls this
            /// only when the two values differ, so Nothing is not set by this branch in practice.
            /// </summary>
            private void UpdateQuotaEvidence(EventoItemModel eventoItem, int quota, int oldQuota)
            {
                try
                {
                    if (eventoItem != null)
                    {
                        var actualEvidence = eventoItem.Evidence;
                        var evidence = EventoItemModel.TipoEvidence.Nothing;
                        evidence = quota > oldQuota ? EventoItemModel.TipoEvidence.Up : (quota < oldQuota ? EventoItemModel.TipoEvidence.Dw : EventoItemModel.TipoEvidence.Nothing);
                        eventoItem.Evidence = evidence;
                        // The timer callback returns false, so it fires once after five seconds
                        // and resets Evidence on the main thread. A second change within those
                        // five seconds starts its own timer, but the earlier timer still resets
                        // the flag when it fires.
                        Device.StartTimer(TimeSpan.FromSeconds(5), () =>
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                eventoItem.Evidence = EventoItemModel.TipoEvidence.Nothing;
                            });
                            return false;
                        });
                    }
                }
                catch (Exception e)
                {
                    App.ManageException(e);
                }
            }
            #endregion Helper Method
        }
        /// <summary>
        /// Same quota and evidence logic as EventoSyncUpdater, for EventoItemIppicaModel items.
        /// </summary>
        public class EventoIppicaSyncUpdater
        {
            #region Public Properties
            public EventoItemIppicaModel EventoItem { get; set; }
            public EventoSignalR EventoSignalR { get; set; }
            #endregion Public Properties

            #region Public Method
            public EventoIppicaSyncUpdater(EventoItemIppicaModel eventoItem, EventoSignalR eventoSignalR)
            {
                try
                {
                    EventoItem = eventoItem;
                    EventoSignalR = eventoSignalR;
                }
                catch (Exception e)
                {
                    App.ManageException(e);
                }
            }

            /// <summary>
            /// Changes the item only when the incoming quota differs. The new quota is written
            /// before the evidence, as in the other updater.
            /// </summary>
            public void Update()
            {
                try
                {
                    var quota = EventoSignalR.Quota;
                    var eventoItemQuota = EventoItem.Quota;
                    if (quota != eventoItemQuota)
                    {
                        EventoItem.Quota = quota;
                        UpdateQuotaEvidence(EventoItem, quota, eventoItemQuota);
                    }
                }
                catch (Exception e)
                {
                    App.ManageException(e);
                }
            }
            #endregion Public Method

            #region Helper Method
            /// <summary>
            /// The evidence is Up or Dw by comparing the new quota with the old one, and a one-shot
            /// five-second timer resets it to Nothing.
            /// </summary>
            private void UpdateQuotaEvidence(EventoItemIppicaModel eventoItem, int quota, int oldQuota)
            {
                try
                {
                    if (eventoItem != null)
                    {
                        var actualEvidence = eventoItem.Evidence;
                        var evidence = EventoItemIppicaModel.TipoEvidence.Nothing;
                        evidence = quota > oldQuota ? EventoItemIppicaModel.TipoEvidence.Up : (quota < oldQuota ? EventoItemIppicaModel.TipoEvidence.Dw : EventoItemIppicaModel.TipoEvidence.Nothing);
                        eventoItem.Evidence = evidence;
                        Device.StartTimer(TimeSpan.FromSeconds(5), () =>
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                eventoItem.Evidence = EventoItemIppicaModel.TipoEvidence.Nothing;
                            });
                            return false;
                        });
                    }
                }
                catch (Exception e)
                {
                    App.ManageException(e);
                }
            }
            #endregion Helper Method
        }
        #endregion Register Eventi

        #region Hub Methods
        /// <summary>
        /// Posts an empty request to "Start". A missing response or a false Performed flag both
        /// give false, which stops Start from connecting.
        /// </summary>
        internal async Task<bool> StartSignalR()
        {
            try
            {
                var request = new RequestModel();
                var response = await GetModel<ResponseModel>("Start", request);
                return response?.Performed ?? false;
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
            return false;
        }

        /// <summary>
        /// Posts an empty request to "Stop". Stop halts the client connection only when this
        /// returns true.
        /// </summary>
        internal async Task<bool> StopSignalR()
        {
            try
            {
                var request = new RequestModel();
                var response = await GetModel<ResponseModel>("Stop", request);
                return response?.Performed ?? false;
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
            return false;
        }

        /// <summary>
        /// Sends the connection id and event ids to "AddEventiSpoke" so the server can route
        /// updates for those ids to this connection.
        /// </summary>
        public async Task<bool> AddEventiSignalR(string connectionId, List<string> eventoIds)
        {
            try
            {
                if (connectionId != null && eventoIds?.Count >= 1)
                {
                    var request = new RequestModel
                    {
                        ConnectionId = connectionId,
                        EventoIds = eventoIds
                    };
                    var response = await GetModel<ResponseModel>("AddEventiSpoke", request);
                    return response?.Performed ?? false;
                }
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
            return false;
        }

        /// <summary>
        /// Sends only the connection id to "RemoveEventiSpoke". RemoveEventi tears down the local
        /// connection only when this returns true.
        /// </summary>
        public async Task<bool> RemoveEventiSignalR(string connectionId)
        {
            try
            {
                if (connectionId != null)
                {
                    var request = new RequestModel
                    {
                        ConnectionId = connectionId
                    };
                    var response = await GetModel<ResponseModel>("RemoveEventiSpoke", request);
                    return response?.Performed ?? false;
                }
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
            return false;
        }

        /// <summary>
        /// Unlike the other hub calls, it has no null check, so a null connection id is sent as-is.
        /// Nothing in this class calls it.
        /// </summary>
        internal async Task<bool> KeepAliveSignalR(string connectionId)
        {
            try
            {
                var request = new RequestModel
                {
                    ConnectionId = connectionId
                };
                var response = await GetModel<ResponseModel>("KeepAliveSignalR", request);
                return response?.Performed ?? false;
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
            return false;
        }

        #endregion Hub Methods
    }
}
