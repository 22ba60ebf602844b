// Stand-in for the operator's back end: the schedule it serves (read from data.json) and the
// accounts, tickets, bookings and subscriptions it keeps in memory while it runs.
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Server;

public record Sport(int CodDisciplina, string DesSport, string SiglaSport, bool Top, bool Virtual);
public record GruppoManifestazione(int GroupId, int CodDisciplina, string GroupDesc);
public record Manifestazione(int CodManif, int GroupId, string DesManif, string SiglaManif, bool PrimoPiano);
public record GruppoTipoScommessa(int CodGruppo, int CodDisciplina, string DesGruppoSco);
/// <summary>A bet type; a combo market (Aggr, its picker's grouping) names each outcome's first-column entry in Anagrafiche.</summary>
public record TipoScommessa(int CodTipoSco, int CodGruppo, string DesTipoSco, string[] Esiti, string Aggr = null, string[] Anagrafiche = null);
public record Marcatore(string Codice, string Name, int CodSquadra, int Quota);
public record Avvenimento(int CodProgramma, int NumAvvenimento, int CodManif, string DesAvvenimento, int Giorno, string Ora, bool Live,
    int? SwitchId, string BrMatchId, List<JsonObject> Squadre, Dictionary<string, int[]> Quote, List<Marcatore> Marcatori,
    int? Minuto = null, string Stato = null, bool Streaming = false, int[] Risultato = null);
public record GruppoSwitchLive(int SwitchId, int CodDisciplina, string SwitchDes);
public record Runner(int Id, string Titolo, int CodManif);
public record Cavallo(int NumCavallo, string NomeCavallo, string FantinoDriver, int Eta, string Sesso, string Allenatore, string Proprietario,
    string Peso, int QuotaVincente, int QuotaPiazzato);
public record Corsa(int NumAvvenimento, int ProgCorsa, string DesAvvenimento, string Ora, string Distanza, string Pista, List<Cavallo> Cavalli, int TipoIppica = 0);
public record Ippodromo(int CodRiunione, string DesRiunione, string SiglaRiunione, int CodProgramma, int Giorno, string TipoGara, List<Corsa> Corse);
public record News(int IdElem, string Titolo, string Testo, int CodRiunione, int ProgCorsa, int Giorno, string Ora);
public record EventoGiocato(int CodProgramma, int NumAvvenimento, int CodTipoSco, int NumEvento, int Quota);
/// <summary>One system of a ticket: its k, the stake of each combination (cents), how many combinations, and their lowest and total win.</summary>
public record SistemaGiocato(int Numero, int Importo, int Combinazioni, int Minimo, int Massimo);
public record ScommessaIniziale(string IdBiglietto, int Importo, int Giorno, List<EventoGiocato> Eventi);
public record ContoIniziale(string Carta, string Pin, string Username, int Saldo, int Bonus, int QuotaSmart, int AccettaRiduzioneImporto,
    List<ScommessaIniziale> Scommesse);

public record Dati(List<Sport> Sports, List<GruppoManifestazione> GruppiManifestazioni, List<Manifestazione> Manifestazioni,
    List<GruppoTipoScommessa> GruppiTipiScommesse, List<TipoScommessa> TipiScommesse, List<Avvenimento> Avvenimenti,
    List<GruppoSwitchLive> GruppiSwitchLive, List<Runner> Runner, List<Ippodromo> Ippodromi, List<JsonObject> TipiScommesseIppica,
    List<News> News, JsonArray Home, JsonArray Menu, JsonObject BonusMultipla, JsonObject BonusSistema, JsonArray BonusMultiplaVirtual,
    JsonArray InfoScommesse, JsonArray InfoScommesseIppica, string CashoutMode, int CashoutPercentuale, List<ContoIniziale> Conti,
    JsonObject InfoApplicazione, JsonObject Casino, List<JsonObject> GruppiLegabilita, List<JsonObject> InfoAggLegabilita);

