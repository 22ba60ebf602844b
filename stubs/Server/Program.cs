// Stand-in for the operator's back end that the app talks to. It is not the operator's server and
// holds no operator rules beyond what the app needs to run: it serves a small schedule from
// data.json and keeps accounts, tickets, bookings and subscriptions in memory.
//   POST /service/{action}         the app's data calls (DataService), see Api.cs
//   POST /service/ezpush/{action}  push-device registry: RegisterDevice, UpdateToken, ChangeNotificationStatus
//   POST /signalr/data/{action}    live-odds control: Start, Stop, AddEventiSpoke, RemoveEventiSpoke, KeepAliveSignalR
//   /signalr/hub                   live-odds hub: each subscribed outcome id is the client method that gets its EventoSignalR
//   /signalr/ticket                live-ticket hub (access token from Negotiate): TicketIssuanceChanged, TicketStatusChanged
//   GET /assets/simulatoresistemi/{file}  system simulations made by GetSimulatoreSistema
//   GET anything else              the web pages the app opens, as plain pages
// Listens on 127.0.0.1 at the port of the setting "Port" (appsettings.json, --Port=N or the Port
// environment variable; 5080 by default, 0 for a free one).
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.ResponseCompression;
using Microsoft.AspNetCore.SignalR;
using Server;

var app = ServerApp.Build(args);
app.Run();

namespace Server
{
    public static class ServerApp
    {
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.WebHost.UseUrls($"http://127.0.0.1:{builder.Configuration["Port"] ?? "5080"}");
            builder.Services.AddSingleton(new Store(Path.Combine(AppContext.BaseDirectory, builder.Configuration["Data"] ?? "data.json")));
            builder.Services.AddSingleton<Notifiche>();
            builder.Services.AddHostedService<FeedQuote>();
            builder.Services.AddSignalR().AddJsonProtocol(o => o.PayloadSerializerOptions.PropertyNamingPolicy = null);
            builder.Services.AddResponseCompression(o => o.Providers.Add<GzipCompressionProvider>());

            var app = builder.Build();
            app.UseResponseCompression();
            app.UseWebSockets();
            var json = new JsonSerializerOptions { PropertyNamingPolicy = null };

            app.MapPost("/service/{azione}", async (string azione, HttpContext h, Store s, Notifiche n) =>
            {
                if (!Api.Azioni.TryGetValue(azione, out var f)) return Results.NotFound();
                var r = await JsonNode.ParseAsync(h.Request.Body);
                return Results.Json(f(r, s, h, n), json);
            });

            app.MapPost("/signalr/data/{azione}", async (string azione, HttpContext h, Store s) =>
            {
                var r = await JsonNode.ParseAsync(h.Request.Body);
                var id = Req.S(r, "connection_id") ?? Req.S(r, "ConnectionId");
                bool performed = azione switch
                {
                    "Start" or "Stop" => true,
                    "AddEventiSpoke" => id != null && s.Connessi.ContainsKey(id) && (Req.N(r, "evento_ids") ?? Req.N(r, "EventoIds")) is JsonArray ids
                        && s.Sottoscrizioni.GetOrAdd(id, _ => new HashSet<string>()) is var set && Aggiungi(set, ids),
                    "RemoveEventiSpoke" => id != null && s.Sottoscrizioni.TryRemove(id, out _),
                    "KeepAliveSignalR" => id != null && s.Connessi.ContainsKey(id),
                    _ => false
                };
                return Results.Json(new { performed, error_message = performed ? null : "Richiesta non eseguita" }, json);
            });

            app.MapPost("/service/ezpush/{azione}", async (string azione, HttpContext h, Store s) =>
            {
                var r = await JsonNode.ParseAsync(h.Request.Body);
                string Hwid(string chiave) => Req.S(Req.N(r, chiave), "hwid");
                var (code, message) = azione switch
                {
                    "RegisterDevice" when Hwid("deviceRegistrationId") is string d && Req.S(r, "pushToken") is string t => (200, s.DispositiviPush.TryAdd(d, t) ? "registered" : "already registered"),
                    "UpdateToken" when Hwid("id") is string d && Req.S(r, "pushToken") is string t && s.DispositiviPush.ContainsKey(d) => (200, (s.DispositiviPush[d] = t) == t ? "updated" : ""),
                    "UpdateToken" => (404, "device not registered"),
                    "ChangeNotificationStatus" when Req.S(Req.N(r, "_id"), "notificationId") is string nid => (200, s.NotificheLette.TryAdd(nid, 0) ? "read" : "already read"),
                    _ => (400, "bad request")
                };
                return Results.Json(new { code, message }, json);
            });

            app.MapHub<LiveHub>("/signalr/hub");
            app.MapHub<TicketHub>("/signalr/ticket");

            app.MapGet("/assets/simulatoresistemi/{file}", (string file, Store s) =>
                s.Simulazioni.TryGetValue(file, out var html) ? Results.Content(html, "text/html") : Results.NotFound());

