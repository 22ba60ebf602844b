// Stand-in for the operator's back end: the answers to the app's data calls (POST /api/{action}
// with a JSON body), each computed from data.json and the request, in the JSON shapes the app reads.
using System.Globalization;
using System.Text;
using System.Text.Json.Nodes;

namespace Server;

public static class Api
{
    static readonly CultureInfo It = new("it-IT");

    // ---- shapes ----

    /// <summary>A sport; orarioInizio is when its next event starts (the countdown of a virtual sport's tile).</summary>
    static object SportJson(Store s, Sport sp, int counter, DateTime? orarioInizio = null) => new
    {
        cod_disciplina = sp.CodDisciplina, des_sport = sp.DesSport, sigla_sport = sp.SiglaSport, counter,
        Descrizione = sp.DesSport, FromVirtual = sp.Virtual, orario_inizio = orarioInizio
    };

    static object GruppoJson(GruppoManifestazione g, int counter) => new { group_id = g.GroupId, cod_disciplina = g.CodDisciplina, group_desc = g.GroupDesc, counter, Tipo = "Reale" };

    static object ManifJson(Store s, Manifestazione m, int counter) => new
    {
        cod_manif = m.CodManif, cod_disciplina = s.GruppoDi(m).CodDisciplina, group_id = m.GroupId, des_manif = m.DesManif, des_sport = s.SportDi(m).DesSport,
        group_desc = s.GruppoDi(m).GroupDesc, counter, Tipo = "Reale"
    };

    static object TipoJson(Store s, TipoScommessa t) => new
    {
        cod_tipo_sco = t.CodTipoSco, cod_gruppo = t.CodGruppo, des_tipo_sco = t.DesTipoSco, info_agg = "", aggr = t.Aggr, multipla = 1,
        cod_disciplina = s.Dati.GruppiTipiScommesse.First(g => g.CodGruppo == t.CodGruppo).CodDisciplina
    };

    static object GruppoTipoJson(Store s, GruppoTipoScommessa g, IEnumerable<TipoScommessa> tipi) => new
    {
        cod_gruppo = g.CodGruppo, cod_disciplina = g.CodDisciplina, des_gruppo_sco = g.DesGruppoSco,
        TipoScommessas = tipi.Where(t => t.CodGruppo == g.CodGruppo).Select(t => TipoJson(s, t)).ToList()
    };

    static object AvvenimentoJson(Store s, Avvenimento a)
    {
        var m = s.ManifDi(a); var g = s.GruppoDi(m); var sp = s.SportDi(m);
        var squadre = a.Squadre?.Select(x => Req.S(x, "squadra")).ToList() ?? a.DesAvvenimento.Split(" - ").ToList();
        return new
        {
            cod_programma = a.CodProgramma, num_avvenimento = a.NumAvvenimento, cod_disciplina = sp.CodDisciplina, group_id = g.GroupId, cod_manif = m.CodManif,
            des_avvenimento = a.DesAvvenimento, des_sport = sp.DesSport, group_desc = g.GroupDesc, des_manif = m.DesManif, sigla_sport = sp.SiglaSport,
            data_ora_avv = s.Data(a.Giorno, a.Ora), br_match_id = a.BrMatchId, Squadra1 = squadre.ElementAtOrDefault(0), Squadra2 = squadre.ElementAtOrDefault(1)
        };
    }

    static object EventoJson(Store s, Avvenimento a, TipoScommessa t, int numEvento, string descrizione)
    {
        var m = s.ManifDi(a); var g = s.GruppoDi(m); var sp = s.SportDi(m);
        var gts = s.Dati.GruppiTipiScommesse.First(x => x.CodGruppo == t.CodGruppo);
        // a scorer's outcome (a type without outcomes of its own) carries the player's name where its row shows a name
        return new
        {
            cod_disciplina = sp.CodDisciplina, group_id = g.GroupId, cod_manif = m.CodManif, cod_programma = a.CodProgramma, cod_gruppo = t.CodGruppo,
            cod_tipo_sco = t.CodTipoSco, num_avvenimento = a.NumAvvenimento, num_evento = numEvento, info_agg = "", data_ora_avv = s.Data(a.Giorno, a.Ora),
            des_evento = descrizione, anagrafica = t.Anagrafiche?.ElementAtOrDefault(numEvento - 1), aggr = t.Aggr, des_sport = sp.DesSport, sigla_sport = sp.SiglaSport, des_avvenimento = a.DesAvvenimento,
            des_gruppo_sco = t.Esiti.Length == 0 ? descrizione : gts.DesGruppoSco, group_desc = g.GroupDesc, des_tipo_sco = t.DesTipoSco, des_manif = m.DesManif, sigla_manif = m.SiglaManif,
            br_match_id = a.BrMatchId, cod_stato_sco = 1, cod_stato_evento = 1, minimo_avv = 1, massimo_avv = 30,
            // an outcome whose bet type is in a combinability group may go with others of its match (0), the others alone (1)
            multipla = s.Dati.GruppiLegabilita?.Any(x => Req.I(x, "cod_disciplina") == sp.CodDisciplina && Req.I(x, "cod_tipo_sco") == t.CodTipoSco) == true ? 0 : 1,
            quota = s.Quota(new EventoGiocato(a.CodProgramma, a.NumAvvenimento, t.CodTipoSco, numEvento, 0)), Live = a.Live, Virtual = sp.Virtual
        };
    }

    /// <summary>One list row (DataModel): an event with up to five outcomes of one bet type; a combo market's row opens the two-column picker.</summary>
    static object Riga(Store s, Avvenimento a, TipoScommessa t, IList<(int numero, string descrizione)> esiti = null, string template = null)
    {
        var m = s.ManifDi(a); var g = s.GruppoDi(m); var sp = s.SportDi(m);
        esiti ??= t.Esiti.Select((e, i) => (i + 1, e)).ToList();
        var eventi = Enumerable.Range(0, 5).Select(i => i < esiti.Count ? EventoJson(s, a, t, esiti[i].numero, esiti[i].descrizione) : null).ToArray();
        int n = Math.Clamp(esiti.Count, 1, 3);
        var data = s.Data(a.Giorno, a.Ora);
        return new
        {
            CodiceDisciplina = sp.CodDisciplina, Tipo = m.PrimoPiano ? "PrimoPiano" : "Reale", TemplateName = t.Aggr != null ? "TemplateItemComboSelezioneQuota" : template != null ? string.Format(template, $"{n}{n}") : (a.Live ? "TemplateItemLive" : "TemplateItemNessuna") + n + n,
            Header1 = esiti.ElementAtOrDefault(0).descrizione, Header2 = esiti.ElementAtOrDefault(1).descrizione, Header3 = esiti.ElementAtOrDefault(2).descrizione,
            DescrizioneSearch = a.DesAvvenimento, DescrizioneDisciplina = sp.DesSport, DescrizioneManifestazione = m.DesManif, DescrizioneGruppoManifestazione = g.GroupDesc,
            DataRaggruppamento = data.ToString("dddd d MMMM", It).ToUpper(), DataManifestazione = data, Live = a.Live, FlagListaVirtual = sp.Virtual,
            GruppoManifestazione = GruppoJson(g, 0), Manifestazione = ManifJson(s, m, 0), TipoScommessa = TipoJson(s, t), Avvenimento = AvvenimentoJson(s, a),
            Evento1 = eventi[0], Evento2 = eventi[1], Evento3 = eventi[2], Evento4 = eventi[3], Evento5 = eventi[4]
        };
    }

    /// <summary>A title row of an event list: the day (TemplateItemData) or the match (TemplateItemAvvenimento) above its odds.</summary>
    static object RigaTitolo(Store s, Avvenimento a, TipoScommessa t, string template)
    {
        var m = s.ManifDi(a); var g = s.GruppoDi(m); var sp = s.SportDi(m);
        var data = s.Data(a.Giorno, a.Ora);
        return new
        {
            CodiceDisciplina = sp.CodDisciplina, Tipo = m.PrimoPiano ? "PrimoPiano" : "Reale", TemplateName = template,
            DescrizioneSearch = a.DesAvvenimento, DescrizioneDisciplina = sp.DesSport, DescrizioneManifestazione = m.DesManif, DescrizioneGruppoManifestazione = g.GroupDesc,
            DataRaggruppamento = data.ToString("dddd d MMMM", It).ToUpper(), DataManifestazione = data, Live = a.Live,
            GruppoManifestazione = GruppoJson(g, 0), Manifestazione = ManifJson(s, m, 0), TipoScommessa = TipoJson(s, t),
            TipoScommessaLite = new { cod_tipo_sco = t.CodTipoSco, cod_disciplina = sp.CodDisciplina, des_tipo_sco = t.DesTipoSco }, Avvenimento = AvvenimentoJson(s, a)
        };
    }

    /// <summary>An event list as the app shows it: a day row when the day changes, then each match's title row and its odds row.</summary>
    static List<object> RigheGiorni(Store s, IEnumerable<Avvenimento> avvenimenti, JsonNode r)
    {
        var righe = new List<object>(); DateTime? giorno = null;
        foreach (var (a, t) in avvenimenti.Select(a => (a, t: Tipi(s, a, r).FirstOrDefault())).Where(x => x.t != null))
        {
            if (s.Data(a.Giorno, a.Ora).Date != giorno) righe.Add(RigaTitolo(s, a, t, "TemplateItemData"));
            giorno = s.Data(a.Giorno, a.Ora).Date;
            righe.Add(RigaTitolo(s, a, t, "TemplateItemAvvenimento"));
            righe.Add(Riga(s, a, t));
        }
        return righe;
    }