/// <summary>A ticket: stake and played outcomes in cents and hundredths; Stato 1 open, 11024 cashed out.</summary>
public class Biglietto
{
    public string IdBiglietto { get; set; }
    public int Importo { get; set; }
    public DateTime Emissione { get; set; }
    public DateTime? Aggiornamento { get; set; }
    public List<EventoGiocato> Eventi { get; set; } = new();
    /// <summary>The systems played, null for a single or a multiple.</summary>
    public List<SistemaGiocato> Sistemi { get; set; }
    public int Stato { get; set; } = 1;
    public int Accredito { get; set; }
}

public class Movimento
{
    public DateTime Data { get; set; }
    public string Causale { get; set; }
    public int Importo { get; set; }
    public string IdBiglietto { get; set; }
}

public class Conto
{
    public string Carta { get; set; }
    public string Pin { get; set; }
    public string Username { get; set; }
    public string Token { get; set; }
    public int Saldo { get; set; }
    public int Bonus { get; set; }
    public int QuotaSmart { get; set; }
    public int AccettaRiduzioneImporto { get; set; }
    public int FlagBW { get; set; }
    public List<Biglietto> Biglietti { get; } = new();
    public List<Movimento> Movimenti { get; } = new();
    public HashSet<int> Preferite { get; } = new();
}

public class Prenotazione
{
    public string IdPrenotazione { get; set; }
    public int Importo { get; set; }
    public int TipoGioco { get; set; }
    public List<EventoGiocato> Eventi { get; set; } = new();
}

public class Sessione
{
    public string CodiceSessione { get; set; }
    public string Nickname { get; set; }
    public DateTime DataScadenza { get; set; }
    public List<Prenotazione> Prenotazioni { get; } = new();
}

/// <summary>Everything the stand-in knows; one instance per running server.</summary>
public class Store
{
    public const int MaxPrenotazioni = 10;

    public Dati Dati { get; }
    public ConcurrentDictionary<string, Conto> Conti { get; } = new();
    public ConcurrentDictionary<string, Sessione> Sessioni { get; } = new();
    /// <summary>Live-odds subscriptions: connection id to event ids.</summary>
    public ConcurrentDictionary<string, HashSet<string>> Sottoscrizioni { get; } = new();
    /// <summary>Odds moved by the live feed, by event id; the schedule's odds otherwise.</summary>
    public ConcurrentDictionary<string, int> QuoteLive { get; } = new();
    /// <summary>Connections open on the live-odds hub.</summary>
    public ConcurrentDictionary<string, byte> Connessi { get; } = new();
    /// <summary>Push tokens by device hardware id, and the notification ids read.</summary>
    public ConcurrentDictionary<string, string> DispositiviPush { get; } = new();
    public ConcurrentDictionary<string, byte> NotificheLette { get; } = new();
    /// <summary>System-simulation pages made on request, by file name.</summary>
    public ConcurrentDictionary<string, string> Simulazioni { get; } = new();
    /// <summary>Casino platform access tokens, by token: the card they stand for.</summary>
    public ConcurrentDictionary<string, string> AccessiCasino { get; } = new();
    public ConcurrentBag<string> Log { get; } = new();
    private int progressivo = 1000;