            // The web pages the app opens (logout, contacts, scoreboards, race results, ...): a plain
            // page naming what was asked; a logout page also ends the session of the card it names.
            app.MapFallback((HttpContext h, Store s) =>
            {
                var path = h.Request.Path.Value ?? "/";
                if (path.EndsWith("/logout") && h.Request.Query["carta"].ToString() is { Length: > 0 } carta && s.Conti.TryGetValue(carta, out var c))
                    c.Token = "tok-" + carta + "-" + Guid.NewGuid().ToString("N")[..8];
                var titolo = System.Net.WebUtility.HtmlEncode(path.Trim('/').Replace('/', ' ').ToUpperInvariant());
                var query = string.Join("", h.Request.Query.Select(q => $"<li>{System.Net.WebUtility.HtmlEncode(q.Key)}: {System.Net.WebUtility.HtmlEncode(q.Value)}</li>"));
                return Results.Content($"<html><head><title>{titolo}</title></head><body><h1>{titolo}</h1><ul>{query}</ul></body></html>", "text/html");
            });
            return app;
        }

        static bool Aggiungi(HashSet<string> set, JsonArray ids)
        {
            lock (set) foreach (var id in ids) if (id?.GetValue<string>() is string s) set.Add(s);
            return true;
        }
    }

    /// <summary>Live-odds hub: the server only pushes; connections are tracked for the control calls.</summary>
    public class LiveHub(Store store) : Hub
    {
        public override Task OnConnectedAsync() { store.Connessi[Context.ConnectionId] = 0; return base.OnConnectedAsync(); }

        public override Task OnDisconnectedAsync(Exception exception)
        {
            store.Connessi.TryRemove(Context.ConnectionId, out _);
            store.Sottoscrizioni.TryRemove(Context.ConnectionId, out _);
            return base.OnDisconnectedAsync(exception);
        }
    }

    /// <summary>Live-ticket hub: a connection joins the group of the card whose token it brings.</summary>
    public class TicketHub(Store store) : Hub
    {
        public override async Task OnConnectedAsync()
        {
            var http = Context.GetHttpContext();
            var token = http?.Request.Query["access_token"].ToString();
            if (string.IsNullOrEmpty(token)) token = http?.Request.Headers.Authorization.ToString().Replace("Bearer ", "");
            var conto = store.Conti.Values.FirstOrDefault(c => c.Token == token);
            if (conto == null) { Context.Abort(); return; }
            await Groups.AddToGroupAsync(Context.ConnectionId, conto.Carta);
            await base.OnConnectedAsync();
        }
    }

    /// <summary>Tells a card's ticket-hub connections about a new ticket or a change of state.</summary>
    public class Notifiche(IHubContext<TicketHub> hub, Store store)
    {
        public void Emissione(Conto c, Biglietto b) =>
            _ = hub.Clients.Group(c.Carta).SendAsync("TicketIssuanceChanged", Api.Emissione(c, b, store));

        public void Stato(Conto c, Biglietto b) =>
            _ = hub.Clients.Group(c.Carta).SendAsync("TicketStatusChanged", new
            {
                num_carta = c.Carta, data_modifica = (b.Aggiornamento ?? DateTime.Now).ToString("s"), cod_tipo_gioco = 1, id_biglietto = b.IdBiglietto,
                impo_vincita = b.Accredito, impo_pag = b.Accredito, cod_stato_bigl = b.Stato, data_ora_vend = b.Emissione.ToString("s"), notify_type = "status"
            });
    }

    /// <summary>
    /// The live feed: every few seconds each live outcome someone follows moves a step around its
    /// schedule odds, and the new odds go to the followers under the outcome's id.
    /// </summary>
    public class FeedQuote(Store store, IHubContext<LiveHub> hub, IConfiguration config) : BackgroundService
    {
        protected override async Task ExecuteAsync(CancellationToken stop)
        {
            var periodo = TimeSpan.FromSeconds(int.TryParse(config["FeedSecondi"], out var sec) ? sec : 5);
            for (int giro = 1; !stop.IsCancellationRequested; giro++)
            {
                try { await Task.Delay(periodo, stop); } catch (TaskCanceledException) { return; }
                var nuove = new Dictionary<string, object>();
                foreach (var (connessione, ids) in store.Sottoscrizioni)
                {
                    string[] elenco; lock (ids) elenco = ids.ToArray();
                    foreach (var id in elenco)
                    {
                        if (!nuove.TryGetValue(id, out var evento))
                        {
                            var p = id.Split('-');
                            if (p.Length < 7 || !int.TryParse(p[3], out var prog) || !int.TryParse(p[4], out var num) || !int.TryParse(p[2], out var tipo) || !int.TryParse(p[5], out var esito)) continue;
                            var a = store.Avv(prog, num);
                            if (a == null || !a.Live) continue;
                            int quota = store.QuotaPalinsesto(a, new EventoGiocato(prog, num, tipo, esito, 0));
                            if (quota <= 0) continue;
                            quota = Math.Max(101, quota + ((giro + esito) % 3 - 1) * 5);
                            store.QuoteLive[id] = quota;
                            evento = nuove[id] = new
                            {
                                CodiceDisciplina = int.Parse(p[0]), CodiceManifestazione = int.Parse(p[1]), CodiceProgramma = prog, NumeroAvvenimento = num,
                                CodiceTipoScommessa = tipo, CodiceStatoTipoScommessa = 1, NumeroEvento = esito, InfoAggiuntiva = string.Join("-", p[6..]), Quota = quota
                            };
                        }
                        await hub.Clients.Client(connessione).SendAsync(id, evento, stop);
                    }
                }
            }
        }
    }
}