    // ---- filters ----

    /// <summary>The events a request names: by sport, competition group, competition, event and time window.</summary>
    static IEnumerable<Avvenimento> Avvenimenti(Store s, JsonNode r, bool? live = false)
    {
        // a group or competition code 0 is the app's placeholder for "all" (the live detail sends group "LIVE" with code 0,
        // a highlighted competition such as the favourites names its competitions in filtro_primo_piano)
        int? disc = Req.I(r, "cod_disciplina"), gruppo = Req.I(r, "group_id") is int gm && gm != 0 ? gm : null, manif = Req.I(r, "cod_manif") is int cm && cm != 0 ? cm : null;
        var primoPiano = Req.N(r, "filtro_primo_piano") is JsonNode fp && Req.S(fp, "Tipo") == "Manifestazioni"
            ? (Req.S(fp, "Valore") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList() : null;
        int? prog = Req.I(r, "cod_programma"), num = Req.I(r, "num_avvenimento");
        var filtro = Req.N(r, "filtro");
        DateTime? min = Req.D(filtro, "OrarioMin"), max = Req.D(filtro, "OrarioMax");
        return s.Dati.Avvenimenti.Where(a => (live == null || a.Live == live)
                && (disc == null || s.DisciplinaDi(a) == disc) && (gruppo == null || s.ManifDi(a).GroupId == gruppo) && (manif == null || a.CodManif == manif) && (primoPiano == null || primoPiano.Contains(a.CodManif))
                && (prog == null || a.CodProgramma == prog) && (num == null || a.NumAvvenimento == num)
                && (min == null || s.Data(a.Giorno, a.Ora) >= min) && (max == null || s.Data(a.Giorno, a.Ora) <= max))
            .OrderBy(a => s.Data(a.Giorno, a.Ora));
    }

    /// <summary>The bet types an event offers, narrowed to the requested type or group.</summary>
    static IEnumerable<TipoScommessa> Tipi(Store s, Avvenimento a, JsonNode r)
    {
        int? tipo = Req.I(r, "cod_tipo_sco"), gruppo = Req.I(r, "cod_gruppo") is int gt && gt != 0 ? gt : null;
        return s.Dati.TipiScommesse.Where(t => a.Quote != null && a.Quote.ContainsKey(t.CodTipoSco.ToString())
            && (tipo == null || t.CodTipoSco == tipo) && (gruppo == null || t.CodGruppo == gruppo || tipo != null));
    }

    /// <summary>
    /// Whether a live event passes the live filters chosen (filtri_live: in each group with options selected, one of them) and
    /// the nations chosen (filtri_nazioni). An option holds an exact value (Valore) or bounds (Valore1, Valore2) of what its group
    /// reads of the event (the stream switch its stream, the minute bands its minute, the goal groups its score) and, when it
    /// names match states (Status), the event's state among them.
    /// </summary>
    static bool FiltriLive(Store s, Avvenimento a, JsonNode r, bool nazioni = true)
    {
        bool Opzione(string titolo, JsonNode o)
        {
            int? valore = titolo switch
            {
                "FILTRO STREAM" => a.Streaming ? 1 : 0, "MINUTAGGIO" => a.Minuto,
                "SOMMA GOL" => a.Risultato?.Sum(), "DIFFERENZA GOL" => a.Risultato == null ? null : Math.Abs(a.Risultato[0] - a.Risultato[1]), _ => null
            };
            string stati = Req.S(o, "Status");
            bool limiti = Req.I(o, "Valore") != null || Req.I(o, "Valore1") != null || Req.I(o, "Valore2") != null;
            return (stati == null || stati.Split(',').Contains(a.Stato))
                && (limiti ? valore != null && (Req.I(o, "Valore") is not int v || valore == v) && (Req.I(o, "Valore1") is not int v1 || valore >= v1) && (Req.I(o, "Valore2") is not int v2 || valore <= v2) : stati != null);
        }
        var gruppi = Req.N(r, "filtri_live") as JsonArray ?? new JsonArray();
        var scelte = Req.N(r, "filtri_nazioni") as JsonArray;
        return gruppi.All(g => (Req.N(g, "Opzioni") as JsonArray ?? new JsonArray()).Where(o => Req.B(o, "Selected")).ToList() is var opzioni
                && (opzioni.Count == 0 || opzioni.Any(o => Opzione(Req.S(g, "Titolo"), o))))
            && (!nazioni || scelte == null || scelte.Count == 0 || scelte.Any(x => Req.I(x, "CodiceGruppoManifestazione") == s.ManifDi(a).GroupId));
    }

    static IEnumerable<T> Pagina<T>(IEnumerable<T> lista, JsonNode r) =>
        lista.Skip(Req.I(r, "skip") ?? 0).Take(Req.I(r, "take") ?? int.MaxValue);

    /// <summary>Rows of the first offered bet type of each event (or the requested one).</summary>
    static List<object> Righe(Store s, IEnumerable<Avvenimento> avvenimenti, JsonNode r, string template = null) =>
        avvenimenti.Select(a => (a, t: Tipi(s, a, r).FirstOrDefault())).Where(x => x.t != null).Select(x => Riga(s, x.a, x.t, null, template)).ToList();

    static List<object> RigheMarcatori(Store s, JsonNode r)
    {
        string marcatore = Req.S(r, "cod_marcatore"); int? squadra = Req.I(r, "cod_squadra");
        var tipo = s.Dati.TipiScommesse.First(t => t.Esiti.Length == 0);
        return Avvenimenti(s, r, null).SelectMany(a => (a.Marcatori ?? new()).Where(m => (marcatore == null || m.Codice == marcatore) && (squadra == null || m.CodSquadra == squadra))
            .Select(m => Riga(s, a, tipo, new List<(int, string)> { (int.Parse(m.Codice), m.Name) }, "TemplateItemEventoMarcatoreOne"))).ToList();
    }

    static object Risposta(bool performed, string errore = null, Conto c = null, object altro = null)
    {
        var o = new Dictionary<string, object> { ["performed"] = performed, ["esito"] = performed ? 0 : 1, ["error_message"] = errore };
        if (c != null)
        {
            o["saldo_carta"] = c.Saldo.ToString(); o["saldo_real"] = c.Saldo; o["saldo_wagering"] = c.Bonus.ToString(); o["flag_wagering"] = c.Bonus > 0 ? 1 : 0;
            o["quota_smart"] = c.QuotaSmart; o["accetta_riduzione_importo"] = c.AccettaRiduzioneImporto; o["flag_bw"] = c.FlagBW;
        }
        if (altro != null)
            foreach (var p in altro.GetType().GetProperties()) o[p.Name] = p.GetValue(altro);
        return o;
    }

    // ---- ippica ----

    static IEnumerable<(Ippodromo ip, Corsa c)> Corse(Store s, JsonNode r)
    {
        DateTime? data = Req.D(r, "data"); int? riunione = Req.I(r, "cod_riunione"), prog = Req.I(r, "cod_programma"), num = Req.I(r, "num_avvenimento");
        string cerca = Req.S(r, "search");
        return s.Dati.Ippodromi.Where(i => (data == null || Store.Oggi.AddDays(i.Giorno) == data.Value.Date) && (riunione == null || i.CodRiunione == riunione)
                && (prog == null || i.CodProgramma == prog))
            .SelectMany(i => i.Corse.Where(c => (num == null || c.NumAvvenimento == num)
                && (string.IsNullOrEmpty(cerca) || c.DesAvvenimento.Contains(cerca, StringComparison.OrdinalIgnoreCase) || c.Cavalli.Any(h => h.NomeCavallo.Contains(cerca, StringComparison.OrdinalIgnoreCase))))
            .Select(c => (i, c)));
    }

    static object CorsaJson(Store s, Ippodromo i, Corsa c) => new
    {
        cod_programma = i.CodProgramma, num_avvenimento = c.NumAvvenimento, cod_riunione = i.CodRiunione, sigla_riunione = i.SiglaRiunione,
        des_riunione = i.DesRiunione, des_avvenimento = c.DesAvvenimento, data_ora_avv = s.Data(i.Giorno, c.Ora), orario = c.Ora, prog_corsa = c.ProgCorsa,
        pista = c.Pista, distanza = c.Distanza, tipo_gara = i.TipoGara, data_riunione = Store.Oggi.AddDays(i.Giorno), quota_fissa = 1,
        num_gare = i.Corse.Count, n_cavalli_partenti = c.Cavalli.Count, tipo_ippica = c.TipoIppica, cod_stato_avv = s.Data(i.Giorno, c.Ora) > DateTime.Now ? 4 : 3
    };

    static object CavalloJson(Store s, Ippodromo i, Corsa c, Cavallo h, JsonObject tipo, int mappa = 0) => new
    {
        cod_programma = i.CodProgramma, num_avvenimento = c.NumAvvenimento, cod_riunione = i.CodRiunione, sigla_riunione = i.SiglaRiunione, prog_corsa = c.ProgCorsa,
        DescrizioneRiunione = i.DesRiunione, DescrizioneAvvenimento = c.DesAvvenimento,
        num_cavallo = h.NumCavallo, nome_cavallo = h.NomeCavallo, fantino_driver = h.FantinoDriver, eta = h.Eta.ToString(), sesso = h.Sesso, allenatore = h.Allenatore,
        proprietario = h.Proprietario, peso = h.Peso, distanza = c.Distanza, quota_vincente_qf = h.QuotaVincente, quota_piazzato_qf = h.QuotaPiazzato,
        cod_tipo_sco = Req.I(tipo, "cod_tipo_sco"), des_tipo_sco = Req.S(tipo, "des_tipo_sco"), num_evento = h.NumCavallo, des_evento = h.NomeCavallo,
        quota = Req.S(tipo, "esito") == "quota_piazzato" ? h.QuotaPiazzato : h.QuotaVincente, cod_stato_evento = 1, cod_stato_sco = 1, Mappa = mappa
    };

    // ---- tickets ----

    static string Euro(int centesimi) => (centesimi / 100m).ToString("0.00", It) + "€";

    static object MovimentoJson(Store s, Biglietto b)
    {
        // a system wins at most all its combinations' wins and pays at least its lowest one (Min)
        int vincita = b.Sistemi?.Sum(x => x.Massimo) ?? Store.Vincita(b.Importo, b.Eventi.Select(e => e.Quota), s.BonusMultipla(b.Eventi)), pagabile = b.Sistemi?.Min(x => x.Minimo) ?? vincita;
        return new
        {
            Data = b.Emissione, Causale = "SCOMMESSA", Tipo = TipoGioco(s, b) switch { "3" or "4" => "IPPICA", "42" => "VIRTUAL", _ => "SPORT" }, Importo = b.Importo, IdTicket = b.IdBiglietto, Stato = b.Stato.ToString(),
            FlagCashout = b.Stato == 1 && b.Eventi.Count >= 1 && b.Sistemi == null, Sistema = b.Sistemi != null, Molteplicita = b.Eventi.Count, VincitaPotenziale = vincita / 100m,
            ImportoEmesso = b.Importo / 100m, Accredito = b.Accredito / 100m, CodiceTipoGioco = TipoGioco(s, b),
            Descrizione = b.Sistemi != null ? "Sistema" : b.Eventi.Count == 1 ? "Singola" : "Multipla da " + b.Eventi.Count, ImportoGiocato = Euro(b.Importo),
            ImportoPagato = b.Stato == 11024 ? Euro(b.Accredito) : Euro(pagabile), Pagabile = b.Stato == 11024 ? b.Accredito : pagabile,
            DescrizionePagato = b.Stato == 11024 ? "Cashout" : b.Sistemi != null ? "Min" : "Pagabile", Emissione = b.Emissione, Aggiornamento = b.Aggiornamento,
            Quota = b.Sistemi != null ? null : (b.Eventi.Aggregate(1m, (q, e) => q * e.Quota / 100)).ToString("0.00", It), Dettaglio = DettaglioJson(s, b)
        };
    }

    /// <summary>Whether a ticket's date falls in the whole days of the movements filter's chosen period (its PERIODO option with Inizio and Fine); any date when none is chosen.</summary>
    static bool InPeriodo(JsonNode r, DateTime data)
    {
        var periodo = (Req.N(r, "filtri") as JsonArray)?.FirstOrDefault(f => Req.S(f, "Titolo") == "PERIODO");
        var opzione = (Req.N(periodo, "Opzioni") as JsonArray)?.FirstOrDefault(o => Req.B(o, "Selected") && Req.D(o, "Inizio") != null);
        return (Req.D(opzione, "Inizio") is not DateTime inizio || data.Date >= inizio.Date) && (Req.D(opzione, "Fine") is not DateTime fine || data.Date <= fine.Date);
    }

    /// <summary>A ticket's game, coded as the movements filter's DISCIPLINA options: racing (its events are races) 3 totalizator (its id "a0") or 4 fixed odds, 42 virtual, 2 sport.</summary>
    static string TipoGioco(Store s, Biglietto b) => s.Avv(b.Eventi[0].CodProgramma, b.Eventi[0].NumAvvenimento) is not Avvenimento a ? (b.IdBiglietto.StartsWith("a0") ? "3" : "4") : s.SportDi(s.ManifDi(a)).Virtual ? "42" : "2";

    /// <summary>The option chosen in a group of the movements filter (DISCIPLINA, STATO, ORDINAMENTO); null when none is.</summary>
    static JsonNode Scelta(JsonNode r, string titolo) =>
        (Req.N((Req.N(r, "filtri") as JsonArray)?.FirstOrDefault(f => Req.S(f, "Titolo") == titolo), "Opzioni") as JsonArray)?.FirstOrDefault(o => Req.B(o, "Selected"));

    /// <summary>Whether a ticket is of the filter's chosen game (DISCIPLINA, 0 all) and state (STATO: 0 all, 99 open, else the state's code).</summary>
    static bool InFiltri(Store s, JsonNode r, Biglietto b) => (Req.S(Scelta(r, "DISCIPLINA"), "Codice") is not string d || d == "0" || d == TipoGioco(s, b))
        && (Req.S(Scelta(r, "STATO"), "Codice") is not string t || t == "0" || (t == "99" ? b.Stato == 1 : t == b.Stato.ToString()));

    /// <summary>The tickets in the filter's chosen ORDINAMENTO; newest first (DataOra) when none is chosen.</summary>
    static IEnumerable<Biglietto> Ordina(Store s, JsonNode r, IEnumerable<Biglietto> biglietti) => Req.S(Scelta(r, "ORDINAMENTO"), "Codice") switch
    {
        "Molteplicita" => biglietti.OrderBy(b => b.Eventi.Count),
        "ImportoGiocatoAsc" => biglietti.OrderBy(b => b.Importo),
        "ImportoGiocatoDesc" => biglietti.OrderByDescending(b => b.Importo),
        "VincitaPotenziale" => biglietti.OrderBy(b => b.Sistemi?.Sum(x => x.Massimo) ?? Store.Vincita(b.Importo, b.Eventi.Select(e => e.Quota), s.BonusMultipla(b.Eventi))),
        "VincitaAsc" => biglietti.OrderBy(b => b.Accredito),
        "VincitaDesc" => biglietti.OrderByDescending(b => b.Accredito),
        _ => biglietti.OrderByDescending(b => b.Emissione)
    };

    /// <summary>The start of a race of the racing schedule; null when no race has these codes.</summary>
    static DateTime? DataCorsa(Store s, int programma, int numero) =>
        s.Dati.Ippodromi.Where(i => i.CodProgramma == programma).SelectMany(i => i.Corse.Where(c => c.NumAvvenimento == numero).Select(c => (DateTime?)s.Data(i.Giorno, c.Ora))).FirstOrDefault();

    static object DettaglioJson(Store s, Biglietto b) => new
    {
        NumeroRighe = b.Sistemi?.Count ?? b.Eventi.Count, TipoBiglietto = b.Sistemi != null ? "SISTEMA" : b.Eventi.Count == 1 ? "SINGOLA" : "MULTIPLA",
        // each system's stake is its combinations' stakes, so the detail's total is the ticket's
        Sistemi = b.Sistemi?.Select(x => new { x.Numero, Importo = x.Importo * x.Combinazioni, NumeroCombinazioni = x.Combinazioni }).ToList(),
        Eventi = b.Eventi.Select(e =>
        {
            var a = s.Avv(e.CodProgramma, e.NumAvvenimento); var t = a == null ? null : s.Tipo(e.CodTipoSco);
            // a horse-racing event: the race, the runner and the bet type of the racing schedule
            var k = a == null ? s.Dati.Ippodromi.Where(i => i.CodProgramma == e.CodProgramma).SelectMany(i => i.Corse).FirstOrDefault(c => c.NumAvvenimento == e.NumAvvenimento) : null;
            var ti = k == null ? null : s.Dati.TipiScommesseIppica.FirstOrDefault(x => Req.I(x, "cod_tipo_sco") == e.CodTipoSco);
            return new
            {
                CodiceProgramma = e.CodProgramma, NumeroAvvenimento = e.NumAvvenimento, CodiceTipoScommessa = e.CodTipoSco, NumeroEvento = e.NumEvento,
                Quota = (e.Quota / 100m).ToString("0.00", It), CodiceDisciplina = a == null ? 0 : s.DisciplinaDi(a), DescrizioneAvvenimento = a?.DesAvvenimento ?? k?.DesAvvenimento,
                DescrizioneManifestazione = a == null ? null : s.ManifDi(a).DesManif, DescrizioneTipoScommessa = t?.DesTipoSco ?? Req.S(ti, "des_tipo_sco"),
                DescrizioneEvento = t?.Esiti.ElementAtOrDefault(e.NumEvento - 1) ?? a?.Marcatori?.FirstOrDefault(m => m.Codice == e.NumEvento.ToString())?.Name
                    ?? k?.Cavalli.FirstOrDefault(x => x.NumCavallo == e.NumEvento)?.NomeCavallo,
                DataAvvenimento = a == null ? DataCorsa(s, e.CodProgramma, e.NumAvvenimento) ?? default : s.Data(a.Giorno, a.Ora), Stato = b.Stato == 1 ? "APERTO" : "CHIUSO", FlagCashout = b.Stato == 1
            };
        }).ToList()
    };

    public static object Emissione(Conto c, Biglietto b, Store s) => new
    {
        esito = 0, num_carta = c.Carta, cod_tipo_gioco = 1, impo_emesso = b.Importo, quota = (double)b.Eventi.Aggregate(1m, (q, e) => q * e.Quota / 100),
        molteplicita = b.Eventi.Count, id_biglietto = b.IdBiglietto, sistema = b.Sistemi == null ? 0 : 1,
        vincita_potenziale = b.Sistemi?.Sum(x => x.Massimo) ?? Store.Vincita(b.Importo, b.Eventi.Select(e => e.Quota), s.BonusMultipla(b.Eventi)), min_pag_sist = b.Sistemi?.Min(x => x.Minimo), max_pag_sist = b.Sistemi?.Sum(x => x.Massimo),
        accredito = b.Accredito, stato = b.Stato, data_emissione = b.Emissione, data_modifica = b.Aggiornamento ?? b.Emissione, notify_type = "issuance",
        ticket = new
        {
            ticket = new
            {
                prz_bigl = b.Importo, n_a = b.Eventi.Count, n_sistemi = b.Sistemi?.Count,
                // a system's events are its base (avvenimento_base)
                avvenimento_base = b.Sistemi == null ? null : new { num_avv_base = b.Eventi.Count, avvenimenti = AvvenimentiEmessi(s, b) },
                avvenimenti = AvvenimentiEmessi(s, b)
            }
        }
    };

    static List<object> AvvenimentiEmessi(Store s, Biglietto b) => b.Eventi.Select(e => (object)new { cod_programma = e.CodProgramma, num_avvenimento = e.NumAvvenimento, cod_tipo_sco = e.CodTipoSco, num_evento = e.NumEvento, quota = e.Quota,
                    des_avvenimento = s.Avv(e.CodProgramma, e.NumAvvenimento)?.DesAvvenimento, des_tipo_sco = s.Tipo(e.CodTipoSco)?.DesTipoSco,
                    data_ora_avv = s.Avv(e.CodProgramma, e.NumAvvenimento) is Avvenimento a ? s.Data(a.Giorno, a.Ora) : DataCorsa(s, e.CodProgramma, e.NumAvvenimento) }).ToList();

    static Biglietto Biglietto(Store s, string id, out Conto conto)
    {
        foreach (var c in s.Conti.Values)
        {
            var b = c.Biglietti.FirstOrDefault(x => x.IdBiglietto == id);
            if (b != null) { conto = c; return b; }
        }
        conto = null;
        return null;
    }

    /// <summary>Pays a cashout at the amount offered now; another amount is refused.</summary>
    static object Cashout(Store s, JsonNode r, Notifiche notifiche)
    {
        var c = s.Utente(Req.N(r, "utente"));
        if (c == null) return Risposta(false, "Sessione non valida");
        var b = c.Biglietti.FirstOrDefault(x => x.IdBiglietto == Req.S(r, "idticket"));
        if (b == null || b.Stato != 1) return Risposta(false, "Biglietto non disponibile per il cashout", c);
        int valore = s.ValoreCashout(b);
        if (valore <= 0 || Req.I(r, "importo_cashout") != valore) return Risposta(false, "L'importo del cashout e' cambiato", c, new { ImportoCashout = valore });
        lock (c)
        {
            b.Stato = 11024; b.Accredito = valore; b.Aggiornamento = DateTime.Now; c.Saldo += valore;
            c.Movimenti.Add(new Movimento { Data = DateTime.Now, Causale = "CASHOUT", Importo = valore, IdBiglietto = b.IdBiglietto });
        }
        notifiche.Stato(c, b);
        return Risposta(true, null, c, new { ImportoCashout = valore, ShowCustomMessage = false });
    }

    /// <summary>Takes the stake from the balance and issues an open ticket on the slip's outcomes at today's odds.</summary>
    static object Scommessa(Store s, JsonNode r, Notifiche notifiche)
    {
        var c = s.Utente(Req.N(r, "utente"));
        if (c == null) return Risposta(false, "Sessione non valida");
        var carrello = Req.N(r, "carrello");
        var eventi = Req.Eventi(carrello, s);
        int importo = (int)Math.Round((decimal.TryParse(Req.S(carrello, "Importo"), NumberStyles.Number, CultureInfo.InvariantCulture, out var i) ? i : 0) * 100);
        if (eventi.Count == 0 || eventi.Any(e => e.Quota <= 0)) return Risposta(false, "Quote non disponibili", c);
        // a sport or virtual system (Sistemi: each k chosen with its stake per combination, in euros) stakes every combination
        // of each k; a racing slip's systems are its runners' combinations, whose total the slip sends as Importo
        var fisse = (Req.N(carrello, "Scommessas") as JsonArray ?? new JsonArray()).Where(x => Req.B(x, "Fissa"))
            .Select(x => (Req.Trova(x, "cod_programma", "CodiceProgramma") ?? 0, Req.Trova(x, "num_avvenimento", "NumeroAvvenimento") ?? 0)).ToList();
        var sistemi = (Req.S(carrello, "Tipo") is "Reale" or "Virtuale" ? Req.N(carrello, "Sistemi") as JsonArray : null)?.Select(x =>
        {
            int numero = Req.I(x, "Numero") ?? 0, puntata = (int)Math.Round((decimal.TryParse(Req.S(x, "Importo"), NumberStyles.Number, CultureInfo.InvariantCulture, out var p) ? p : 0) * 100);
            var combinazioni = Store.Combinazioni(eventi, numero, fisse);
            var vincite = combinazioni.Select(k => Store.Vincita(puntata, k.Select(e => e.Quota))).ToList();
            // the highest win: each event won by its highest outcome, so only those outcomes' combinations pay (two outcomes of one event never win together)
            var migliori = eventi.GroupBy(e => (e.CodProgramma, e.NumAvvenimento)).Select(g => g.MaxBy(e => e.Quota)).ToList();
            return new SistemaGiocato(numero, puntata, vincite.Count, vincite.DefaultIfEmpty().Min(), combinazioni.Where(k => k.All(migliori.Contains)).Sum(k => Store.Vincita(puntata, k.Select(e => e.Quota))));
        }).Where(x => x.Importo > 0 && x.Combinazioni > 0).ToList();
        if (sistemi?.Count > 0) importo = sistemi.Sum(x => x.Importo * x.Combinazioni);
        if (importo <= 0 || importo > c.Saldo) return Risposta(false, "Saldo insufficiente", c);
        // a racing ticket's id holds its mode, the slip it was played in, as the App reads it: "a0" totalizator, "a1" fixed odds
        var b = new Biglietto { IdBiglietto = s.Nuovo(s.Avv(eventi[0].CodProgramma, eventi[0].NumAvvenimento) != null ? "d" : Req.S(carrello, "Tipo") == "IppicaTOT" ? "a0" : "a1"), Importo = importo, Emissione = DateTime.Now, Eventi = eventi, Sistemi = sistemi?.Count > 0 ? sistemi : null };
        lock (c)
        {
            c.Saldo -= importo; c.Biglietti.Add(b);
            c.Movimenti.Add(new Movimento { Data = b.Emissione, Causale = "SCOMMESSA", Importo = -importo, IdBiglietto = b.IdBiglietto });
        }
        notifiche.Emissione(c, b);
        return Risposta(true, null, c, new { idticket = b.IdBiglietto });
    }

    // ---- bookings ----

    static object Prenota(Store s, JsonNode r)
    {
        var carrello = Req.N(r, "carrello");
        var eventi = Req.Eventi(carrello, s);
        if (eventi.Count == 0) return Risposta(false, "Nessuna scommessa da prenotare");
        var codice = Req.S(r, "cod_sessione");
        if (codice == null || !s.Sessioni.TryGetValue(codice, out var sessione) || sessione.DataScadenza < DateTime.Now)
        {
            var id = s.Nuovo("S");
            sessione = new Sessione { CodiceSessione = id, Nickname = "PR" + id[^6..], DataScadenza = DateTime.Now.AddDays(2) };
            s.Sessioni[id] = sessione;
        }
        lock (sessione)
        {
            if (sessione.Prenotazioni.Count >= Store.MaxPrenotazioni) return Risposta(false, "Raggiunto il numero massimo di prenotazioni");
            int importo = (int)Math.Round((decimal.TryParse(Req.S(carrello, "Importo"), NumberStyles.Number, CultureInfo.InvariantCulture, out var i) ? i : 0) * 100);
            sessione.Prenotazioni.Add(new Prenotazione { IdPrenotazione = s.Nuovo("P"), Importo = importo, TipoGioco = Req.N(carrello, "Sistemi") is JsonArray { Count: > 0 } ? 2 : 1, Eventi = eventi });
        }
        return Risposta(true, null, null, new
        {
            InizializzazionePrenotazione = new { esito = 0, nickname = sessione.Nickname, codicesessione = sessione.CodiceSessione, scadenza = sessione.DataScadenza }
        });
    }

    static object PrenotazioneJson(Store s, Prenotazione p) => new
    {
        id_prenotazione = p.IdPrenotazione, tipogioco = p.TipoGioco, importo = p.Importo, n_elementi = p.Eventi.Count,
        avvenimenti = p.Eventi.Select(e =>
        {
            var a = s.Avv(e.CodProgramma, e.NumAvvenimento); var t = s.Tipo(e.CodTipoSco);
            return new
            {
                palinsesto = e.CodProgramma, avvenimento = e.NumAvvenimento, cod_sport = a == null ? 0 : s.DisciplinaDi(a), cod_manif = a?.CodManif,
                des_avvenimento = a?.DesAvvenimento, des_manif = a == null ? null : s.ManifDi(a).DesManif, data_ora_avv = a == null ? null : s.Data(a.Giorno, a.Ora).ToString("dd/MM/yyyy HH:mm", It),
                scommessa = e.CodTipoSco, des_scommessa = t?.DesTipoSco, esito = e.NumEvento, des_esito = t?.Esiti.ElementAtOrDefault(e.NumEvento - 1), quota = e.Quota
            };
        }).ToList()
    };

    // ---- systems ----

    static IEnumerable<int[]> Combinazioni(int[] quote, int k) =>
        k == 0 ? new[] { Array.Empty<int>() } : Enumerable.Range(0, quote.Length - k + 1).SelectMany(i => Combinazioni(quote[(i + 1)..], k - 1).Select(c => c.Prepend(quote[i]).ToArray()));

    static object Importi(Store s, JsonNode r)
    {
        var carrello = Req.N(r, "carrello");
        var quote = Req.Eventi(carrello, s).Select(e => e.Quota).Where(q => q > 0).ToArray();
        if (quote.Length == 0) return Risposta(false, "Quote non disponibili");
        int importo = (int)Math.Round((decimal.TryParse(Req.S(carrello, "Importo"), NumberStyles.Number, CultureInfo.InvariantCulture, out var i) ? i : 0) * 100);
        var sistemi = (Req.N(carrello, "Sistemi") as JsonArray)?.Select(x => Req.Trova(x, "Numero", "Codice", "sistema") ?? 0).Where(k => k >= 1 && k <= quote.Length).Distinct().ToList() ?? new();
        if (sistemi.Count == 0)
        {
            var v = Store.Vincita(importo, quote).ToString();
            return Risposta(true, null, null, new { TicketQMin = v, TicketQMax = v, NumeroSistemi = "0", Sistema = new List<object>() });
        }
        var righe = sistemi.Select(k =>
        {
            var vincite = Combinazioni(quote, k).Select(c => Store.Vincita(importo, c)).ToList();
            return new { Id = k.ToString(), CodiceSistema = k.ToString(), SistemaQMin = vincite.Min().ToString(), SistemaQMax = vincite.Sum().ToString(), NumeroMultiple = vincite.Count.ToString() };
        }).ToList();
        return Risposta(true, null, null, new
        {
            TicketQMin = righe.Min(x => int.Parse(x.SistemaQMin)).ToString(), TicketQMax = righe.Sum(x => int.Parse(x.SistemaQMax)).ToString(),
            NumeroSistemi = righe.Count.ToString(), Sistema = righe
        });
    }

    static object Simulatore(Store s, JsonNode r)
    {
        var avvenimenti = (Req.N(r, "Avvenimenti") as JsonArray)?.ToList() ?? new();
        if (avvenimenti.Count == 0) return new { Response = (object)null };
        var html = new StringBuilder("<html><body><h1>Simulatore sistema</h1><table><tr><th>Palinsesto</th><th>Avvenimento</th><th>Descrizione</th><th>Referto</th></tr>");
        foreach (var a in avvenimenti)
            html.Append($"<tr><td>{Req.S(a, "cod_programma")}</td><td>{Req.S(a, "num_avvenimento")}</td><td>{System.Net.WebUtility.HtmlEncode(Req.S(a, "des_avvenimento"))}</td><td>{System.Net.WebUtility.HtmlEncode(Req.S(a, "Referto"))}</td></tr>");
        html.Append($"</table><p>Righe: {avvenimenti.Count}, combinazioni vincenti possibili: {(1 << avvenimenti.Count) - 1}</p></body></html>");
        var file = s.Nuovo("sim") + ".html";
        s.Simulazioni[file] = html.ToString();
        return new { Response = new { HTML = html.ToString(), FileName = file } };
    }

    // ---- home ----

    /// <summary>A home section of data.json, filled with what its section shows.</summary>
    static JsonObject Sezione(Store s, JsonNode r, JsonObject x)
    {
        var json = new System.Text.Json.JsonSerializerOptions { PropertyNamingPolicy = null };
        JsonNode Nodo(object o) => System.Text.Json.JsonSerializer.SerializeToNode(o, json);
        switch (Req.S(x, "section"))
        {
            case "shortcuts": x["shortcuts"] = Nodo(Azioni["GetHomeShortcuts"](r, s, null, null)); break;
            case "in_evidenza": x["avvenimentiDataModels"] = Nodo(Azioni["GetHomeInEvidenza"](r, s, null, null)); break;
            case "top_manifestazioni": x["manifestazioni"] = Nodo(TopManifestazioni(s, r, true)); break;
            case "piu_giocati": x["sports"] = Nodo(s.Dati.Sports.Where(p => p.Top).Select(p => new { cod_disciplina = p.CodDisciplina, des_sport = p.DesSport }).ToList()); break;
        }
        return x;
    }

    static List<object> TopManifestazioni(Store s, JsonNode r, bool home) => s.Dati.Manifestazioni
        .Where(m => m.PrimoPiano && (Req.I(r, "cod_disciplina") is not int d || s.SportDi(m).CodDisciplina == d))
        .Select(m => home
            ? (object)new { cod_disciplina = s.SportDi(m).CodDisciplina, des_sport = s.SportDi(m).DesSport, cod_manif = m.CodManif, des_manif = m.DesManif, group_id = m.GroupId, des_group = s.GruppoDi(m).GroupDesc, tab = 0 }
            : new { sigla_sport = s.SportDi(m).SiglaSport, des_sport = s.SportDi(m).DesSport, group_id = m.GroupId, group_desc = s.GruppoDi(m).GroupDesc, cod_disciplina = s.SportDi(m).CodDisciplina, cod_manif = m.CodManif, des_manif = m.DesManif })
        .ToList();

    // ---- the actions ----

    public static readonly Dictionary<string, Func<JsonNode, Store, HttpContext, Notifiche, object>> Azioni = new()
    {
        ["GetHomePageData"] = (r, s, h, n) => s.Dati.Home.Select(x => Sezione(s, r, x.DeepClone().AsObject())).ToList(),
        ["GetHomeTopManifestazioni"] = (r, s, h, n) => TopManifestazioni(s, r, true),
        ["GetTopManifestazioni"] = (r, s, h, n) => TopManifestazioni(s, r, false),
        ["GetInfoApplicazione"] = (r, s, h, n) =>
        {
            // A page address given from the root (UrlAdrenalinik) is answered on this server's own address.
            var info = s.Dati.InfoApplicazione.DeepClone().AsObject();
            if (info["UrlAdrenalinik"]?.GetValue<string>() is string url && url.StartsWith("/"))
                info["UrlAdrenalinik"] = $"{h.Request.Scheme}://{h.Request.Host}{url}";
            return info;
        },
        ["GetCasinoPage"] = (r, s, h, n) => s.Dati.Casino?[Req.S(r, "page") ?? ""] ?? new JsonArray(),
        ["GetHamburgerMenu"] = (r, s, h, n) => s.Dati.Menu,
        ["GetHomeShortcuts"] = (r, s, h, n) => s.Dati.Manifestazioni.Where(m => m.PrimoPiano).Select(m => new
        {
            cod_disciplina = s.SportDi(m).CodDisciplina, des_sport = s.SportDi(m).DesSport, cod_manif = m.CodManif, des_manif = m.DesManif,
            group_id = m.GroupId, desc_group = s.GruppoDi(m).GroupDesc, tipo = "Reale",
            // a "Reale" shortcut opens the competition its filter names
            filtroReale = new { Tipo = "Manifestazione", Manif = m.CodManif.ToString(), Gruppo = m.GroupId.ToString() }
        }).ToList(),
        ["GetHomeInEvidenza"] = (r, s, h, n) => Righe(s, Avvenimenti(s, r).Where(a => s.ManifDi(a).PrimoPiano).Take(5), r, "TemplateItemNessuna{0}InEvidenzaHomePage"),
        ["GetAvvenimentiTop"] = (r, s, h, n) => Righe(s, Avvenimenti(s, r).Take(10), r, "TemplateItemNessuna{0}TopHomePage"),
        ["GetSportsTop"] = (r, s, h, n) => s.Dati.Sports.Where(x => x.Top).Select(x => SportJson(s, x, s.Dati.Avvenimenti.Count(a => s.DisciplinaDi(a) == x.CodDisciplina))).ToList(),
        ["GetSports"] = (r, s, h, n) => s.Dati.Sports.Where(x => !x.Virtual).Select(x => (x, c: Avvenimenti(s, r).Count(a => s.DisciplinaDi(a) == x.CodDisciplina)))
            .Where(x => x.c > 0).Select(x => SportJson(s, x.x, x.c)).ToList(),
        ["GetSportsLive"] = (r, s, h, n) => s.Dati.Sports.Select(x => (x, c: Avvenimenti(s, r, true).Count(a => s.DisciplinaDi(a) == x.CodDisciplina)))
            .Where(x => x.c > 0).Select(x => SportJson(s, x.x, x.c)).ToList(),
        ["GetSportsVirtual"] = (r, s, h, n) => s.Dati.Sports.Where(x => x.Virtual).Select(x => SportJson(s, x, s.Dati.Avvenimenti.Count(a => s.DisciplinaDi(a) == x.CodDisciplina),
            s.Dati.Avvenimenti.Where(a => s.DisciplinaDi(a) == x.CodDisciplina).Select(a => s.Data(a.Giorno, a.Ora)).Where(d => d > DateTime.Now).Order().Cast<DateTime?>().FirstOrDefault())).ToList(),
        ["GetSubMenusRunner"] = (r, s, h, n) => s.Dati.Runner.Select(x => new { id = x.Id, titolo = x.Titolo, Counter = s.Dati.Avvenimenti.Count(a => a.CodManif == x.CodManif) }).ToList(),
        ["GetBonusMultiplaStandard"] = (r, s, h, n) => s.Dati.BonusMultipla,
        ["GetBonusSistemaStandard"] = (r, s, h, n) => s.Dati.BonusSistema,
        ["GetBonusMultiplaVirtuals"] = (r, s, h, n) => s.Dati.BonusMultiplaVirtual,
        ["GetInfoScommesse"] = (r, s, h, n) => s.Dati.InfoScommesse,
        ["GetInfoScommesseIppica"] = (r, s, h, n) => s.Dati.InfoScommesseIppica,
        ["GetGruppiLegabilita"] = (r, s, h, n) => s.Dati.GruppiLegabilita ?? new List<JsonObject>(),
        ["GetInfoAggLegabilita"] = (r, s, h, n) => s.Dati.InfoAggLegabilita ?? new List<JsonObject>(),

        ["GetGruppiManifestazioni"] = (r, s, h, n) => s.Dati.GruppiManifestazioni.Where(g => Req.I(r, "cod_disciplina") is not int d || g.CodDisciplina == d)
            .Select(g => (g, c: Avvenimenti(s, r).Count(a => s.ManifDi(a).GroupId == g.GroupId))).Where(x => x.c > 0).Select(x => GruppoJson(x.g, x.c)).ToList(),
        ["GetManifestazioni"] = (r, s, h, n) => s.Dati.Manifestazioni
            .Where(m => (Req.I(r, "cod_disciplina") is not int d || s.GruppoDi(m).CodDisciplina == d) && (Req.I(r, "group_id") is not int g || m.GroupId == g) && (!Req.B(r, "primo_piano") || m.PrimoPiano))
            .Select(m => (m, c: Avvenimenti(s, r).Count(a => a.CodManif == m.CodManif))).Where(x => x.c > 0).Select(x => ManifJson(s, x.m, x.c)).ToList(),
        ["GetTabGruppiTipiScommesse"] = (r, s, h, n) =>
        {
            // one tab a kind, as the app reads a tab's Codice: 1 the events' bet types, 3 the scorers (where the events have them)
            var avvenimenti = Avvenimenti(s, r, null).ToList();
            var tipi = avvenimenti.SelectMany(a => Tipi(s, a, r)).Distinct().ToList();
            var marcatori = s.Dati.TipiScommesse.Where(t => t.Esiti.Length == 0 && avvenimenti.Any(a => a.Marcatori?.Count > 0
                && s.Dati.GruppiTipiScommesse.Any(g => g.CodGruppo == t.CodGruppo && g.CodDisciplina == s.DisciplinaDi(a)))).ToList();
            return new[] { (codice: 1, descrizione: "PARTITE", tipi), (codice: 3, descrizione: "MARCATORI", tipi: marcatori) }.Where(x => x.tipi.Count > 0).Select(x => new
            {
                Codice = x.codice, CodiceDisciplina = avvenimenti.Select(a => s.DisciplinaDi(a)).FirstOrDefault(), CodiceManifestazione = Req.I(r, "cod_manif") ?? 0, Descrizione = x.descrizione,
                GruppoTipoScommessas = s.Dati.GruppiTipiScommesse.Where(g => x.tipi.Any(t => t.CodGruppo == g.CodGruppo)).Select(g => GruppoTipoJson(s, g, x.tipi)).ToList()
            }).ToList();
        },
        ["GetGruppiTipiScommesse"] = (r, s, h, n) =>
        {
            var tipi = Avvenimenti(s, r, null).SelectMany(a => Tipi(s, a, r)).Distinct().ToList();
            return s.Dati.GruppiTipiScommesse.Where(g => tipi.Any(t => t.CodGruppo == g.CodGruppo)).Select(g => GruppoTipoJson(s, g, tipi)).ToList();
        },
        ["GetTipiScommesse"] = (r, s, h, n) => (Req.B(r, "virtual")
                ? Avvenimenti(s, r).Where(a => s.SportDi(s.ManifDi(a)).Virtual && (Req.S(r, "sigla_sport") is not string g || s.SportDi(s.ManifDi(a)).SiglaSport == g))
                : Avvenimenti(s, r, null)).SelectMany(a => Tipi(s, a, r)).Distinct().Select(t => TipoJson(s, t)).ToList(),
        ["GetFiltriTipiScommesse"] = (r, s, h, n) => s.Dati.TipiScommesse.Where(t => (Req.I(r, "cod_gruppo") is not int g || t.CodGruppo == g)
            && (Req.I(r, "cod_disciplina") is not int d || s.Dati.GruppiTipiScommesse.Any(x => x.CodGruppo == t.CodGruppo && x.CodDisciplina == d))).Select(t => TipoJson(s, t)).ToList(),
        ["GetAvvenimenti"] = (r, s, h, n) => Req.B(r, "marcatori") ? Righe(s, Avvenimenti(s, r).Where(a => a.Marcatori?.Count > 0), r) : RigheGiorni(s, Avvenimenti(s, r), r),
        ["GetEventi"] = (r, s, h, n) => Avvenimenti(s, r, null).SelectMany(a => Req.S(r, "cod_marcatore") is string m
                ? (a.Marcatori ?? new()).Where(x => x.Codice == m).Select(x => EventoJson(s, a, s.Dati.TipiScommesse.First(t => t.Esiti.Length == 0), int.Parse(x.Codice), x.Name))
                : Tipi(s, a, r).SelectMany(t => t.Esiti.Select((e, i) => EventoJson(s, a, t, i + 1, e)))).ToList(),
        ["GetEventiMarcatori"] = (r, s, h, n) => RigheMarcatori(s, r),
        ["GetMarcatori"] = (r, s, h, n) => Avvenimenti(s, r, null).Where(a => a.Marcatori?.Count > 0).SelectMany(a => (a.Squadre ?? new()).Select(q => new
        {
            Name = Req.S(q, "squadra"), Squadra = Req.S(q, "squadra"), SquadraExtraInfo = new { cod_squadra = Req.I(q, "cod_squadra") }, Avvenimento = AvvenimentoJson(s, a)
        })).ToList(),
        ["GetTipiScommesseAvvenimento"] = (r, s, h, n) => Pagina(Avvenimenti(s, r, null).SelectMany(a => Tipi(s, a, r).Where(t => t.Esiti.Length > 0).Select(t => (a, t))), r)
            .SelectMany(x => new[] { RigaTitolo(s, x.a, x.t, "TemplateItemDetailTipoScommessa"), Riga(s, x.a, x.t) }).ToList(),
        ["GetEventiPlurime"] = (r, s, h, n) =>
        {
            var scelte = (Req.N(r, "combinazioni") as JsonArray)?.Select(x => x?.GetValue<string>()).ToList();
            return Avvenimenti(s, r, null).SelectMany(a => Tipi(s, a, r).Select(t => Riga(s, a, t, t.Esiti.Select((e, i) => (i + 1, e))
                .Where(x => scelte == null || scelte.Count == 0 || scelte.Contains(x.e)).ToList()))).ToList();
        },
        ["GetRisultatiRicerca"] = (r, s, h, n) =>
        {
            var cerca = Req.S(r, "search") ?? "";
            var trovati = s.Dati.Avvenimenti.Where(a => cerca.Length >= 1 && (a.DesAvvenimento.Contains(cerca, StringComparison.OrdinalIgnoreCase) || s.ManifDi(a).DesManif.Contains(cerca, StringComparison.OrdinalIgnoreCase))).ToList();
            return new
            {
                Sports = s.Dati.Sports.Where(x => trovati.Any(a => s.DisciplinaDi(a) == x.CodDisciplina)).Select(x => SportJson(s, x, trovati.Count(a => s.DisciplinaDi(a) == x.CodDisciplina))).ToList(),
                DataModels = Righe(s, trovati, r, "TemplateItemSearch")
            };
        },

        ["GetGruppiSwitchLive"] = (r, s, h, n) => s.Dati.GruppiSwitchLive.Where(g => (Req.I(r, "cod_disciplina") is not int d || g.CodDisciplina == d) && s.Dati.Avvenimenti.Any(a => a.Live && a.SwitchId == g.SwitchId))
            .Select(g => new { switch_id = g.SwitchId, cod_disciplina = g.CodDisciplina, switch_des = g.SwitchDes }).ToList(),
        ["GetAvvenimentiLive"] = (r, s, h, n) => Righe(s, Pagina(Avvenimenti(s, r, true).Where(a => (Req.I(r, "switch_id") is not int w || a.SwitchId == w) && FiltriLive(s, a, r)), r), r),
        ["GetFiltriNazioniLive"] = (r, s, h, n) => Avvenimenti(s, r, true).Where(a => (Req.I(r, "switch_id") is not int w || a.SwitchId == w) && FiltriLive(s, a, r, false)).Select(a => s.GruppoDi(s.ManifDi(a))).Distinct()
            .Select((g, i) => new { CodiceDisciplina = g.CodDisciplina, CodiceGruppoManifestazione = g.GroupId, DescrizioneGruppoManifestazione = g.GroupDesc, Priorita = i + 1 }).ToList(),
        // each virtual event: its time and name row, then the header and the odds row of its bet type (TemplateItemVirtualHeaderL3 and L3 for three outcomes)
        ["GetAvvenimentiVirtual"] = (r, s, h, n) => Pagina(Avvenimenti(s, r).Where(a => s.SportDi(s.ManifDi(a)).Virtual), r).Select(a => (a, t: Tipi(s, a, r).FirstOrDefault())).Where(x => x.t != null)
            .SelectMany(x => new[] { "TemplateItemVirtualAvvenimento", $"TemplateItemVirtualHeaderL{x.t.Esiti.Length}", $"TemplateItemVirtualL{x.t.Esiti.Length}" }.Select(nome => Riga(s, x.a, x.t, null, nome))).ToList(),
        ["GetAvvenimentiRunner"] = (r, s, h, n) => Righe(s, s.Dati.Avvenimenti.Where(a => s.Dati.Runner.Any(x => x.Id == Req.I(r, "id") && x.CodManif == a.CodManif)), r, "TemplateItemRunnerAvvenimento"),

        ["GetIppodromi"] = (r, s, h, n) => s.Dati.Ippodromi.Where(i => Req.D(r, "data") is not DateTime d || Store.Oggi.AddDays(i.Giorno) == d.Date).Select(i => new
        {
            cod_riunione = i.CodRiunione, des_riunione = i.DesRiunione, cod_programma = i.CodProgramma, data_riunione = Store.Oggi.AddDays(i.Giorno),
            num_corse = i.Corse.Count, corse_pagate = i.Corse.Count(c => s.Data(i.Giorno, c.Ora) < DateTime.Now), tipo_gara = i.TipoGara, is_antepost = 0
        }).ToList(),
        ["GetCorse"] = (r, s, h, n) => Pagina(Corse(s, r).OrderBy(x => s.Data(x.ip.Giorno, x.c.Ora)).Select(x => new
        {
            TemplateName = "TemplateItemCorsa", DescrizioneIppodromo = x.ip.DesRiunione, DistanzaTempo = x.c.Distanza + " m", DescrizioneAggiuntiva = x.c.DesAvvenimento,
            IsVisibleIppodromo = x.c.ProgCorsa == 1, IsVisibleSeparator = true, Corsa = CorsaJson(s, x.ip, x.c)
        }), r).ToList(),
        ["GetCorsa"] = (r, s, h, n) => Corse(s, r).Select(x => CorsaJson(s, x.ip, x.c)).FirstOrDefault(),
        ["GetEventiIppica"] = (r, s, h, n) =>
        {
            var tipo = s.Dati.TipiScommesseIppica.FirstOrDefault(t => Req.I(t, "cod_tipo_sco") == (Req.I(r, "cod_tipo_sco") ?? 1)) ?? s.Dati.TipiScommesseIppica[0];
            // the race detail draws a runner row by the mode asked (tipo_ippica: 0 fixed odds, 1 totalizator,
            // 2 combinations): win and place odds in Evento1/Evento2, or the runner in each column of a combination (its map: 1, 2);
            // a totalizator pick is one combination of its own (map 1), which the slip counts by map
            int modo = Req.I(r, "tipo_ippica") ?? 0;
            var vincente = s.Dati.TipiScommesseIppica[0]; var piazzato = s.Dati.TipiScommesseIppica.ElementAtOrDefault(1) ?? vincente;
            return Corse(s, r).SelectMany(x => x.c.Cavalli.Select(c => new
            {
                TemplateName = modo switch { 1 => "TemplateItemTOTVP", 2 => "TemplateItemSC_AO", _ => "TemplateItemQFVP" },
                NomeCavallo = c.NomeCavallo, NumeroCavallo = c.NumCavallo, NomeCavalloExtended = c.NomeCavallo, FantinoDriver = c.FantinoDriver, Sesso = c.Sesso,
                PesoDistanza = x.ip.TipoGara == "T" ? x.c.Distanza : c.Peso, Eta = c.Eta.ToString(), Corsa = CorsaJson(s, x.ip, x.c),
                Evento1 = CavalloJson(s, x.ip, x.c, c, modo == 2 ? tipo : vincente, modo >= 1 ? 1 : 0), Evento2 = CavalloJson(s, x.ip, x.c, c, modo == 2 ? tipo : piazzato, modo == 2 ? 2 : modo >= 1 ? 1 : 0)
            })).ToList();
        },
        // the combination bet types (tipo_ippica 2) only in combination mode, the others in the other modes
        ["GetTipiScommesseIppica"] = (r, s, h, n) => s.Dati.TipiScommesseIppica.Where(t => (Req.I(t, "tipo_ippica") == 2) == (Req.I(r, "tipo_ippica") == 2)).ToList(),
        ["GetInfoCavallo"] = (r, s, h, n) => Corse(s, r).SelectMany(x => x.c.Cavalli.Where(c => c.NumCavallo == Req.I(r, "num_cavallo")).Select(c => new
        {
            cod_programma = x.ip.CodProgramma, num_avvenimento = x.c.NumAvvenimento, prog_corsa = x.c.ProgCorsa, tipo_gara = x.ip.TipoGara, sigla_riunione = x.ip.SiglaRiunione,
            cod_riunione = x.ip.CodRiunione, num_cavallo = c.NumCavallo, nome_cavallo = c.NomeCavallo, eta = c.Eta, sesso = c.Sesso, proprietario = c.Proprietario,
            allenatore = c.Allenatore, peso = c.Peso
        })).FirstOrDefault(),
        ["GetNews"] = (r, s, h, n) => s.Dati.News.Where(x => (Req.I(r, "cod_riunione") is not int c || x.CodRiunione == c)
                && (Req.I(r, "num_avvenimento") is not int a || s.Dati.Ippodromi.Any(i => i.CodRiunione == x.CodRiunione && i.Corse.Any(k => k.NumAvvenimento == a && k.ProgCorsa == x.ProgCorsa))))
            .Select(x => new { id_elem = x.IdElem, titolo = x.Titolo, testo = x.Testo, cod_riunione = x.CodRiunione, prog_corsa = x.ProgCorsa,
                des_riunione = s.Dati.Ippodromi.FirstOrDefault(i => i.CodRiunione == x.CodRiunione)?.DesRiunione, start_date = s.Data(x.Giorno, x.Ora) }).ToList(),
        ["GetDiarios"] = (r, s, h, n) => s.Dati.Avvenimenti.Where(a => !s.SportDi(s.ManifDi(a)).Virtual).Select(a => (object)new
            {
                id_elem = a.CodProgramma * 1000 + a.NumAvvenimento, idgruppo = s.ManifDi(a).GroupId, cod_disciplina = s.DisciplinaDi(a), cod_programma = a.CodProgramma,
                cod_manif = a.CodManif, tipo = 1, num_avvenimento = a.NumAvvenimento, des_sport = s.SportDi(s.ManifDi(a)).DesSport, des_gruppo = s.GruppoDi(s.ManifDi(a)).GroupDesc,
                des_manif = s.ManifDi(a).DesManif, des_avvenimento = a.DesAvvenimento, data_ora_avv = s.Data(a.Giorno, a.Ora), testo = a.DesAvvenimento,
                num_avv_pm = a.Live ? 0 : 1, num_avv_live = a.Live ? 1 : 0, play_phase = a.Live ? 1 : 0, br_match_id = a.BrMatchId, SiglaSport = s.SportDi(s.ManifDi(a)).SiglaSport
            })
            .Concat(s.Dati.Ippodromi.SelectMany(i => i.Corse.Select(c => (object)new
            {
                id_elem = i.CodProgramma * 1000 + c.NumAvvenimento, cod_programma = i.CodProgramma, tipo = 3, num_avvenimento = c.NumAvvenimento, des_avvenimento = c.DesAvvenimento,
                data_ora_avv = s.Data(i.Giorno, c.Ora), testo = i.DesRiunione + " - " + c.DesAvvenimento, cod_riunione = i.CodRiunione, sigla_riunione = i.SiglaRiunione,
                num_corsa = c.ProgCorsa, tipo_ippica = 1
            }))).ToList(),
        ["GetVideoDetailStreamingIppica"] = (r, s, h, n) => Corse(s, r).Select(x => new
        {
            des_riunione = x.ip.DesRiunione, descrizione = x.c.DesAvvenimento, video_hls = $"{h.Request.Scheme}://{h.Request.Host}/video/ippica/{x.ip.CodRiunione}.m3u8", logged = true
        }).FirstOrDefault(),
        ["GetVideoStreamingIppica"] = (r, s, h, n) => s.Dati.Ippodromi.Where(i => i.Giorno == 0).Select(i => new
        {
            des_riunione = i.DesRiunione, descrizione = i.DesRiunione, video_hls = $"{h.Request.Scheme}://{h.Request.Host}/video/ippica/{i.CodRiunione}.m3u8", logged = true
        }).ToList(),
        // the live events that have a stream: channel is the event's id as the app writes it (cod_programma-num_avvenimento)
        ["GetVideoStreamingLive"] = (r, s, h, n) => s.Dati.Avvenimenti.Where(a => a.Live && a.Streaming).Select(a => new
        {
            channel = $"{a.CodProgramma}-{a.NumAvvenimento}", descrizione = a.DesAvvenimento, video_hls = $"{h.Request.Scheme}://{h.Request.Host}/video/live/{a.CodProgramma}-{a.NumAvvenimento}.m3u8",
            video_url = $"{h.Request.Scheme}://{h.Request.Host}/video/live/{a.CodProgramma}-{a.NumAvvenimento}"
        }).ToList(),
        ["GetVideoStreamingVirtual"] = (r, s, h, n) => s.Dati.Sports.Where(x => x.Virtual).Select(x => new
        {
            channel = x.CodDisciplina.ToString(), descrizione = x.DesSport, video_hls = $"{h.Request.Scheme}://{h.Request.Host}/video/virtual/{x.CodDisciplina}.m3u8",
            video_url = $"{h.Request.Scheme}://{h.Request.Host}/video/virtual/{x.CodDisciplina}"
        }).ToList(),

        ["Login"] = (r, s, h, n) => s.Conti.Values.FirstOrDefault(c => (c.Username == Req.S(r, "username") || c.Carta == Req.S(r, "username")) && c.Pin == Req.S(r, "password")) is Conto c
            ? Risposta(true, null, c, new { authenticated = true, token = c.Token, carta = c.Carta, username = c.Username, saldo = c.Saldo,
                bonus_multipla = s.Dati.BonusMultipla, bonus_sistema = s.Dati.BonusSistema })
            : Risposta(false, "Credenziali non valide", null, new { authenticated = false }),
        ["GetMovimenti"] = (r, s, h, n) => s.Utente(Req.N(r, "utente")) is Conto c
            ? Ordina(s, r, c.Biglietti.Where(b => (!Req.B(r, "aperte") || b.Stato == 1) && InPeriodo(r, b.Emissione) && InFiltri(s, r, b))).Select(b => MovimentoJson(s, b)).ToList() : null,
        ["GetCondivisioni"] = (r, s, h, n) => Biglietto(s, Req.S(r, "idticket"), out _) is Biglietto b ? new List<object> { MovimentoJson(s, b) } : new List<object>(),
        // a guest checking a ticket by its code (verifica ticket) gets it, as a shared ticket is given
        ["GetDettaglioMovimento"] = (r, s, h, n) => (Req.S(Req.N(r, "utente"), "carta") is null ? Biglietto(s, Req.S(r, "idticket"), out _)
            : s.Utente(Req.N(r, "utente"))?.Biglietti.FirstOrDefault(b => b.IdBiglietto == Req.S(r, "idticket"))) is Biglietto b ? DettaglioJson(s, b) : null,
        // the user's last five racing tickets
        ["GetUltimiMovimentiIppica"] = (r, s, h, n) => s.Utente(Req.N(r, "utente"))?.Biglietti.Where(b => TipoGioco(s, b) is "3" or "4").OrderByDescending(b => b.Emissione).Take(5).Select(b => MovimentoJson(s, b)).ToList(),
        ["Negotiate"] = (r, s, h, n) => s.Utente(Req.N(r, "utente")) is Conto c
            ? Risposta(true, null, null, new { Url = $"{h.Request.Scheme}://{h.Request.Host}/signalr/{Req.S(r, "hub") ?? "ticket"}", AccessToken = c.Token }) : Risposta(false, "Sessione non valida"),
        ["SendScommessa"] = (r, s, h, n) => Scommessa(s, r, n),
        ["GetQuotaSmart"] = (r, s, h, n) => s.Utente(Req.N(r, "utente")) is Conto c ? Risposta(true, null, c) : Risposta(false, "Sessione non valida"),
        ["GetManifestazioniPreferite"] = (r, s, h, n) => s.Utente(Req.N(r, "utente")) is Conto c
            ? s.Dati.Manifestazioni.Where(m => c.Preferite.Contains(m.CodManif)).Select(m => ManifJson(s, m, 0)).ToList() : null,
        ["SetManifestazioniPreferite"] = (r, s, h, n) =>
        {
            if (s.Utente(Req.N(r, "utente")) is not Conto c || Req.I(r, "cod_manif") is not int m) return Risposta(false, "Richiesta non valida");
            lock (c) { if (Req.S(r, "operazione") == "D") c.Preferite.Remove(m); else c.Preferite.Add(m); }
            return Risposta(true);
        },

        ["SendPrenotazione"] = (r, s, h, n) => Prenota(s, r),
        ["GetPrenotazioni"] = (r, s, h, n) => s.Sessioni.TryGetValue(Req.S(r, "cod_sessione") ?? "", out var x) ? x.Prenotazioni.Select(p => PrenotazioneJson(s, p)).ToList() : new List<object>(),
        ["DeletePrenotazione"] = (r, s, h, n) =>
        {
            if (!s.Sessioni.TryGetValue(Req.S(r, "cod_sessione") ?? "", out var x)) return new { esito = 2, desc_errore = "Sessione non trovata" };
            lock (x) return x.Prenotazioni.RemoveAll(p => p.IdPrenotazione == Req.S(r, "id_prenotazione")) > 0
                ? new { esito = 1024, desc_errore = (string)null } : new { esito = 3, desc_errore = "Prenotazione non trovata" };
        },
        ["GetImportiVincitaMinMaxTotali"] = (r, s, h, n) => Importi(s, r),
        ["GetSimulatoreSistema"] = (r, s, h, n) => Simulatore(s, r),

        ["GetInfoCashOut"] = (r, s, h, n) =>
        {
            var b = Biglietto(s, Req.S(r, "idticket"), out _);
            int valore = b?.Stato == 1 ? s.ValoreCashout(b) : 0;
            return new
            {
                Esito = b == null ? 1 : 0, Descrizione = b == null ? "Biglietto non trovato" : "OK",
                TicketResponses = b == null ? new List<object>() : new List<object> { new { TicketId = b.IdBiglietto, Esito = 0, Descrizione = "OK", Response = new
                {
                    resultCode = 0, resultDesc = "OK", ticketCashOutInfo = new[] { new { ticketId = b.IdBiglietto, cashoutValue = valore, rebetCashoutValue = 0, blockedForSell = valore <= 0 } }
                } } }
            };
        },
        ["GetCashOutMode"] = (r, s, h, n) => new { Mode = s.Dati.CashoutMode },
        ["GetCashingOut"] = (r, s, h, n) =>
        {
            var c = s.Utente(Req.N(r, "utente"));
            var b = c?.Biglietti.FirstOrDefault(x => x.IdBiglietto == Req.S(r, "idticket"));
            if (b == null || b.Stato != 1) return Risposta(false, "Cashout non disponibile", c);
            int valore = s.ValoreCashout(b);
            return valore > 0 ? Risposta(true, null, c, new { ImportoCashout = valore, CashoutAmount = (valore / 100m).ToString("0.00", It) }) : Risposta(false, "Cashout non disponibile", c);
        },
        ["SendCashout"] = (r, s, h, n) => Cashout(s, r, n),

        ["SendFlagBW"] = (r, s, h, n) =>
        {
            if (s.Utente(Req.N(r, "utente")) is not Conto c || Req.I(r, "flag_bw") is not int f || f < 0 || f > 1) return Risposta(false, "Richiesta non valida");
            c.FlagBW = f;
            return Risposta(true, null, c, new { flag_bw = f });
        },

        ["GetCasinoNavigator"] = (r, s, h, n) => new
        {
            Items = s.Dati.Casino.Select(p => new { Category = p.Key.Length > 0 ? char.ToUpper(p.Key[0]) + p.Key[1..] : p.Key, Page = p.Key, visible = true, Count = (p.Value as JsonArray)?.Count ?? 0,
                Token = Req.S(r, "token") }).ToList(),
            Count = s.Dati.Casino.Count, CasinoBannerVisible = false
        },
        ["GetAccessTokenAPIGAD"] = (r, s, h, n) =>
        {
            var c = s.Conti.Values.FirstOrDefault(x => (x.Username == Req.S(r, "username") || x.Carta == Req.S(r, "username")) && x.Token == Req.S(r, "password"));
            if (c == null) return new { token_type = (string)null, expires_in = 0, access_token = (string)null, refresh_token = (string)null };
            var token = s.Nuovo("gad");
            s.AccessiCasino[token] = c.Carta;
            return new { token_type = "bearer", expires_in = 3600, access_token = token, refresh_token = s.Nuovo("ref") };
        },
        ["LancioGiochiAPIGAD"] = (r, s, h, n) =>
        {
            var dati = Req.N(Req.N(Req.N(r, "richiesta"), "jsondata"), "data");
            if (!s.AccessiCasino.TryGetValue(Req.S(r, "access_token") ?? "", out var carta) || carta != Req.S(dati, "carta"))
                return new { stato = 1, descrizione = "Sessione non valida", response = new { esito = "401", descrizione = "Sessione non valida", url_parametrizzato = (string)null } };
            var gioco = Uri.EscapeDataString(Req.S(dati, "game_code_name") ?? "");
            return new { stato = 0, descrizione = "OK", response = new { esito = "1024", descrizione = "OK", url_parametrizzato = $"{h.Request.Scheme}://{h.Request.Host}/casino/gioco/{gioco}?carta={carta}" } };
        },

        ["SendLog"] = (r, s, h, n) => { var riga = $"{DateTime.Now:s} {Req.S(r, "livello")} {Req.S(r, "info")}"; s.Log.Add(riga); Console.WriteLine($"[log] {riga}"); return Risposta(true); },
    };
}
