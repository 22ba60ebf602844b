/*
 * Keeps an in-memory navigation tree of sports, event groups, events, bet-type groups, bet types,
 * filters and diary entries up to date by merging freshly received lists into it. Read methods
 * walk the tree held in NavigatorService.StaticNavigation by key, each level reusing the lookup of
 * the level above. Live and virtual event lists are cached per key in two static group lists. Each
 * Set method fetches the current list through its matching Get method, updates matched items in
 * place with Copy, inserts new ones, drops those missing from the input and writes the list back
 * to its parent. Every method catches its own exceptions, passes them to App.ManageException and
 * then returns null, false or nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using App.Models;
using SharedLayer.Models;

namespace App.Services
{
    /// <summary>
    /// All members are static, so every caller shares the two caches below and the single tree in
    /// NavigatorService.StaticNavigation.
    /// </summary>
    public class SynchronizerService
    {
        /// <summary>
        /// Cache of live event lists with one group per CodiceDisciplina. It stays null until
        /// GetAvvenimentiLive first creates it, and SetAvvenimentiLive fills each group with its
        /// merged events.
        /// </summary>
        public static List<AvvenimentoGroupLiveModel> AvvenimentiGroupLive { get; set; }

        /// <summary>
        /// Cache of virtual event lists with one group per pair of SiglaSport and
        /// CodiceTipoScommessa, so one sport can hold several lists, one for each bet type.
        /// </summary>
        public static List<AvvenimentoGroupVirtualModel> AvvenimentiGroupVirtual { get; set; }

        #region Getters

        /// <summary>
        /// Retuns all the List of Sport Models contained in NavigationModel.StaticNavigation.Sports
        /// </summary>
        internal static List<SportModel> GetSports()
        {
            try
            {
                // Returns the list stored in the tree itself rather than a copy, so SetSports
                // merges into it in place. The result is null when StaticNavigation or its Sports
                // list is unset.
                return NavigatorService.StaticNavigation?.Sports;
            }
            catch (Exception ex)
            {
                // After this call execution falls through to return null, so a caught failure
                // reaches callers the same way as a missing list.
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns all the List of Sport Models contained in NavigationModel.StaticNavigation.SportsTop
        /// </summary>
        internal static List<SportModel> GetSportsTop()
        {
            try
            {
                // Returns the stored SportsTop list itself, which SetSportsTop edits in place.
                return NavigatorService.StaticNavigation?.SportsTop;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }


        /// <summary>
        /// Retuns all the List of Sport Models contained in NavigationModel.StaticNavigation.SportsLive
        /// </summary>
        internal static List<SportModel> GetSportsLive()
        {
            try
            {
                // Returns the stored SportsLive list itself. SetSportsLive merges into it, and
                // GetSportLive searches it to seed the live event cache.
                return NavigatorService.StaticNavigation?.SportsLive;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns all the List of Avvenimento Models contained in NavigationModel.StaticNavigation.SportsLive
        /// </summary>
        internal static List<AvvenimentoModel> GetAvvenimentiLive(int? codiceDisciplina)
        {
            try
            {
                // A null codiceDisciplina skips everything and returns null, and no cache group is
                // created for it.
                if (codiceDisciplina != null)
                {
                    // When the cache does not exist yet, a local list is made here. It becomes
                    // AvvenimentiGroupLive only at the assignment below, after the group for this
                    // discipline has been added.
                    var groupsAvvenimentoLive = AvvenimentiGroupLive ?? new List<AvvenimentoGroupLiveModel>();
                    var groupsAvvenimentoLiveOfSport = groupsAvvenimentoLive?.FirstOrDefault(q => q.CodiceDisciplina == codiceDisciplina);
                    // On the first call for a discipline an empty group is registered.
                    // SetAvvenimentiLive later finds this group by CodiceDisciplina and attaches
                    // the merged events to it; without the group, that final lookup would find
                    // nothing to store the merge on.
                    if (groupsAvvenimentoLiveOfSport == null)
                    {
                        groupsAvvenimentoLiveOfSport = new AvvenimentoGroupLiveModel { CodiceDisciplina = codiceDisciplina };
                        groupsAvvenimentoLive.Add(groupsAvvenimentoLiveOfSport);
                    }

                    var avvenimentos = groupsAvvenimentoLiveOfSport?.Avvenimentos;
                    // An empty cached list counts as missing, and the events are rebuilt by
                    // flattening every Manifestazione of every group of the live sport, in tree
                    // order. Example: group G1 with M1 (events e1, e2) and M2 (none), then G2 with
                    // M3 (e3), gives [e1, e2, e3]. In this branch the rebuilt list is returned but
                    // not stored on the group.
                    if (avvenimentos == null || avvenimentos?.Count == 0)
                    {
                        avvenimentos = new List<AvvenimentoModel>();
                        // Reads from SportsLive through GetSportLive, not from Sports. A
                        // discipline missing there yields an empty list, not null.
                        var groupManifestaziones = GetSportLive(codiceDisciplina)?.GruppoManifestaziones;
                        if (groupManifestaziones?.Count >= 1)
                        {
                            foreach (var groupManifestazione in groupManifestaziones)
                            {
                                var manifestaziones = groupManifestazione.Manifestaziones;
                                if (manifestaziones?.Count >= 1)
                                {
                                    foreach (var manifestazione in manifestaziones)
                                    {
                                        var avvenimentosGM = manifestazione.Avvenimentos;
                                        if (avvenimentosGM?.Count >= 1)
                                        {
                                            avvenimentos.AddRange(avvenimentosGM);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                        groupsAvvenimentoLiveOfSport.Avvenimentos = avvenimentos;
                    // Stores the cache back. This only changes anything on the first call, when
                    // the cache was created locally above.
                    AvvenimentiGroupLive = groupsAvvenimentoLive;
                    // When events were cached, this is the group's own list, so a caller's Add,
                    // Insert and RemoveAll change the cache directly.
                    return avvenimentos;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns all the List of Avvenimento Models contained in NavigationModel.StaticNavigation.SportsVirtual
        /// </summary>
        internal static List<AvvenimentoModel> GetAvvenimentiVirtual(string siglaSport, int? codiceTipoScommessa)
        {
            try
            {
                // Follows the same flow as GetAvvenimentiLive, but the cache slot is chosen by
                // siglaSport and codiceTipoScommessa together. A null codiceTipoScommessa is a
                // usable key and matches only a group stored with null.
                if (siglaSport != null)
                {
                    var groupsAvvenimentoVirtual = AvvenimentiGroupVirtual ?? new List<AvvenimentoGroupVirtualModel>();
                    var groupsAvvenimentoVirtualOfSport = groupsAvvenimentoVirtual?.FirstOrDefault(q => q.SiglaSport == siglaSport && q.CodiceTipoScommessa == codiceTipoScommessa);
                    if (groupsAvvenimentoVirtualOfSport == null)
                    {
                        groupsAvvenimentoVirtualOfSport = new AvvenimentoGroupVirtualModel { SiglaSport = siglaSport, CodiceTipoScommessa = codiceTipoScommessa };
                        groupsAvvenimentoVirtual.Add(groupsAvvenimentoVirtualOfSport);
                    }

                    var avvenimentos = groupsAvvenimentoVirtualOfSport?.Avvenimentos;
                    if (avvenimentos == null || avvenimentos?.Count == 0)
                    {
                        avvenimentos = new List<AvvenimentoModel>();
                        // The rebuild flattens the whole virtual sport whatever
                        // codiceTipoScommessa is. The bet type only picks the cache slot, so every
                        // slot of a sport starts from the same full event list.
                        var groupManifestaziones = GetSportVirtual(siglaSport)?.GruppoManifestaziones;
                        if (groupManifestaziones?.Count >= 1)
                        {
                            foreach (var groupManifestazione in groupManifestaziones)
                            {
                                var manifestaziones = groupManifestazione.Manifestaziones;
                                if (manifestaziones?.Count >= 1)
                                {
                                    foreach (var manifestazione in manifestaziones)
                                    {
                                        var avvenimentosGM = manifestazione.Avvenimentos;
                                        if (avvenimentosGM?.Count >= 1)
                                        {
                                            avvenimentos.AddRange(avvenimentosGM);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                        groupsAvvenimentoVirtualOfSport.Avvenimentos = avvenimentos;
                    AvvenimentiGroupVirtual = groupsAvvenimentoVirtual;
                    return avvenimentos;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns all the List of Gruppo Manifestazione Models contained in NavigationModel.StaticNavigation.Sports[codiceDisciplina].GruppoManifestaziones
        /// </summary>
        internal static List<GruppoManifestazioneModel> GetGruppiManifestazioni(int? codiceDisciplina)
        {
            try
            {
                if (codiceDisciplina != null)
                {
                    // Looks the sport up in Sports, not in SportsLive or SportsVirtual, and
                    // returns its stored group list, which SetGruppiManifestazioni then edits in
                    // place.
                    return GetSport(codiceDisciplina)?.GruppoManifestaziones;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns all the List of Gruppo Manifestazione Models contained in NavigationModel.StaticNavigation.SportsVirtual[siglaSport].GruppoManifestaziones
        /// </summary>
        internal static List<GruppoManifestazioneModel> GetGruppiManifestazioniVirtual(string siglaSport)
        {
            try
            {
                if (siglaSport != null)
                {
                    // Looks the sport up in SportsVirtual by Sigla and returns its stored group
                    // list.
                    return GetSportVirtual(siglaSport)?.GruppoManifestaziones;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns the Gruppo Manifestazione Model contained in NavigationModel.StaticNavigation.Sports[codiceDisciplina].GruppoManifestaziones[codiceGruppoManifestazione]
        /// </summary>
        internal static GruppoManifestazioneModel GetGruppoManifestazione(int? codiceDisciplina, int? codiceGruppoManifestazione)
        {
            try
            {
                if (codiceDisciplina != null && codiceGruppoManifestazione != null)
                {
                    // Matches groups by Codice, and the first match wins if codes repeat. The
                    // result is null when any level on the path is missing.
                    return GetGruppiManifestazioni(codiceDisciplina)?.FirstOrDefault(q => q.Codice == codiceGruppoManifestazione);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns the first Gruppo Manifestazione Model contained in NavigationModel.StaticNavigation.SportsVirtual[siglaSport].GruppoManifestaziones
        /// </summary>
        internal static GruppoManifestazioneModel GetGruppoManifestazioneVirtual(string siglaSport)
        {
            try
            {
                if (siglaSport != null)
                {
                    // Below the sport, the virtual tree is not looked up by key: the first group
                    // is always the one used. The order of GruppoManifestaziones therefore decides
                    // which group every virtual lookup and write below works on.
                    return GetGruppiManifestazioniVirtual(siglaSport)?.FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns all the List of Manifestazione Models contained in NavigationModel.StaticNavigation.Sports[codiceDisciplina].GruppoManifestaziones[codiceGruppoManifestazione].Manifestaziones
        /// </summary>
        internal static List<ManifestazioneModel> GetManifestazioni(int? codiceDisciplina, int? codiceGruppoManifestazione)
        {
            try
            {
                if (codiceDisciplina != null && codiceGruppoManifestazione != null)
                {
                    // Returns the stored list of the matched group, so SetManifestazioni edits it
                    // in place.
                    return GetGruppoManifestazione(codiceDisciplina, codiceGruppoManifestazione)?.Manifestaziones;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns all the List of Manifestazione Models contained in the first Gruppo Manifestazione of NavigationModel.StaticNavigation.SportsVirtual[siglaSport]
        /// </summary>
        internal static List<ManifestazioneModel> GetManifestazioniVirtual(string siglaSport)
        {
            try
            {
                if (siglaSport != null)
                {
                    // Gives the manifestazioni of the first group of the virtual sport.
                    return GetGruppoManifestazioneVirtual(siglaSport)?.Manifestaziones;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns all the List of Gruppo Tipo Scommessa Models contained in NavigationModel.StaticNavigation.Sports[codiceDisciplina].GruppoManifestaziones[codiceGruppoManifestazione].Manifestaziones[codiceManifestazione].GruppoTipoScommessas
        /// </summary>
        internal static List<GruppoTipoScommessaModel> GetGruppiTipiScommesse(int? codiceDisciplina, int? codiceGruppoManifestazione, int? codiceManifestazione)
        {
            try
            {
                if (codiceDisciplina != null && codiceGruppoManifestazione != null && codiceManifestazione != null)
                {
                    // The path is resolved through GetManifestazione, GetManifestazioni and
                    // GetGruppoManifestazione, and each step scans again from
                    // StaticNavigation.Sports.
                    return GetManifestazione(codiceDisciplina, codiceGruppoManifestazione, codiceManifestazione)?.GruppoTipoScommessas;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns all the List of Gruppo Tipo Scommessa Models contained in the first Manifestazione of NavigationModel.StaticNavigation.SportsVirtual[siglaSport]
        /// </summary>
        internal static List<GruppoTipoScommessaModel> GetGruppiTipiScommesseVirtual(string siglaSport)
        {
            try
            {
                if (siglaSport != null)
                {
                    // Uses the first manifestazione of the first group of the virtual sport.
                    return GetManifestazioneVirtual(siglaSport)?.GruppoTipoScommessas;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns the Gruppo Tipo Scommessa Model contained in NavigationModel.StaticNavigation.Sports[codiceDisciplina].GruppoManifestaziones[codiceGruppoManifestazione].Manifestaziones[codiceManifestazione].GruppoTipoScommessas[codiceGruppoTipoScommessa]
        /// </summary>
        internal static GruppoTipoScommessaModel GetGruppoTipoScommessa(int? codiceDisciplina, int? codiceGruppoManifestazione, int? codiceManifestazione, int? codiceGruppoTipoScommessa)
        {
            try
            {
                if (codiceDisciplina != null && codiceGruppoManifestazione != null && codiceManifestazione != null && codiceGruppoTipoScommessa != null)
                {
                    // Matches bet-type groups by Codice, and the first match wins.
                    return GetGruppiTipiScommesse(codiceDisciplina, codiceGruppoManifestazione, codiceManifestazione)?.FirstOrDefault(q => q.Codice == codiceGruppoTipoScommessa);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns the first Gruppo Tipo Scommessa Model contained in the first Manifestazione of NavigationModel.StaticNavigation.SportsVirtual[siglaSport]
        /// </summary>
        internal static GruppoTipoScommessaModel GetGruppoTipoScommessaVirtual(string siglaSport)
        {
            try
            {
                if (siglaSport != null)
                {
                    // Always takes the first bet-type group, the same slot that
                    // UpdateNavigationTipiScommesseVirtual writes to.
                    return GetGruppiTipiScommesseVirtual(siglaSport)?.FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns all the List of Avvenimento Models contained in the Manifestation that matches the provided parameters
        /// </summary>
        internal static List<AvvenimentoModel> GetAvvenimenti(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, TipoScommessaModel tipoScommessa)
        {
            try
            {
                if (sport != null && gruppoManifestazione != null && manifestazione != null && tipoScommessa != null)
                {
                    // Unlike the other getters, this returns a new list. ToList copies only the
                    // events whose CodiceTipoScommessa equals tipoScommessa.Codice, so edits to
                    // the result do not reach the tree until SetAvvenimenti assigns it. Only the
                    // Codice of each argument is used for the lookup; at every level the first
                    // item with a matching code is taken.
                    return NavigatorService.StaticNavigation?.Sports?.Where(q => q.Codice == sport.Codice)?.FirstOrDefault()?.GruppoManifestaziones?.Where(q => q.Codice == gruppoManifestazione.Codice)?.FirstOrDefault()?.Manifestaziones?.Where(q => q.Codice == manifestazione.Codice)?.FirstOrDefault()?.Avvenimentos?.Where(q => q.CodiceTipoScommessa == tipoScommessa.Codice)?.ToList();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns all the List of Diario Models contained in NavigationModel.StaticNavigation.Diarios
        /// </summary>
        internal static List<DiarioModel> GetDiario()
        {
            try
            {
                // Returns the stored Diarios list itself, which SetDiario edits in place.
                return NavigatorService.StaticNavigation?.Diarios;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns all the List of Tipo Scommessa Models contained in NavigationModel.StaticNavigation.Sports[codiceDisciplina].GruppoManifestaziones[codiceGruppoManifestazione].Manifestaziones[codiceManifestazione].GruppoTipoScommessas[codiceGruppoTipoScommessa].TipoScommessas
        /// </summary>
        internal static List<TipoScommessaModel> GetTipiScommesse(int? codiceDisciplina, int? codiceGruppoManifestazione, int? codiceManifestazione, int? codiceGruppoTipoScommessa)
        {
            try
            {
                if (codiceDisciplina != null && codiceGruppoManifestazione != null && codiceManifestazione != null && codiceGruppoTipoScommessa != null)
                {
                    // Returns the group's own TipoScommessas list, so SetTipiScommesse edits it in
                    // place. The result is null when the group or its list is missing.
                    var gruppoTipoScommessa = GetGruppoTipoScommessa(codiceDisciplina, codiceGruppoManifestazione, codiceManifestazione, codiceGruppoTipoScommessa);
                    if (gruppoTipoScommessa != null)
                        return gruppoTipoScommessa?.TipoScommessas;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns all the List of Tipo Scommessa Models contained in the first Gruppo Tipo Scommessa of NavigationModel.StaticNavigation.SportsVirtual[siglaSport]
        /// </summary>
        internal static List<TipoScommessaModel> GetTipiScommesseVirtual(string siglaSport)
        {
            try
            {
                if (siglaSport != null)
                {
                    // Returns the TipoScommessas of the first bet-type group of the first
                    // manifestazione of the first group of the virtual sport.
                    var gruppoTipoScommessa = GetGruppoTipoScommessaVirtual(siglaSport);
                    if (gruppoTipoScommessa != null)
                        return gruppoTipoScommessa?.TipoScommessas;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns all the List of Filtro Tipo Scommessa Models contained in NavigationModel.StaticNavigation.Sports[codiceDisciplina].GruppoManifestaziones[codiceGruppoManifestazione].Manifestaziones[codiceManifestazione].GruppoTipoScommessas[codiceGruppoTipoScommessa].FiltroTipoScommessas
        /// </summary>
        internal static List<FiltroTipoScommessaModel> GetFiltriTipiScommesse(int? codiceDisciplina, int? codiceGruppoManifestazione, int? codiceManifestazione, int? codiceGruppoTipoScommessa)
        {
            try
            {
                if (codiceDisciplina != null && codiceGruppoManifestazione != null && codiceManifestazione != null && codiceGruppoTipoScommessa != null)
                {
                    // Returns the group's own FiltroTipoScommessas list, or null when the group is
                    // missing.
                    var gruppoTipoScommessa = GetGruppoTipoScommessa(codiceDisciplina, codiceGruppoManifestazione, codiceManifestazione, codiceGruppoTipoScommessa);
                    if (gruppoTipoScommessa != null)
                        return gruppoTipoScommessa?.FiltroTipoScommessas;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        #endregion

        #region Setters

        /// <summary>
        /// Sets all the List of Sport Models contained in NavigationModel.StaticNavigation.Sports
        /// </summary>
        internal static void SetSports(IList<SportModel> models)
        {
            try
            {
                // A null or empty input leaves the stored list untouched, so this method never
                // clears Sports.
                if (models?.Count >= 1)
                {
                    // Works on the list already in the tree when there is one, so the edits below
                    // happen in place. The final update matters when a new list had to be created
                    // here.
                    var navigationAllSports = GetSports() ?? new List<SportModel>();
                    // count is the input position of the current item. A new item is inserted at
                    // that index, or appended once the index passes the end of the list.
                    int count = 0;
                    foreach (var model in models)
                    {
                        var navigationModel = navigationAllSports?.Where(q => q.Codice == model.Codice)?.FirstOrDefault();
                        if (navigationModel == null)
                        {
                            // Trace with stored [A, B, C] and input [B, D]. B matches, its scalar
                            // values are copied in, and count becomes 1. D is new and 1 < 3, so it
                            // is inserted at index 1, giving [A, D, B, C]. The removal then drops
                            // A and C, leaving [D, B].
                            if (count >= navigationAllSports.Count)
                                navigationAllSports.Add(model);
                            else
                                navigationAllSports.Insert(count, model);
                        }
                        else
                        {
                            // Copy writes only scalar and string properties. The stored object
                            // keeps its identity and its nested lists, such as the
                            // GruppoManifestaziones already loaded for it. If a code repeats in
                            // the input, the first occurrence is added and the later one is copied
                            // onto it.
                            Copy(model, navigationModel);
                        }
                        count += 1;
                    }

                    //remove not more existent
                    navigationAllSports.RemoveAll(q => models.All(r => r.Codice != q.Codice));

                    // By this point only items whose Codice appears in the input remain. Matched
                    // items keep their earlier relative order: stored [A, B] merged with input [B,
                    // A] stays [A, B].
                    UpdateNavigationSports(navigationAllSports);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private static void UpdateNavigationSports(List<SportModel> sports)
        {
            try
            {
                // Unlike SetSportsLive, SetSportsVirtual and SetDiario, this creates a
                // NavigationModel when none exists, so Sports can be the first part of the tree to
                // be stored.
                var navigationModel = NavigatorService.StaticNavigation ?? new NavigationModel();
                if (navigationModel != null)
                    navigationModel.Sports = sports;
                // Assigning back stores a newly created model. For an existing model it is the
                // same reference.
                NavigatorService.StaticNavigation = navigationModel;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sets all the List of Sport Models contained in NavigationModel.StaticNavigation.SportsTop
        /// </summary>
        internal static void SetSportsTop(IList<SportModel> models)
        {
            try
            {
                // Same merge as SetSports, applied to SportsTop. An empty input changes nothing.
                if (models?.Count >= 1)
                {
                    var navigationAllSports = GetSportsTop() ?? new List<SportModel>();
                    int count = 0;
                    foreach (var model in models)
                    {
                        // Matched by Codice, and the first stored match is updated in place.
                        var navigationModel = navigationAllSports?.Where(q => q.Codice == model.Codice)?.FirstOrDefault();
                        if (navigationModel == null)
                        {
                            if (count >= navigationAllSports.Count)
                                navigationAllSports.Add(model);
                            else
                                navigationAllSports.Insert(count, model);
                        }
                        else
                        {
                            Copy(model, navigationModel);
                        }
                        count += 1;
                    }

                    //remove not more existent
                    navigationAllSports.RemoveAll(q => models.All(r => r.Codice != q.Codice));

                    // Like SetSports, this creates the NavigationModel when it is missing, so the
                    // merged list is always stored.
                    UpdateNavigationSportsTop(navigationAllSports);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private static void UpdateNavigationSportsTop(List<SportModel> sports)
        {
            try
            {
                // Same creation rule as UpdateNavigationSports, but only SportsTop is set.
                var navigationModel = NavigatorService.StaticNavigation ?? new NavigationModel();
                if (navigationModel != null)
                    navigationModel.SportsTop = sports;
                NavigatorService.StaticNavigation = navigationModel;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sets the List of live Avvenimento Models of the provided codiceDisciplina contained in AvvenimentiGroupLive
        /// </summary>
        internal static void SetAvvenimentiLive(int? codiceDisciplina, IList<AvvenimentoModel> models)
        {
            try
            {
                // The merge depends on GetAvvenimentiLive having created the cache group for
                // codiceDisciplina. The lookup at the end finds that group and attaches the result
                // to it.
                if (models?.Count >= 1)
                {
                    // When the cache already held events, this is that same list and the merge
                    // edits it in place. When the cache was empty, the getter rebuilt the list
                    // from SportsLive, and only the assignment at the end stores it.
                    var avvenimentos = GetAvvenimentiLive(codiceDisciplina) ?? new List<AvvenimentoModel>();
                    int count = 0;
                    foreach (var model in models)
                    {
                        // Events are matched and pruned by NumeroAvvenimento, not by Codice.
                        var navigationModel = avvenimentos.Where(q => q.NumeroAvvenimento == model.NumeroAvvenimento)?.FirstOrDefault();
                        if (navigationModel == null)
                        {
                            if (count >= avvenimentos.Count)
                                avvenimentos.Add(model);
                            else
                                avvenimentos.Insert(count, model);
                        }
                        else
                        {
                            Copy(model, navigationModel);
                        }
                        count += 1;
                    }

                    //remove not more existent
                    avvenimentos.RemoveAll(q => models.All(r => r.NumeroAvvenimento != q.NumeroAvvenimento));

                    // Attaching the list here is what makes a rebuilt list persist in the cache.
                    // For a list that was already cached it is the same reference.
                    var groupAvvenimentoLive = AvvenimentiGroupLive?.FirstOrDefault(q => q.CodiceDisciplina == codiceDisciplina);
                    if (groupAvvenimentoLive != null)
                        groupAvvenimentoLive.Avvenimentos = avvenimentos;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sets the List of virtual Avvenimento Models of the provided siglaSport and codiceTipoScommessa contained in AvvenimentiGroupVirtual
        /// </summary>
        internal static void SetAvvenimentiVirtual(string siglaSport, int? codiceTipoScommessa, IList<AvvenimentoModel> models)
        {
            try
            {
                if (models?.Count >= 1)
                {
                    // Relies on GetAvvenimentiVirtual to have created the group for this
                    // siglaSport and codiceTipoScommessa pair.
                    var avvenimentos = GetAvvenimentiVirtual(siglaSport, codiceTipoScommessa) ?? new List<AvvenimentoModel>();
                    int count = 0;
                    foreach (var model in models)
                    {
                        // Matched by NumeroAvvenimento. Inserts use the same index rule as the
                        // other setters.
                        var navigationModel = avvenimentos.Where(q => q.NumeroAvvenimento == model.NumeroAvvenimento)?.FirstOrDefault();
                        if (navigationModel == null)
                        {
                            if (count >= avvenimentos.Count)
                                avvenimentos.Add(model);
                            else
                                avvenimentos.Insert(count, model);
                        }
                        else
                        {
                            Copy(model, navigationModel);
                        }
                        count += 1;
                    }

                    //remove not more existent
                    avvenimentos.RemoveAll(q => models.All(r => r.NumeroAvvenimento != q.NumeroAvvenimento));

                    // Finds the group by the same pair of keys the getter used, so the merged list
                    // lands in the same slot it was read from.
                    var groupAvvenimentoVirtual = AvvenimentiGroupVirtual?.FirstOrDefault(q => q.SiglaSport == siglaSport && q.CodiceTipoScommessa == codiceTipoScommessa);
                    if (groupAvvenimentoVirtual != null)
                        groupAvvenimentoVirtual.Avvenimentos = avvenimentos;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sets all the List of Sport Models contained in NavigationModel.StaticNavigation.SportsLive
        /// </summary>
        internal static void SetSportsLive(IList<SportModel> models)
        {
            try
            {
                // Same merge as SetSports, applied to SportsLive. An empty input changes nothing.
                if (models?.Count >= 1)
                {
                    var navigationAllSports = GetSportsLive() ?? new List<SportModel>();
                    int count = 0;
                    foreach (var model in models)
                    {
                        // Matched by Codice, and the first stored match is updated in place.
                        var navigationModel = navigationAllSports?.Where(q => q.Codice == model.Codice)?.FirstOrDefault();
                        if (navigationModel == null)
                        {
                            if (count >= navigationAllSports.Count)
                                navigationAllSports.Add(model);
                            else
                                navigationAllSports.Insert(count, model);
                        }
                        else
                        {
                            Copy(model, navigationModel);
                        }
                        count += 1;
                    }

                    //remove not more existent
                    navigationAllSports.RemoveAll(q => models.All(r => r.Codice != q.Codice));

                    // The list is stored only if StaticNavigation exists. With no NavigationModel
                    // yet, the getter returned null, the merge built a new list, and that list is
                    // not kept anywhere.
                    var navigation = NavigatorService.StaticNavigation;
                    if (navigation != null)
                        navigation.SportsLive = navigationAllSports;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Retuns all the List of Sport Models contained in NavigationModel.StaticNavigation.SportsVirtual
        /// </summary>
        internal static List<SportModel> GetSportsVirtual()
        {
            try
            {
                // Returns the stored SportsVirtual list itself. It is the only sport list keyed by
                // Sigla instead of Codice.
                return NavigatorService.StaticNavigation?.SportsVirtual;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Sets all the List of Sport Models contained in NavigationModel.StaticNavigation.SportsVirtual
        /// </summary>
        internal static void SetSportsVirtual(IList<SportModel> models)
        {
            try
            {
                if (models?.Count >= 1)
                {
                    // Same merge as SetSports, but keyed by Sigla.
                    var navigationAllSports = GetSportsVirtual() ?? new List<SportModel>();
                    int count = 0;
                    foreach (var model in models)
                    {
                        // Matched and pruned by Sigla. A null Sigla matches another null Sigla.
                        var navigationModel = navigationAllSports?.Where(q => q.Sigla == model.Sigla)?.FirstOrDefault();
                        if (navigationModel == null)
                        {
                            if (count >= navigationAllSports.Count)
                                navigationAllSports.Add(model);
                            else
                                navigationAllSports.Insert(count, model);
                        }
                        else
                        {
                            Copy(model, navigationModel);
                        }
                        count += 1;
                    }

                    //remove not more existent
                    navigationAllSports.RemoveAll(q => models.All(r => r.Sigla != q.Sigla));

                    // As in SetSportsLive, nothing is stored when StaticNavigation is null.
                    var navigation = NavigatorService.StaticNavigation;
                    if (navigation != null)
                        navigation.SportsVirtual = navigationAllSports;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sets all the List of Gruppo Manifestazione Models contained in NavigationModel.StaticNavigation.Sports[codiceDisciplina].GruppoManifestaziones
        /// </summary>
        internal static void SetGruppiManifestazioni(int? codiceDisciplina, IList<GruppoManifestazioneModel> models)
        {
            try
            {
                // Both a null codiceDisciplina and a null or empty input leave the stored groups
                // unchanged.
                if (codiceDisciplina != null)
                {
                    if (models?.Count >= 1)
                    {
                        // Edits the sport's own group list in place when the list exists.
                        // Otherwise a new list is merged and attached by the update call.
                        var navigationAllGruppoManifestaziones = GetGruppiManifestazioni(codiceDisciplina) ?? new List<GruppoManifestazioneModel>();
                        int count = 0;
                        foreach (var model in models)
                        {
                            // Groups are matched by Codice, and the first stored match receives
                            // the new scalar values.
                            var navigationModel = navigationAllGruppoManifestaziones?.Where(q => q.Codice == model.Codice)?.FirstOrDefault();
                            if (navigationModel == null)
                            {
                                if (count >= navigationAllGruppoManifestaziones.Count)
                                    navigationAllGruppoManifestaziones.Add(model);
                                else
                                    navigationAllGruppoManifestaziones.Insert(count, model);
                            }
                            else
                            {
                                Copy(model, navigationModel);
                            }
                            count += 1;
                        }
                        //remove not more existent
                        navigationAllGruppoManifestaziones?.RemoveAll(q => q.Codice != 0 && models.All(r => r.Codice != q.Codice));

                        // The removal just above spares every stored group whose Codice is 0, even
                        // when the input lacks it. All other codes missing from the input are
                        // dropped. Example: stored [0, 5, 7] and input [5] leave [0, 5].
                        UpdateNavigationGruppiManifestazioni(codiceDisciplina, navigationAllGruppoManifestaziones);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private static void UpdateNavigationGruppiManifestazioni(int? codiceDisciplina, List<GruppoManifestazioneModel> gruppoManifestaziones)
        {
            try
            {
                if (codiceDisciplina != null)
                {
                    // When the sport is not in Sports, the list is not stored, because nothing
                    // here creates the sport.
                    var navigationModel = GetSport(codiceDisciplina);
                    if (navigationModel != null)
                        navigationModel.GruppoManifestaziones = gruppoManifestaziones;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sets all the List of Manifestazione Models contained in NavigationModel.StaticNavigation.Sports[codiceDisciplina].GruppoManifestaziones[codiceGruppoManifestazione].Manifestaziones
        /// </summary>
        internal static void SetManifestazioni(int? codiceDisciplina, int? codiceGruppoManifestazione, IList<ManifestazioneModel> models)
        {
            try
            {
                // All three levels must be known. A null key or an empty input leaves the stored
                // manifestazioni untouched.
                if (codiceDisciplina != null && codiceGruppoManifestazione != null)
                {
                    if (models?.Count >= 1)
                    {
                        // Returns the stored list of the matched group when one exists, so the
                        // merge below happens in place.
                        var navigationAllManifestaziones = GetManifestazioni(codiceDisciplina, codiceGruppoManifestazione) ?? new List<ManifestazioneModel>();
                        int count = 0;
                        foreach (var model in models)
                        {
                            // Matched by Codice, and the first stored match is updated in place.
                            var navigationModel = navigationAllManifestaziones?.Where(q => q.Codice == model.Codice)?.FirstOrDefault();
                            if (navigationModel == null)
                            {
                                if (count >= navigationAllManifestaziones.Count)
                                    navigationAllManifestaziones.Add(model);
                                else
                                    navigationAllManifestaziones.Insert(count, model);
                            }
                            else
                            {
                                Copy(model, navigationModel);
                            }
                            count += 1;
                        }

                        //remove not more existent
                        navigationAllManifestaziones?.RemoveAll(q => q.Codice != 0 && models.All(r => r.Codice != q.Codice));

                        // As with groups, the removal above keeps stored items whose Codice is 0
                        // even when they are missing from the input.
                        UpdateNavigationManifestazioni(codiceDisciplina, codiceGruppoManifestazione, navigationAllManifestaziones);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private static void UpdateNavigationManifestazioni(int? codiceDisciplina, int? codiceGruppoManifestazione, List<ManifestazioneModel> manifestaziones)
        {
            try
            {
                if (codiceDisciplina != null && codiceGruppoManifestazione != null)
                {
                    // When the group is missing, the merged list is not stored.
                    var navigationModel = GetGruppoManifestazione(codiceDisciplina, codiceGruppoManifestazione);
                    if (navigationModel != null)
                        navigationModel.Manifestaziones = manifestaziones;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sets the List of Gruppo Tipo Scommessa Models contained in NavigationModel.StaticNavigation.Sports[codiceDisciplina].GruppoManifestaziones[codiceGruppoManifestazione].Manifestaziones[codiceManifestazione].GruppoTipoScommessas
        /// </summary>
        internal static void SetGruppiTipiScommesse(int? codiceDisciplina, int? codiceGruppoManifestazione, int? codiceManifestazione, IList<GruppoTipoScommessaModel> models)
        {
            try
            {
                // All three keys must be set. Otherwise nothing happens.
                if (codiceDisciplina != null && codiceGruppoManifestazione != null && codiceManifestazione != null)
                {
                    if (models?.Count >= 1)
                    {
                        // Edits the manifestazione's own list in place when it exists.
                        var navigationAllGruppoTipoScommesse = GetGruppiTipiScommesse(codiceDisciplina, codiceGruppoManifestazione, codiceManifestazione) ?? new List<GruppoTipoScommessaModel>();
                        int count = 0;
                        foreach (var model in models)
                        {
                            // Matched by Codice, and the first stored match is updated in place.
                            var navigationModel = navigationAllGruppoTipoScommesse?.Where(q => q.Codice == model.Codice)?.FirstOrDefault();
                            if (navigationModel == null)
                            {
                                if (count >= navigationAllGruppoTipoScommesse.Count)
                                    navigationAllGruppoTipoScommesse.Add(model);
                                else
                                    navigationAllGruppoTipoScommesse.Insert(count, model);
                            }
                            else
                            {
                                Copy(model, navigationModel);
                            }
                            count += 1;
                        }
                        //remove not more existent
                        navigationAllGruppoTipoScommesse.RemoveAll(q => models.All(r => r.Codice != q.Codice));

                        // This removal has no exemption for Codice 0, so every code missing from
                        // the input is dropped.
                        UpdateNavigationGruppiTipiScommesse(codiceDisciplina, codiceGruppoManifestazione, codiceManifestazione, navigationAllGruppoTipoScommesse);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private static void UpdateNavigationGruppiTipiScommesse(int? codiceDisciplina, int? codiceGruppoManifestazione, int? codiceManifestazione, List<GruppoTipoScommessaModel> gruppoTipoScommessas)
        {
            try
            {
                if (codiceDisciplina != null && codiceGruppoManifestazione != null && codiceManifestazione != null)
                {
                    // Needed when the manifestazione had no bet-type group list yet, because the
                    // merge then built a new list that is attached only here.
                    var navigationModel = GetManifestazione(codiceDisciplina, codiceGruppoManifestazione, codiceManifestazione);
                    if (navigationModel != null)
                        navigationModel.GruppoTipoScommessas = gruppoTipoScommessas;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private static void UpdateNavigationTipiScommesse(int? codiceDisciplina, int? codiceGruppoManifestazione, int? codiceManifestazione, int? codiceGruppoTipoScommessa, List<TipoScommessaModel> tipoScommessas)
        {
            try
            {
                if (codiceDisciplina != null && codiceGruppoManifestazione != null && codiceManifestazione != null && codiceGruppoTipoScommessa != null)
                {
                    // Called by SetTipiScommesse. When the group had no TipoScommessas list, the
                    // merge built a new one, and this assignment attaches it.
                    var navigationModel = GetGruppoTipoScommessa(codiceDisciplina, codiceGruppoManifestazione, codiceManifestazione, codiceGruppoTipoScommessa);
                    if (navigationModel != null)
                        navigationModel.TipoScommessas = tipoScommessas;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private static void UpdateNavigationTipiScommesseVirtual(string siglaSport, List<TipoScommessaModel> tipoScommessas)
        {
            try
            {
                if (siglaSport != null)
                {
                    // Writes to the first bet-type group of the first manifestazione of the first
                    // group of the virtual sport, the same slot that GetTipiScommesseVirtual
                    // reads.
                    var navigationModel = GetGruppoTipoScommessaVirtual(siglaSport);
                    if (navigationModel != null)
                        navigationModel.TipoScommessas = tipoScommessas;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private static void UpdateNavigationFiltriTipiScommesse(int? codiceDisciplina, int? codiceGruppoManifestazione, int? codiceManifestazione, int? codiceGruppoTipoScommessa, List<FiltroTipoScommessaModel> filtroTipoScommessas)
        {
            try
            {
                if (codiceDisciplina != null && codiceGruppoManifestazione != null && codiceManifestazione != null && codiceGruppoTipoScommessa != null)
                {
                    // Called by SetFiltriTipiScommesse. A missing group leaves nothing stored.
                    var navigationModel = GetGruppoTipoScommessa(codiceDisciplina, codiceGruppoManifestazione, codiceManifestazione, codiceGruppoTipoScommessa);
                    if (navigationModel != null)
                        navigationModel.FiltroTipoScommessas = filtroTipoScommessas;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sets all Avvenimento Models of provided parameter to NavigationModel.StaticNavigation
        /// </summary>
        internal static void SetAvvenimenti(SportModel sport, GruppoManifestazioneModel gruppoManifestazione, ManifestazioneModel manifestazione, TipoScommessaModel tipoScommessa, IList<AvvenimentoModel> models)
        {
            try
            {
                // tipoScommessa is not checked here. When it is null, GetAvvenimenti returns null
                // and the merge starts from an empty list.
                if (sport != null && gruppoManifestazione != null && manifestazione != null)
                {
                    if (models?.Count >= 1)
                    {
                        // This list is a filtered copy of the stored events, so Add, Insert and
                        // RemoveAll below do not touch the tree until the assignment at the end.
                        var navigationAllAvvenimentos = GetAvvenimenti(sport, gruppoManifestazione, manifestazione, tipoScommessa) ?? new List<AvvenimentoModel>();
                        int count = 0;
                        foreach (var model in models)
                        {
                            // Matched by NumeroAvvenimento, and the first match is updated in
                            // place through Copy.
                            var navigationModel = navigationAllAvvenimentos?.Where(q => q.NumeroAvvenimento == model.NumeroAvvenimento)?.FirstOrDefault();
                            if (navigationModel == null)
                            {
                                if (count >= navigationAllAvvenimentos.Count)
                                    navigationAllAvvenimentos.Add(model);
                                else
                                    navigationAllAvvenimentos.Insert(count, model);
                            }
                            else
                            {
                                Copy(model, navigationModel);
                            }
                            count += 1;
                        }
                        //remove not more existent
                        navigationAllAvvenimentos.RemoveAll(q => models.All(r => r.NumeroAvvenimento != q.NumeroAvvenimento));
                        // The assigned list holds only items whose NumeroAvvenimento appears in
                        // models, and it replaces the whole Avvenimentos list of the
                        // manifestazione argument. Stored events of other bet types were filtered
                        // out of the copy, so they are not in the new list. The write goes to the
                        // argument object, not to the instance that GetAvvenimenti found by code.
                        manifestazione.Avvenimentos = navigationAllAvvenimentos;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sets all List of Diario Models of provided parameter to NavigationModel.StaticNavigation.Diarios
        /// </summary>
        internal static void SetDiario(IList<DiarioModel> models)
        {
            try
            {
                // Same merge pattern keyed by Codice. An empty input leaves Diarios untouched.
                if (models?.Count >= 1)
                {
                    var navigationAllDiarios = GetDiario() ?? new List<DiarioModel>();
                    int count = 0;
                    foreach (var model in models)
                    {

                        // Matched by Codice, and the first stored match is updated in place.
                        var navigationModel = navigationAllDiarios?.Where(q => q.Codice == model.Codice)?.FirstOrDefault();
                        if (navigationModel == null)
                        {
                            if (count >= navigationAllDiarios.Count)
                                navigationAllDiarios.Add(model);
                            else
                                navigationAllDiarios.Insert(count, model);
                        }
                        else
                        {
                            Copy(model, navigationModel);
                        }
                        count += 1;
                    }
                    //remove not more existent
                    navigationAllDiarios.RemoveAll(q => models.All(r => r.Codice != q.Codice));

                    // Nothing is stored when StaticNavigation is null, as in SetSportsLive.
                    var navigation = NavigatorService.StaticNavigation;
                    if (navigation != null)
                        navigation.Diarios = navigationAllDiarios;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sets the List of Tipo Scommessa Models contained in NavigationModel.StaticNavigation.Sports[codiceDisciplina].GruppoManifestaziones[codiceGruppoManifestazione].Manifestaziones[codiceManifestazione].GruppoTipoScommessas[codiceGruppoTipoScommessa].TipoScommessas
        /// </summary>
        internal static void SetTipiScommesse(int? codiceDisciplina, int? codiceGruppoManifestazione, int? codiceManifestazione, int? codiceGruppoTipoScommessa, IList<TipoScommessaModel> models)
        {
            try
            {
                // All four keys must be set and the input must be non-empty. Otherwise the stored
                // bet types stay as they are.
                if (codiceDisciplina != null && codiceGruppoManifestazione != null && codiceManifestazione != null && codiceGruppoTipoScommessa != null)
                {
                    if (models?.Count >= 1)
                    {
                        var navigationAllTipoScommesse = GetTipiScommesse(codiceDisciplina, codiceGruppoManifestazione, codiceManifestazione, codiceGruppoTipoScommessa) ?? new List<TipoScommessaModel>();
                        int count = 0;
                        foreach (var model in models)
                        {
                            // The key is Codice plus InfoAggiuntiva compared after ToLower. Stored
                            // (1, "Ab") and input (1, "ab") count as the same item and are
                            // updated. Input (1, null) matches only a stored item with a null
                            // InfoAggiuntiva, so it would be inserted as a new entry.
                            var navigationModel = navigationAllTipoScommesse?.Where(q => q.Codice == model.Codice && q.InfoAggiuntiva?.ToLower() == model.InfoAggiuntiva?.ToLower())?.FirstOrDefault();
                            if (navigationModel == null)
                            {
                                if (count >= navigationAllTipoScommesse.Count)
                                    navigationAllTipoScommesse.Add(model);
                                else
                                    navigationAllTipoScommesse.Insert(count, model);
                            }
                            else
                            {
                                Copy(model, navigationModel);
                            }
                            count += 1;
                        }
                        //remove not more existent
                        navigationAllTipoScommesse.RemoveAll(q => models.All(r => r.Codice != q.Codice || r.InfoAggiuntiva?.ToLower() != q.InfoAggiuntiva?.ToLower()));

                        // The removal above uses the same pair key. A stored item survives only if
                        // some input item has both its Codice and its lowered InfoAggiuntiva.
                        UpdateNavigationTipiScommesse(codiceDisciplina, codiceGruppoManifestazione, codiceManifestazione, codiceGruppoTipoScommessa, navigationAllTipoScommesse);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sets the List of Tipo Scommessa Models contained in the first Gruppo Tipo Scommessa of NavigationModel.StaticNavigation.SportsVirtual[siglaSport]
        /// </summary>
        internal static void SetTipiScommesseVirtual(string siglaSport, IList<TipoScommessaModel> models)
        {
            try
            {
                // A null siglaSport or an empty input leaves the virtual bet types unchanged.
                if (siglaSport != null)
                {
                    if (models?.Count >= 1)
                    {
                        var navigationAllTipoScommesse = GetTipiScommesseVirtual(siglaSport) ?? new List<TipoScommessaModel>();
                        int count = 0;
                        foreach (var model in models)
                        {
                            // Virtual bet types match on Codice alone. InfoAggiuntiva is not part
                            // of the key here, unlike SetTipiScommesse.
                            var navigationModel = navigationAllTipoScommesse?.Where(q => q.Codice == model.Codice)?.FirstOrDefault();
                            if (navigationModel == null)
                            {
                                if (count >= navigationAllTipoScommesse.Count)
                                    navigationAllTipoScommesse.Add(model);
                                else
                                    navigationAllTipoScommesse.Insert(count, model);
                            }
                            else
                            {
                                Copy(model, navigationModel);
                            }
                            count += 1;
                        }
                        //remove not more existent
                        navigationAllTipoScommesse.RemoveAll(q => models.All(r => r.Codice != q.Codice));

                        // Stores the list on the same first bet-type group that
                        // GetTipiScommesseVirtual read it from.
                        UpdateNavigationTipiScommesseVirtual(siglaSport, navigationAllTipoScommesse);
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Sets the List of Fitro Tipo Scommessa Models contained in NavigationModel.StaticNavigation.Sports[codiceDisciplina].GruppoManifestaziones[codiceGruppoManifestazione].Manifestaziones[codiceManifestazione].GruppoTipoScommessas[codiceGruppoTipoScommessa].FiltroTipoScommessas
        /// </summary>
        internal static void SetFiltriTipiScommesse(int? codiceDisciplina, int? codiceGruppoManifestazione, int? codiceManifestazione, int? codiceGruppoTipoScommessa, IList<FiltroTipoScommessaModel> models)
        {
            try
            {
                // The list starts empty and is passed to the update even when the merge is
                // skipped. With all four keys set and a null or empty input, the group's
                // FiltroTipoScommessas is replaced by this empty list, so unlike the other setters
                // an empty input clears the stored list here.
                var navigationAllFiltriTipoScommesses = new List<FiltroTipoScommessaModel>();

                if (codiceDisciplina != null && codiceGruppoManifestazione != null && codiceManifestazione != null && codiceGruppoTipoScommessa != null)
                {
                    if (models?.Count >= 1)
                    {
                        navigationAllFiltriTipoScommesses = GetFiltriTipiScommesse(codiceDisciplina, codiceGruppoManifestazione, codiceManifestazione, codiceGruppoTipoScommessa) ?? new List<FiltroTipoScommessaModel>();
                        int count = 0;
                        foreach (var model in models)
                        {
                            // Filters are matched by Codice only, and the first stored match is
                            // updated in place.
                            var navigationModel = navigationAllFiltriTipoScommesses?.Where(q => q.Codice == model.Codice)?.FirstOrDefault();
                            if (navigationModel == null)
                            {
                                if (count >= navigationAllFiltriTipoScommesses.Count)
                                    navigationAllFiltriTipoScommesses.Add(model);
                                else
                                    navigationAllFiltriTipoScommesses.Insert(count, model);
                            }
                            else
                            {
                                Copy(model, navigationModel);
                            }
                            count += 1;
                        }
                        //remove not more existent
                        navigationAllFiltriTipoScommesses.RemoveAll(q => models.All(r => r.Codice != q.Codice));
                    }
                }

                // With any key null, the update method's own key check means nothing is written.
                UpdateNavigationFiltriTipiScommesse(codiceDisciplina, codiceGruppoManifestazione, codiceManifestazione, codiceGruppoTipoScommessa, navigationAllFiltriTipoScommesses);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion
        #region Others

        /// <summary>
        /// Retuns the Sport Model with provided codiceDisciplina if exists else null
        /// </summary>
        internal static SportModel GetSport(int? codiceDisciplina)
        {
            try
            {
                if (codiceDisciplina != null)
                {
                    // Searches Sports only. Live and virtual sports are found by GetSportLive and
                    // GetSportVirtual.
                    return GetSports()?.FirstOrDefault(q => q.Codice == codiceDisciplina);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns the live Sport Model with provided codiceDisciplina if exists else null
        /// </summary>
        private static SportModel GetSportLive(int? codiceDisciplina)
        {
            try
            {
                if (codiceDisciplina != null)
                {
                    // Searches SportsLive by Codice. This private helper is called by
                    // GetAvvenimentiLive to seed the live event cache.
                    return GetSportsLive()?.FirstOrDefault(q => q.Codice == codiceDisciplina);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns the Sport Model with provided siglaSport if exists else null
        /// </summary>
        internal static SportModel GetSportVirtual(string sigla)
        {
            try
            {
                if (sigla != null)
                {
                    // Searches SportsVirtual by Sigla, with an exact, case-sensitive string
                    // comparison.
                    return GetSportsVirtual()?.FirstOrDefault(q => q.Sigla == sigla);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns the Manifestazione Model with provided codiceDisciplina and codiceGruppoManifestazione and codiceManifestazione if exists else null
        /// </summary>
        internal static ManifestazioneModel GetManifestazione(int? codiceDisciplina, int? codiceGruppoManifestazione, int? codiceManifestazione)
        {
            try
            {
                if (codiceDisciplina != null && codiceGruppoManifestazione != null && codiceManifestazione != null)
                {
                    // Matches by Codice, and the first match wins. Each call walks the tree again
                    // from Sports.
                    return GetManifestazioni(codiceDisciplina, codiceGruppoManifestazione)?.FirstOrDefault(q => q.Codice == codiceManifestazione);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Retuns the first Manifestazione Model of the virtual Sport with provided siglaSport if exists else null
        /// </summary>
        internal static ManifestazioneModel GetManifestazioneVirtual(string siglaSport)
        {
            try
            {
                if (siglaSport != null)
                {
                    // Always the first manifestazione of the first group, because the virtual path
                    // has no key below the sport.
                    return GetManifestazioniVirtual(siglaSport)?.FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Copies the properties of the same name from provide object to following one
        /// </summary>
        public static bool Copy(object source, object destination)
        {
            try
            {
                // Returns true whenever both objects are non-null, even if no property name
                // matched. It returns false for a null argument or a caught exception.
                if (source != null && destination != null)
                {
                    // Properties come from the runtime type of source and are matched by name on
                    // the runtime type of destination, so the two objects may be of different
                    // classes.
                    foreach (PropertyInfo property in source.GetType().GetProperties())
                    {
                        // Nested models and collections are skipped, so a merge refreshes an
                        // item's own fields without replacing its child lists.
                        if (IsScalarProperty(property))
                        {
                            PropertyInfo destinationProperty = GetProperty(property.Name, destination);
                            // Read-only destination properties are skipped. If a value does not
                            // fit the destination property's type, SetValue throws, the catch
                            // returns false, and properties already written stay written.
                            if (destinationProperty != null && destinationProperty.CanWrite)
                            {
                                var value = property.GetValue(source);
                                destinationProperty.SetValue(destination, value);
                            }
                        }
                    }
                    // Reached after every scalar property with a matching writable destination has
                    // been copied.
                    return true;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// Tells whether the property holds a scalar value (not a class other than string, and not a collection)
        /// </summary>
        private static bool IsScalarProperty(PropertyInfo property)
        {
            try
            {
                if (property != null)
                {
                    var propertyType = property.PropertyType;
                    // Value types, including enums and nullable types such as int?, have IsClass
                    // false and pass the test. String is a class, so it is let through explicitly.
                    var isClass = propertyType.GetTypeInfo().IsClass;
                    var isString = propertyType == typeof(string);
                    // The name test catches interface types, which are not classes. A property
                    // typed IList<T> has the type name IList`1 and is rejected. An interface type
                    // whose name contains none of the three strings passes, and its reference is
                    // copied.
                    var isCollection = new string[] { "ICollection", "IEnumerable", "IList" }.Any(q => propertyType.Name.Contains(q));
                    return (!isClass || isString) && (!isCollection);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// Gets the metatada of the property from provided source
        /// </summary>
        private static PropertyInfo GetProperty(string name, object destination)
        {
            try
            {
                if (destination != null)
                {
                    // Type.GetProperties without flags returns the public properties. The first
                    // one with an exact, case-sensitive name match is used, and null means Copy
                    // skips the property.
                    return destination.GetType().GetProperties().Where(q => q.Name == name).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        #endregion
    }
}