    public Store(string path)
    {
        var options = new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.SnakeCaseLower, PropertyNameCaseInsensitive = true };
        Dati = JsonSerializer.Deserialize<Dati>(File.ReadAllText(path), options);
        foreach (var c in Dati.Conti)
        {
            var conto = new Conto { Carta = c.Carta, Pin = c.Pin, Username = c.Username, Saldo = c.Saldo, Bonus = c.Bonus, Token = "tok-" + c.Carta,
                QuotaSmart = c.QuotaSmart, AccettaRiduzioneImporto = c.AccettaRiduzioneImporto };
            foreach (var s in c.Scommesse)
            {
                conto.Biglietti.Add(new Biglietto { IdBiglietto = s.IdBiglietto, Importo = s.Importo, Emissione = Oggi.AddDays(s.Giorno).AddHours(12), Eventi = s.Eventi });
                conto.Movimenti.Add(new Movimento { Data = Oggi.AddDays(s.Giorno).AddHours(12), Causale = "SCOMMESSA", Importo = -s.Importo, IdBiglietto = s.IdBiglietto });
            }
            Conti[c.Carta] = conto;
        }
    }

    public static DateTime Oggi => DateTime.Today;

    public string Nuovo(string prefisso) => prefisso + Interlocked.Increment(ref progressivo).ToString("D12");

    public DateTime Data(int giorno, string ora) => Oggi.AddDays(giorno).Add(TimeSpan.Parse(ora));

    public Sport SportDi(Manifestazione m) => Dati.Sports.First(s => s.CodDisciplina == GruppoDi(m).CodDisciplina);
    public GruppoManifestazione GruppoDi(Manifestazione m) => Dati.GruppiManifestazioni.First(g => g.GroupId == m.GroupId);
    public Manifestazione ManifDi(Avvenimento a) => Dati.Manifestazioni.First(m => m.CodManif == a.CodManif);
    public int DisciplinaDi(Avvenimento a) => GruppoDi(ManifDi(a)).CodDisciplina;
    public TipoScommessa Tipo(int codice) => Dati.TipiScommesse.FirstOrDefault(t => t.CodTipoSco == codice);
    public Avvenimento Avv(int programma, int numero) => Dati.Avvenimenti.FirstOrDefault(a => a.CodProgramma == programma && a.NumAvvenimento == numero);

    /// <summary>Id of one outcome as the live feed names it: Disc-Manif-TipoSco-Prog-Avv-Evento-InfoAgg.</summary>
    public string IdEvento(Avvenimento a, int codTipoSco, int numEvento) =>
        $"{DisciplinaDi(a)}-{a.CodManif}-{codTipoSco}-{a.CodProgramma}-{a.NumAvvenimento}-{numEvento}-";

    /// <summary>Current odds of an outcome, in hundredths; 0 when the schedule does not offer it.</summary>
    public int Quota(EventoGiocato e)
    {
        var a = Avv(e.CodProgramma, e.NumAvvenimento);
        if (a == null) return QuotaCorsa(e);
        return QuoteLive.TryGetValue(IdEvento(a, e.CodTipoSco, e.NumEvento), out var live) ? live : QuotaPalinsesto(a, e);
    }

    /// <summary>The odds a runner of a race pays under a racing bet type (its esito: win or place odds), 0 when the schedule has none.</summary>
    public int QuotaCorsa(EventoGiocato e)
    {
        var h = Dati.Ippodromi.Where(i => i.CodProgramma == e.CodProgramma).SelectMany(i => i.Corse).FirstOrDefault(c => c.NumAvvenimento == e.NumAvvenimento)?.Cavalli.FirstOrDefault(x => x.NumCavallo == e.NumEvento);
        var tipo = Dati.TipiScommesseIppica.FirstOrDefault(x => Req.I(x, "cod_tipo_sco") == e.CodTipoSco);
        return h == null || tipo == null ? 0 : Req.S(tipo, "esito") == "quota_piazzato" ? h.QuotaPiazzato : h.QuotaVincente;
    }

    /// <summary>The odds the schedule file gives an outcome (scorers by their code), 0 when it has none.</summary>
    public int QuotaPalinsesto(Avvenimento a, EventoGiocato e)
    {
        if (a.Quote != null && a.Quote.TryGetValue(e.CodTipoSco.ToString(), out var quote) && e.NumEvento >= 1 && e.NumEvento <= quote.Length)
            return quote[e.NumEvento - 1];
        return a.Marcatori?.FirstOrDefault(m => m.Codice == e.NumEvento.ToString())?.Quota ?? 0;
    }

    public Conto Utente(JsonNode utente)
    {
        var carta = Req.S(utente, "carta");
        var token = Req.S(utente, "token");
        return carta != null && Conti.TryGetValue(carta, out var conto) && conto.Token == token ? conto : null;
    }

    /// <summary>What a cashout pays now: the stake times played over current odds, less the operator's share.</summary>
    public int ValoreCashout(Biglietto b)
    {
        decimal valore = b.Importo;
        foreach (var e in b.Eventi)
        {
            int attuale = Quota(e);
            if (attuale <= 0) return 0;
            valore = valore * e.Quota / attuale;
        }
        return (int)(valore * Dati.CashoutPercentuale / 100);
    }

    /// <summary>The stake times the odds, plus the bonus percentage on it, in cents.</summary>
    public static int Vincita(int importo, IEnumerable<int> quote, decimal bonus = 0) =>
        (int)Math.Round(quote.Aggregate((decimal)importo, (v, q) => v * q / 100) * (1 + bonus / 100), MidpointRounding.AwayFromZero);

    /// <summary>
    /// A multiple's bonus percentage, from the bands this stand-in sends, as the slip works it out (BindViewBonusMultipla):
    /// sport (type 9), the outcomes at the lowest band's odds or more, of the bands' sports (0 all), once num_avv_bonus
    /// of them; the band of their lowest odds, compounded once per such outcome beyond num_avv_bonus. Virtual, from
    /// two slip entries (an event's bet type each), the band of their number. 0 for racing.
    /// </summary>
    public decimal BonusMultipla(IList<EventoGiocato> eventi)
    {
        decimal valore = 0; int ripetizioni = 1;
        if (eventi.Count == 0 || Avv(eventi[0].CodProgramma, eventi[0].NumAvvenimento) is not Avvenimento a) return 0;
        if (SportDi(ManifDi(a)).Virtual)
        {
            int giocate = eventi.Select(e => (e.CodProgramma, e.NumAvvenimento, e.CodTipoSco)).Distinct().Count();
            if (giocate >= 2) valore = (Dati.BonusMultiplaVirtual.FirstOrDefault(f => Req.I(f, "molt_min") <= giocate && giocate <= Req.I(f, "molt_max")) is JsonNode fascia ? Req.I(fascia, "perc") ?? 0 : 0) / 100m;
        }
        else if (Req.I(Dati.BonusMultipla, "tipo_bonus") == 9)
        {
            var fasce = (Req.N(Dati.BonusMultipla, "fasce") as JsonArray ?? new JsonArray()).ToList();
            var sport = (Req.N(Dati.BonusMultipla, "id_sport") as JsonArray)?.Select(x => (int)x).ToList();
            int? soglia = fasce.Min(f => Req.I(f, "Quota"));
            var valide = eventi.Where(e => e.Quota >= soglia && (sport == null || sport.All(x => x == 0) || sport.Contains(DisciplinaDi(Avv(e.CodProgramma, e.NumAvvenimento))))).ToList();
            int richieste = Req.I(Dati.BonusMultipla, "num_avv_bonus") ?? 0;
            if (valide.Count < richieste) return 0;
            int minima = valide.Count >= 1 ? valide.Min(e => e.Quota) : 0;
            valore = (fasce.Where(f => Req.I(f, "Quota") <= minima).OrderByDescending(f => Req.I(f, "Quota")).FirstOrDefault() is JsonNode fascia ? Req.I(fascia, "bonus") ?? 0 : 0) / 100m;
            ripetizioni = valide.Count - richieste + 1;
        }
        return valore <= 0 ? 0 : Math.Round((((decimal)Math.Pow((double)(decimal.One + (valore / 100)), ripetizioni)) - 1) * 100, 2);
    }

    /// <summary>
    /// The combinations of a system of k, as the slip counts them: k outcomes of k different events
    /// (two outcomes of one event never go together), each combination holding every fixed event.
    /// </summary>
    public static List<List<EventoGiocato>> Combinazioni(IList<EventoGiocato> eventi, int k, ICollection<(int, int)> fisse)
    {
        static (int, int) Chiave(EventoGiocato e) => (e.CodProgramma, e.NumAvvenimento);
        IEnumerable<List<EventoGiocato>> Da(int i, int n) => n == 0 ? new[] { new List<EventoGiocato>() }
            : Enumerable.Range(i, Math.Max(0, eventi.Count - i)).SelectMany(j => Da(j + 1, n - 1).Where(c => c.All(e => Chiave(e) != Chiave(eventi[j]))).Select(c => c.Prepend(eventi[j]).ToList()));
        return Da(0, k).Where(c => fisse.All(f => c.Any(e => Chiave(e) == f))).ToList();
    }
}

