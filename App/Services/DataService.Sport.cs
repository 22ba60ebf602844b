/*
 * Builds each sport request as a string-keyed dictionary and passes it, with the server action
 * name, to GetModel or, for lists of DataItemModel, to GetDataItems. Richiesta turns the selection
 * models into keys and leaves out any model that is null; methods then set further keys with the
 * indexer, which writes the key even when its value is null. Several server actions
 * (GetManifestazioni, GetGruppiTipiScommesse, GetTipiScommesse, GetEventi, GetEventiMarcatori,
 * GetTipiScommesseAvvenimento) serve more than one method, and the key set is what tells those
 * requests apart. The home methods that take seconds hand it on as a third argument; the rest use
 * the two-argument form.
 */
using App.Models;
using SharedLayer.Marcatori;
using SharedLayer.Models;
using SharedLayer.Models.HomePage;
using SharedLayer.Models.Legabilita;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.Services
{
    /// <summary>
    /// Home, menus, sport lists, live and virtual lists. The keys of each request are the JSON
    /// names of the SharedLayer models (cod_disciplina, group_id, cod_manif, ...).
    /// </summary>
    public partial class DataService
    {
        /// <summary>
        /// The codes of the models that place a request in the schedule; a null model adds nothing.
        /// </summary>
        static Dictionary<string, object> Richiesta(SportModel sport = null, GruppoManifestazioneModel gruppoManifestazione = null,
            ManifestazioneModel manifestazione = null, GruppoTipoScommessaModel gruppoTipoScommessa = null,
            TipoScommessaModel tipoScommessa = null, AvvenimentoModel avvenimento = null, FiltroGlobaleModel filtroGlobale = null)
        {
            // Each model contributes only its own codes, so the keys grow with the depth of the
            // selection: a sport alone gives cod_disciplina, and adding a competition adds
            // cod_manif and filtro_primo_piano.
            var request = new Dictionary<string, object>();
            if (sport != null) request["cod_disciplina"] = sport.Codice;
            if (gruppoManifestazione != null) request["group_id"] = gruppoManifestazione.Codice;
            // A competition brings its FiltroPrimoPiano along with its code, so every request that
            // names one carries that value too.
            if (manifestazione != null)
            {
                request["cod_manif"] = manifestazione.Codice;
                request["filtro_primo_piano"] = manifestazione.FiltroPrimoPiano;
            }
            if (gruppoTipoScommessa != null) request["cod_gruppo"] = gruppoTipoScommessa.Codice;
            // The bet type's InfoAggiuntiva goes with its code under info_agg; the two keys come
            // together or not at all.
            if (tipoScommessa != null)
            {
                request["cod_tipo_sco"] = tipoScommessa.Codice;
                request["info_agg"] = tipoScommessa.InfoAggiuntiva;
            }
            // An event is named by programme and event number only; no sport or competition code
            // is taken from it.
            if (avvenimento != null)
            {
                request["cod_programma"] = avvenimento.CodiceProgramma;
                request["num_avvenimento"] = avvenimento.NumeroAvvenimento;
            }
            // The global filter goes as a whole model under filtro, not spread into separate keys.
            if (filtroGlobale != null) request["filtro"] = filtroGlobale;
            return request;
        }

        #region HOME E MENU

        public async Task<IList<HomePageMenuItemModel>> GetHomePageDataAsync()
        {
            // Richiesta() with no arguments gives an empty dictionary, so the home data is asked
            // for with no keys.
            return await GetModel<List<HomePageMenuItemModel>>("GetHomePageData", Richiesta());
        }

        public async Task<IList<HomeShortcutModel>> GetHomeShortcutsAsync(int seconds)
        {
            // seconds is handed to GetModel next to the request, as in the other home calls that
            // take it.
            return await GetModel<List<HomeShortcutModel>>("GetHomeShortcuts", Richiesta(), seconds);
        }

        public async Task<IList<DataItemModel>> GetHomeInEvidenzaAsync(int seconds)
        {
            // Highlighted home items come back through GetDataItems, with the same empty request
            // and seconds.
            return await GetDataItems("GetHomeInEvidenza", Richiesta(), seconds);
        }

        public async Task<IList<DataItemModel>> GetAvvenimentiTopHomePageAsync(HomeSportItemModel sport, int seconds)
        {
            var request = Richiesta();
            // The indexer writes cod_disciplina even for a null sport:
            // GetAvvenimentiTopHomePageAsync(null, s) sends the key holding null, while
            // GetAvvenimentiTop(null) below sends no cod_disciplina at all.
            request["cod_disciplina"] = sport?.Codice;
            return await GetDataItems("GetAvvenimentiTop", request, seconds);
        }

        public async Task<IList<DataItemModel>> GetAvvenimentiTop(SportModel sport)
        {
            // Richiesta(sport) sets cod_disciplina only for a sport that is not null, and no
            // seconds value goes with this call.
            return await GetDataItems("GetAvvenimentiTop", Richiesta(sport));
        }

        public async Task<IList<HamburgerMenuItemModel>> GetHamburgerMenu()
        {
            return await GetModel<List<HamburgerMenuItemModel>>("GetHamburgerMenu", Richiesta());
        }

        public async Task<IList<HomeTopManifestazioneModel>> GetHomeTopManifestazioniAsync(int seconds)
        {
            // The home top competitions take seconds, unlike GetTopManifestazioni below, which
            // takes a sport code.
            return await GetModel<List<HomeTopManifestazioneModel>>("GetHomeTopManifestazioni", Richiesta(), seconds);
        }

        public async Task<IList<TopManifestazioneModel>> GetTopManifestazioni(int? codiceDisciplina)
        {
            var request = Richiesta();
            // A null code is still written, holding null.
            request["cod_disciplina"] = codiceDisciplina;
            return await GetModel<List<TopManifestazioneModel>>("GetTopManifestazioni", request);
        }

        public async Task<IList<SportModel>> GetSportsTop()
        {
            // The top, live and virtual sport lists each send an empty request; only the action
            // name differs.
            return await GetModel<List<SportModel>>("GetSportsTop", Richiesta());
        }

        public async Task<IList<SportModel>> GetSports(FiltroGlobaleModel filtroGlobale)
        {
            // Only the global filter goes; Richiesta leaves every other model out.
            return await GetModel<List<SportModel>>("GetSports", Richiesta(filtroGlobale: filtroGlobale));
        }

        public async Task<IList<SportModel>> GetSportsLive()
        {
            return await GetModel<List<SportModel>>("GetSportsLive", Richiesta());
        }

        public async Task<IList<SportModel>> GetSportsVirtual()
        {
            return await GetModel<List<SportModel>>("GetSportsVirtual", Richiesta());
        }

        public async Task<IList<RunnerModel.SubMenu>> GetSubMenusRunner()
        {
            // Its items are the RunnerModel.SubMenu type that GetAvvenimentiRunner takes.
            return await GetModel<List<RunnerModel.SubMenu>>("GetSubMenusRunner", Richiesta());
        }

        public async Task<BonusMultiplaModel> GetBonusMultiplaStandard()
        {
            // The standard multiple and system bonus tables and the virtual multiple bonuses are
            // asked for with no keys.
            return await GetModel<BonusMultiplaModel>("GetBonusMultiplaStandard", Richiesta());
        }

        public async Task<BonusSistemaModel> GetBonusSistemaStandard()
        {
            return await GetModel<BonusSistemaModel>("GetBonusSistemaStandard", Richiesta());
        }

        public async Task<IList<BonusMultiplaVirtualModel>> GetBonusMultiplaVirtuals()
        {
            return await GetModel<List<BonusMultiplaVirtualModel>>("GetBonusMultiplaVirtuals", Richiesta());
        }

        public async Task<IList<InfoScommessaModel>> GetInfoScommesse()
        {
            return await GetModel<List<InfoScommessaModel>>("GetInfoScommesse", Richiesta());
        }

        public async Task<List<GruppiLegabilitaModel>> GetGruppiLegabilita()
        {
            // The legabilita groups and their extra info are asked for with an empty dictionary as
            // well.
            return await GetModel<List<GruppiLegabilitaModel>>("GetGruppiLegabilita", Richiesta());
        }

        public async Task<List<InfoAggLegabilitaModel>> GetInfoAggLegabilita()
        {
            return await GetModel<List<InfoAggLegabilitaModel>>("GetInfoAggLegabilita", Richiesta());
        }

        public async Task<IList<InfoScommessaModel>> GetInfoScommesseIppica()
        {
            // The horse-racing bet info comes through the sport request builder here, with no race
            // codes.
            return await GetModel<List<InfoScommessaModel>>("GetInfoScommesseIppica", Richiesta());
        }

        #endregion

        #region SPORT

        public async Task<IList<GruppoManifestazioneModel>> GetGruppiManifestazioni(int? codiceDisciplina, FiltroGlobaleModel filtroGlobale)
        {
            var request = Richiesta(filtroGlobale: filtroGlobale);
            // cod_disciplina is set after Richiesta, so it is written even when null.
            request["cod_disciplina"] = codiceDisciplina;
            return await GetModel<List<GruppoManifestazioneModel>>("GetGruppiManifestazioni", request);
        }

        public async Task<IList<ManifestazioneItemModel>> GetManifestazioni(int? codiceDisciplina, int? codiceGruppoManifestazione, FiltroGlobaleModel filtroGlobale)
        {
            var request = Richiesta(filtroGlobale: filtroGlobale);
            request["cod_disciplina"] = codiceDisciplina;
            // A null group is sent as a group_id holding null, not left out.
            request["group_id"] = codiceGruppoManifestazione;
            return await GetModel<List<ManifestazioneItemModel>>("GetManifestazioni", request);
        }

        public async Task<IList<ManifestazioneItemModel>> GetManifestazioniPrimoPiano(int? codiceDisciplina, FiltroGlobaleModel filtroGlobale)
        {
            var request = Richiesta(filtroGlobale: filtroGlobale);
            request["cod_disciplina"] = codiceDisciplina;
            // Same GetManifestazioni action as above, with primo_piano true and no group_id key.
            request["primo_piano"] = true;
            return await GetModel<List<ManifestazioneItemModel>>("GetManifestazioni", request);
        }

        public async Task<IList<TabGruppoTipoScommessaModel>> GetTabGruppiTipiScommesse(int? codiceDisciplina, int? codiceManifestazione, int? codiceGruppoManifestazione,
            bool? isSubManif, string brSportId, string tournamentId, string tipoManifestazione, AvvenimentoModel avvenimento,
            FiltroPrimoPianoModel filtroPrimoPiano, FiltroGlobaleModel filtroGlobale)
        {
            // Only the event and the global filter go through Richiesta: the event adds
            // cod_programma and num_avvenimento, and every key below is written straight from the
            // arguments.
            var request = Richiesta(avvenimento: avvenimento, filtroGlobale: filtroGlobale);
            request["cod_disciplina"] = codiceDisciplina;
            request["cod_manif"] = codiceManifestazione;
            request["group_id"] = codiceGruppoManifestazione;
            request["is_submanif"] = isSubManif;
            request["br_sportid"] = brSportId;
            request["br_tournamentid"] = tournamentId;
            request["tipo_manif"] = tipoManifestazione;
            // filtro_primo_piano is the caller's model here, since no ManifestazioneModel is
            // passed that would set it.
            request["filtro_primo_piano"] = filtroPrimoPiano;
            return await GetModel<List<TabGruppoTipoScommessaModel>>("GetTabGruppiTipiScommesse", request);
        }

        public async Task<IList<GruppoTipoScommessaModel>> GetGruppiTipiScommesse(int? codiceDisciplina, int? codiceManifestazione, int? codiceGruppoManifestazione,
            FiltroGlobaleModel filtroGlobale, bool isSubManif, string brSportId, string tournamentId)
        {
            var request = Richiesta(filtroGlobale: filtroGlobale);
            request["cod_disciplina"] = codiceDisciplina;
            request["cod_manif"] = codiceManifestazione;
            request["group_id"] = codiceGruppoManifestazione;
            // isSubManif is a plain bool here, so is_submanif is always true or false, unlike the
            // nullable one in GetTabGruppiTipiScommesse.
            request["is_submanif"] = isSubManif;
            request["br_sportid"] = brSportId;
            request["br_tournamentid"] = tournamentId;
            return await GetModel<List<GruppoTipoScommessaModel>>("GetGruppiTipiScommesse", request);
        }

        public async Task<IList<GruppoTipoScommessaModel>> GetGruppiTipiScommesseAvvenimento(int? codiceDisciplina, string siglaSport, int? flagLista,
            int? codiceGruppoManifestazione, int? codiceManifestazione, int? numeroAvvenimento, int? codiceProgramma, bool live, bool _virtual,
            bool isSubManif, string brSportId, string tournamentId)
        {
            // Starts empty and writes every key from the arguments, so unlike the other
            // GetGruppiTipiScommesse requests it sends no filtro key; live and _virtual go as the
            // live and virtual keys.
            var request = Richiesta();
            request["cod_disciplina"] = codiceDisciplina;
            request["sigla_sport"] = siglaSport;
            request["flag_lista"] = flagLista;
            request["group_id"] = codiceGruppoManifestazione;
            request["cod_manif"] = codiceManifestazione;
            request["num_avvenimento"] = numeroAvvenimento;
            request["cod_programma"] = codiceProgramma;
            request["live"] = live;
            request["virtual"] = _virtual;
            request["is_submanif"] = isSubManif;
            request["br_sportid"] = brSportId;
            request["br_tournamentid"] = tournamentId;
            return await GetModel<List<GruppoTipoScommessaModel>>("GetGruppiTipiScommesse", request);
        }

        public async Task<IList<GruppoTipoScommessaModel>> GetGruppiTipiScommessePrimoPiano(int? codiceDisciplina, int? codiceManifestazione,
            FiltroPrimoPianoModel filtroPrimoPiano, FiltroGlobaleModel filtroGlobale)
        {
            // Third method on the GetGruppiTipiScommesse action: it sends filtro_primo_piano and
            // no group_id or submanif keys.
            var request = Richiesta(filtroGlobale: filtroGlobale);
            request["cod_disciplina"] = codiceDisciplina;
            request["cod_manif"] = codiceManifestazione;
            request["filtro_primo_piano"] = filtroPrimoPiano;
            return await GetModel<List<GruppoTipoScommessaModel>>("GetGruppiTipiScommesse", request);
        }

        public async Task<IList<TipoScommessaModel>> GetTipiScommesse(int? codiceDisciplina, int? codiceManifestazione, int? codiceGruppoManifestazione,
            int? codiceGruppoTipoScommessa, FiltroGlobaleModel filtroGlobale, bool isSubManif, string brSportId, string tournamentId)
        {
            var request = Richiesta(filtroGlobale: filtroGlobale);
            request["cod_disciplina"] = codiceDisciplina;
            request["cod_manif"] = codiceManifestazione;
            request["group_id"] = codiceGruppoManifestazione;
            // cod_gruppo is written from the integer, since no GruppoTipoScommessaModel reaches
            // Richiesta here.
            request["cod_gruppo"] = codiceGruppoTipoScommessa;
            request["is_submanif"] = isSubManif;
            request["br_sportid"] = brSportId;
            request["br_tournamentid"] = tournamentId;
            return await GetModel<List<TipoScommessaModel>>("GetTipiScommesse", request);
        }

        public async Task<IList<TipoScommessaModel>> GetTipiScommessePrimoPiano(int? codiceDisciplina, int? codiceManifestazione, int? codiceGruppoTipoScommessa,
            FiltroPrimoPianoModel filtroPrimoPiano, FiltroGlobaleModel filtroGlobale)
        {
            // Same GetTipiScommesse action, with filtro_primo_piano in place of group_id and the
            // submanif keys.
            var request = Richiesta(filtroGlobale: filtroGlobale);
            request["cod_disciplina"] = codiceDisciplina;
            request["cod_manif"] = codiceManifestazione;
            request["cod_gruppo"] = codiceGruppoTipoScommessa;
            request["filtro_primo_piano"] = filtroPrimoPiano;
            return await GetModel<List<TipoScommessaModel>>("GetTipiScommesse", request);
        }

        public async Task<IList<FiltroTipoScommessaModel>> GetFiltriTipiScommesse(int? codiceDisciplina, int? codiceGruppoTipoScommessa)
        {
            // The filter list is asked for with no global filter.
            var request = Richiesta();
            request["cod_disciplina"] = codiceDisciplina;
            request["cod_gruppo"] = codiceGruppoTipoScommessa;
            return await GetModel<List<FiltroTipoScommessaModel>>("GetFiltriTipiScommesse", request);
        }

        public async Task<IList<DataItemModel>> GetAvvenimenti(SportModel sport, ManifestazioneModel manifestazione, GruppoTipoScommessaModel gruppoTipoScommessa,
            TipoScommessaModel tipoScommessa, FiltroGlobaleModel filtroGlobale)
        {
            // Positional arguments: the null slots are the competition group and the event, so
            // neither group_id nor event codes go.
            return await GetDataItems("GetAvvenimenti", Richiesta(sport, null, manifestazione, gruppoTipoScommessa, tipoScommessa, null, filtroGlobale));
        }

        public async Task<IList<DataItemModel>> GetAvvenimentiMarcatore(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione,
            GruppoTipoScommessaModel gruppoTipoScommessa, TipoScommessaModel tipoScommessa, FiltroGlobaleModel filtroGlobale)
        {
            var request = Richiesta(sport, gruppoManifestazione, manifestazione, gruppoTipoScommessa, tipoScommessa, null, filtroGlobale);
            // Same GetAvvenimenti action; marcatori true, and the competition group that
            // GetAvvenimenti leaves out, set this request apart.
            request["marcatori"] = true;
            return await GetDataItems("GetAvvenimenti", request);
        }

        public async Task<IList<EventoModel>> GetEventi(SportModel sport, ManifestazioneModel manifestazione, GruppoTipoScommessaModel gruppoTipoScommessa,
            TipoScommessaModel tipoScommessa, AvvenimentoModel avvenimento, SquadraModel squadra, FiltroGlobaleModel filtroGlobale)
        {
            var request = Richiesta(sport, null, manifestazione, gruppoTipoScommessa, tipoScommessa, avvenimento, filtroGlobale);
            // cod_squadra is always written, holding null when no team is chosen.
            request["cod_squadra"] = squadra?.Codice;
            return await GetModel<List<EventoModel>>("GetEventi", request);
        }

        public async Task<IList<DataItemModel>> GetEventiMarcatori(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione,
            GruppoTipoScommessaModel gruppoTipoScommessa, TipoScommessaModel tipoScommessa, AvvenimentoModel avvenimento, SquadraModel squadra, bool topTeam,
            FiltroGlobaleModel filtroGlobale)
        {
            var request = Richiesta(sport, gruppoManifestazione, manifestazione, gruppoTipoScommessa, tipoScommessa, avvenimento, filtroGlobale);
            request["cod_squadra"] = squadra?.Codice;
            // topTeam goes as top_team next to the team code.
            request["top_team"] = topTeam;
            return await GetDataItems("GetEventiMarcatori", request);
        }

        public async Task<IList<DataItemModel>> GetEventiMarcatore(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione,
            GruppoTipoScommessaModel gruppoTipoScommessa, TipoScommessaModel tipoScommessa, AvvenimentoModel avvenimento, SquadraModel squadra, MarcatoreModel marcatore)
        {
            // No global filter is passed, so this request carries no filtro key, unlike
            // GetEventiMarcatori above.
            var request = Richiesta(sport, gruppoManifestazione, manifestazione, gruppoTipoScommessa, tipoScommessa, avvenimento);
            request["cod_squadra"] = squadra?.Codice;
            request["cod_marcatore"] = marcatore?.Codice;
            return await GetDataItems("GetEventiMarcatori", request);
        }

        public async Task<IList<EventoModel>> GetEventiMarcatoreCombo(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione,
            GruppoTipoScommessaModel gruppoTipoScommessa, TipoScommessaModel tipoScommessa, AvvenimentoModel avvenimento, SquadraModel squadra, MarcatoreModel marcatore,
            FiltroGlobaleModel filtroGlobale)
        {
            // Uses the GetEventi action like GetEventi, adding cod_marcatore and the group_id of
            // the competition group.
            var request = Richiesta(sport, gruppoManifestazione, manifestazione, gruppoTipoScommessa, tipoScommessa, avvenimento, filtroGlobale);
            request["cod_squadra"] = squadra?.Codice;
            request["cod_marcatore"] = marcatore?.Codice;
            return await GetModel<List<EventoModel>>("GetEventi", request);
        }

        public async Task<IList<DataItemModel>> GetEventiDettaglioMarcatore(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione,
            GruppoTipoScommessaModel gruppoTipoScommessa, AvvenimentoModel avvenimento, SquadraModel squadra, GruppoMarcatoriModel gruppoMarcatori, MarcatoreModel marcatore,
            FiltroGlobaleModel filtroGlobale)
        {
            // No bet type is passed, so cod_tipo_sco and info_agg are absent; the scorer group
            // goes as cod_gruppo_marcatori.
            var request = Richiesta(sport, gruppoManifestazione, manifestazione, gruppoTipoScommessa, null, avvenimento, filtroGlobale);
            request["cod_squadra"] = squadra?.Codice;
            request["cod_gruppo_marcatori"] = gruppoMarcatori?.Codice;
            request["cod_marcatore"] = marcatore?.Codice;
            return await GetDataItems("GetEventiMarcatori", request);
        }

        public async Task<IList<MarcatoreItemModel>> GetMarcatori(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione,
            GruppoTipoScommessaModel gruppoTipoScommessa, AvvenimentoModel avvenimento)
        {
            // No bet type and no global filter reach this request.
            return await GetModel<List<MarcatoreItemModel>>("GetMarcatori", Richiesta(sport, gruppoManifestazione, manifestazione, gruppoTipoScommessa, null, avvenimento));
        }

        public async Task<IList<DataItemModel>> GetTipiScommesseAvvenimento(SportModel sport, ManifestazioneModel manifestazione, GruppoTipoScommessaModel gruppoTipoScommessa,
            AvvenimentoModel avvenimento, bool live, bool _virtual, bool dettaglio, int? skip, int? take)
        {
            // live, virtual and dettaglio are plain bools and so always sent; skip and take are
            // sent as given, null included.
            var request = Richiesta(sport, null, manifestazione, gruppoTipoScommessa, null, avvenimento);
            request["live"] = live;
            request["virtual"] = _virtual;
            request["dettaglio"] = dettaglio;
            request["skip"] = skip;
            request["take"] = take;
            return await GetDataItems("GetTipiScommesseAvvenimento", request);
        }

        public async Task<IList<DataItemModel>> GetTipiScommesseAvvenimentoPlurime(SportModel sport, GruppoTipoScommessaModel gruppoTipoScommessa, AvvenimentoModel avvenimento,
            int? skip, int? take)
        {
            // Same action as GetTipiScommesseAvvenimento with plurime true; no competition and no
            // live, virtual or dettaglio keys go.
            var request = Richiesta(sport, null, null, gruppoTipoScommessa, null, avvenimento);
            request["plurime"] = true;
            request["skip"] = skip;
            request["take"] = take;
            return await GetDataItems("GetTipiScommesseAvvenimento", request);
        }

        public async Task<IList<DataItemModel>> GetEventiPlurime(SportModel sport, GruppoTipoScommessaModel gruppoTipoScommessa, TipoScommessaModel tipoScommessa,
            AvvenimentoModel avvenimento, List<string> combinazioni)
        {
            var request = Richiesta(sport, null, null, gruppoTipoScommessa, tipoScommessa, avvenimento);
            // combinazioni is the caller's list, sent under its key as it stands.
            request["combinazioni"] = combinazioni;
            return await GetDataItems("GetEventiPlurime", request);
        }

        public async Task<DataSearchModel> GetRisultatiRicerca(string search, string username, string frontend, string version)
        {
            // The search takes user name, front-end type and version from the caller rather than
            // from a session model.
            var request = Richiesta();
            request["search"] = search;
            request["username"] = username;
            request["tipo_frontend"] = frontend;
            request["version"] = version;
            return await GetModel<DataSearchModel>("GetRisultatiRicerca", request);
        }

        #endregion

        #region LIVE E VIRTUAL

        public async Task<IList<GruppoSwitchLiveModel>> GetGruppiSwitchLive(int? codiceDisciplina)
        {
            var request = Richiesta();
            // A null code is still written as cod_disciplina.
            request["cod_disciplina"] = codiceDisciplina;
            return await GetModel<List<GruppoSwitchLiveModel>>("GetGruppiSwitchLive", request);
        }

        public async Task<IList<GruppoSwitchLiveModel>> GetGruppiSwitchLive(SportModel sport)
        {
            // A null sport gives a null code, so this overload sends cod_disciplina holding null
            // rather than leaving it out.
            return await GetGruppiSwitchLive(sport?.Codice);
        }

        public async Task<IList<DataItemModel>> GetAvvenimentiLive(SportModel sport, GruppoSwitchLiveModel gruppoSwitchLive, IList<FiltroLiveModel> filtriLive,
            int? skip, int? take, IList<FiltroNazioniLiveItemModel> filtriNazioniLive)
        {
            // Richiesta(sport) omits cod_disciplina for a null sport, while switch_id, both filter
            // lists, skip and take are always written.
            var request = Richiesta(sport);
            request["switch_id"] = gruppoSwitchLive?.Codice;
            request["filtri_live"] = filtriLive;
            request["filtri_nazioni"] = filtriNazioniLive;
            request["skip"] = skip;
            request["take"] = take;
            return await GetDataItems("GetAvvenimentiLive", request);
        }

        public async Task<IList<FiltroNazioniLiveItemModel>> GetFiltriNazioniLive(SportModel sport, GruppoSwitchLiveModel gruppoSwitchLive, IList<FiltroLiveModel> filtriLive)
        {
            // The same sport, switch and live filters as GetAvvenimentiLive; the items returned
            // are the FiltroNazioniLiveItemModel type that call sends as filtri_nazioni.
            var request = Richiesta(sport);
            request["switch_id"] = gruppoSwitchLive?.Codice;
            request["filtri_live"] = filtriLive;
            return await GetModel<List<FiltroNazioniLiveItemModel>>("GetFiltriNazioniLive", request);
        }

        public async Task<IList<DataItemModel>> GetAvvenimentiVirtual(SportModel sport, TipoScommessaModel tipoScommessa, int? skip, int? take)
        {
            // The named argument passes the bet type, adding cod_tipo_sco and info_agg; with no
            // bet type only the sport code and the paging keys go.
            var request = Richiesta(sport, tipoScommessa: tipoScommessa);
            request["skip"] = skip;
            request["take"] = take;
            return await GetDataItems("GetAvvenimentiVirtual", request);
        }

        public async Task<IList<TipoScommessaModel>> GetTipiScommesseVirtual(string siglaSport)
        {
            // Virtual bet types are asked for on the GetTipiScommesse action by sigla_sport with
            // virtual true.
            var request = Richiesta();
            request["sigla_sport"] = siglaSport;
            request["virtual"] = true;
            return await GetModel<List<TipoScommessaModel>>("GetTipiScommesse", request);
        }

        public async Task<IList<VideoStreamingModel>> GetVideoStreamingVirtual()
        {
            // Virtual and live streams are both asked for with an empty dictionary.
            return await GetModel<List<VideoStreamingModel>>("GetVideoStreamingVirtual", Richiesta());
        }

        /// <summary>
        /// The live events' streams; a stream's Channel is its event's Id.
        /// </summary>
        public async Task<IList<VideoStreamingModel>> GetVideoStreamingLive()
        {
            return await GetModel<List<VideoStreamingModel>>("GetVideoStreamingLive", Richiesta());
        }

        public async Task<IList<DataItemModel>> GetAvvenimentiRunner(RunnerModel.SubMenu subMenu)
        {
            var request = Richiesta();
            // id is the submenu's Id, null for a null submenu; no other key is sent.
            request["id"] = subMenu?.Id;
            return await GetDataItems("GetAvvenimentiRunner", request);
        }

        #endregion
    }
}