/// <summary>Reading the JSON request bodies, whatever case the client gives the keys.</summary>
public static class Req
{
    public static JsonNode N(JsonNode n, string key)
    {
        if (n is not JsonObject o) return null;
        if (o.TryGetPropertyValue(key, out var v)) return v;
        return o.FirstOrDefault(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase)).Value;
    }

    public static string S(JsonNode n, string key)
    {
        var v = N(n, key);
        return v is JsonValue jv ? (jv.TryGetValue<string>(out var s) ? s : jv.ToJsonString()) : null;
    }

    public static int? I(JsonNode n, string key) => int.TryParse(S(n, key), out var i) ? i : null;

    public static bool B(JsonNode n, string key) => N(n, key) is JsonValue jv && jv.TryGetValue<bool>(out var b) && b;

    public static DateTime? D(JsonNode n, string key) => DateTime.TryParse(S(n, key), out var d) ? d : null;

    /// <summary>The first value under any of the keys, searched through the whole tree.</summary>
    public static int? Trova(JsonNode n, params string[] keys)
    {
        foreach (var key in keys)
            if (I(n, key) is int i) return i;
        var figli = n switch { JsonObject o => o.Select(p => p.Value), JsonArray a => a.AsEnumerable(), _ => Enumerable.Empty<JsonNode>() };
        foreach (var f in figli)
            if (f != null && Trova(f, keys) is int i) return i;
        return null;
    }

    /// <summary>
    /// The outcomes a slip names: each item of its Scommessas is one event (Avvenimento) with the
    /// outcomes (Eventos) picked under each of its bet types (TipoScommessas).
    /// </summary>
    public static List<EventoGiocato> Eventi(JsonNode carrello, Store store)
    {
        var lista = new List<EventoGiocato>();
        if (N(carrello, "Scommessas") is not JsonArray scommesse) return lista;
        foreach (var s in scommesse)
        {
            int programma = Trova(s, "cod_programma", "CodiceProgramma") ?? 0, numero = Trova(s, "num_avvenimento", "NumeroAvvenimento") ?? 0;
            var scelte = (N(s, "TipoScommessas") as JsonArray ?? N(s, "TipoScommessaIppicas") as JsonArray ?? new JsonArray())
                .SelectMany(t => (N(t, "Eventos") as JsonArray ?? new JsonArray()).Select(e => (t, e))).ToList();
            var eventi = scelte.Count > 0
                ? scelte.Select(x => new EventoGiocato(programma, numero, I(x.t, "cod_tipo_sco") ?? Trova(x.e, "cod_tipo_sco") ?? 0, I(x.e, "num_evento") ?? 0, 0))
                : new[] { new EventoGiocato(programma, numero, Trova(s, "cod_tipo_sco", "CodiceTipoScommessa") ?? 0, Trova(s, "num_evento", "NumeroEvento") ?? 0, 0) };
            lista.AddRange(eventi.Select(e => e with { Quota = store.Quota(e) }));
        }
        return lista;
    }
}
