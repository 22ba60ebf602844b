/*
 * Keeps the horse-racing slip as a list of race groups, each holding bet types that in turn hold
 * the runners' odds. Every read and write goes through GetScommesseIppica and SetScommesseIppica,
 * which choose the combinations-being-built store or the slip of the given type by the incomplete
 * flag. Each change reads the whole list, edits it and writes it back as a whole. GetCorsa and
 * GetTipoScommessa build the keys an odd is filed under, and StessaCorsa matches races. Public
 * methods hand any exception to App.ManageException and return a default.
 */
using App.Interfaces;
using App.Models;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Services
{
    /// <summary>
    /// The slip of horse-racing bets: each ScommessaGroupModel holds one race (Corsa) with the
    /// bet types chosen on it (TipoScommessaIppicas), each with its chosen runners (Eventos).
    /// Combination bets still being built are kept apart (GetScommesseSCIncomplete).
    /// </summary>
    public partial class NavigatorService
    {
        private static IList<ScommessaGroupModel> GetScommesseIppica(Carrello tipoCarrello, bool incomplete)
        {
            return incomplete ? GetScommesseSCIncomplete() : GetScommessas(tipoCarrello);
        }

        private static void SetScommesseIppica(IList<ScommessaGroupModel> scommesse, Carrello tipoCarrello, bool incomplete)
        {
            // Writes must reach the store the list was read from, so callers pass the same
            // incomplete flag and cart type here as to GetScommesseIppica.
            if (incomplete)
                SetScommesseSCIncomplete(scommesse);
            else
                SetScommessas(scommesse, tipoCarrello);
        }

        private static bool StessaCorsa(CorsaModel a, CorsaModel b)
        {
            // Races match on meeting, programme and event number only; descriptions, date and
            // state are ignored. A null on either side never matches, so a group whose Corsa is
            // null is never found by race.
            return a != null && b != null && a.CodiceRiunione == b.CodiceRiunione && a.CodiceProgramma == b.CodiceProgramma && a.NumeroAvvenimento == b.NumeroAvvenimento;
        }

        /// <summary>
        /// The race a runner's odd belongs to.
        /// </summary>
        public static CorsaModel GetCorsa(EventoIppicaModel evento)
        {
            try
            {
                if (evento != null)
                {
                    // A new object on each call, so callers compare races with StessaCorsa rather
                    // than by reference.
                    return new CorsaModel
                    {
                        CodiceProgramma = evento.CodiceProgramma,
                        NumeroAvvenimento = evento.NumeroAvvenimento,
                        CodiceRiunione = evento.CodiceRiunione,
                        SiglaRiunione = evento.SiglaRiunione,
                        DescrizioneRiunione = evento.DescrizioneRiunione,
                        DescrizioneAvvenimento = evento.DescrizioneAvvenimento,
                        CodiceStatoAvvenimento = evento.CodiceStatoAvvenimento,
                        DataOraAvvenimento = evento.DataOraAvvenimento,
                        ProgressivoCorsa = evento.ProgressivoCorsa,
                        TipoGara = evento.TipoGara
                    };
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            // Reached when evento is null or copying threw.
            return null;
        }

        /// <summary>
        /// The bet type a runner's odd belongs to.
        /// </summary>
        public static TipoScommessaIppicaModel GetTipoScommessa(EventoIppicaModel evento)
        {
            try
            {
                if (evento != null)
                {
                    // No Sigla or Sovrapponibile is set, since the odd carries none; AddScommessa
                    // copies those from the bet type model it is given instead.
                    return new TipoScommessaIppicaModel
                    {
                        Codice = evento.CodiceTipoScommessa,
                        Descrizione = evento.DescrizioneTipoScommessa,
                        InfoAggiuntiva = evento.InfoAggiuntiva,
                        CodiceGruppoTipoScommessa = evento.CodiceGruppoTipoScommessa,
                        CodiceSistema = evento.CodiceSistema
                    };
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// The runners' odds of one race of the slip, as the odds views show them.
        /// </summary>
        public static List<EventoItemIppicaModel> GetEventiItemsIppica(ScommessaGroupModel scommessa)
        {
            try
            {
                // Wraps the one group in a list so GetEventiIppica can flatten it; odds that are
                // not EventoItemIppicaModel are dropped by OfType.
                return GetEventiIppica(new List<ScommessaGroupModel> { scommessa }).OfType<EventoItemIppicaModel>().ToList();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return new List<EventoItemIppicaModel>();
        }

        /// <summary>
        /// True when the slip (or the combinations being built) already holds an odd of the same
        /// race and bet type other than this one (it will be replaced).
        /// </summary>
        public static bool ExistScommessaIppica(EventoIppicaModel evento, Carrello tipoCarrello, TipoScommessaIppicaModel tipoScommessa, bool incomplete = false)
        {
            try
            {
                var corsa = GetCorsa(evento);
                // A null evento gives a null race, which StessaCorsa never matches, so the method
                // returns false before evento.Id is read.
                var gruppo = GetScommesseIppica(tipoCarrello, incomplete)?.FirstOrDefault(q => StessaCorsa(q.Corsa, corsa));
                // Matches the bet type on Codice alone, unlike AddScommessa, which also compares
                // InfoAggiuntiva.
                var tipo = gruppo?.TipoScommessaIppicas?.FirstOrDefault(q => q.Codice == tipoScommessa?.Codice);
                // Example: the slip holds odd Id 5 under race R and type 10. Asking about odd 7 of
                // R and type 10 gives true; asking about odd 5 itself gives false.
                return tipo?.Eventos?.Any(q => q.Id != evento.Id) == true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        /// <summary>
        /// Adds a runner's odd to the slip of tipoCarrello (or to the combinations being built),
        /// under its race and bet type.
        /// </summary>
        public static void AddScommessa(CorsaModel corsa, TipoScommessaIppicaModel tipoScommessa, EventoIppicaModel evento, IEventoIppicaItem item, Carrello tipoCarrello, bool incomplete = false)
        {
            try
            {
                if (corsa == null || tipoScommessa == null || evento == null)
                    return;
                // ToList gives a new list that can be added to; the groups in it are the same
                // objects, so edits to them take effect before the write-back.
                var scommesse = GetScommesseIppica(tipoCarrello, incomplete)?.ToList() ?? new List<ScommessaGroupModel>();
                var gruppo = scommesse.FirstOrDefault(q => StessaCorsa(q.Corsa, corsa));
                if (gruppo == null)
                {
                    // A new race group starts with empty item and bet type lists.
                    gruppo = new ScommessaGroupModel(null, null, new List<IEventoItem>(), corsa, new List<TipoScommessaIppicaModel>());
                    scommesse.Add(gruppo);
                }
                if (gruppo.TipoScommessaIppicas == null)
                    gruppo.TipoScommessaIppicas = new List<TipoScommessaIppicaModel>();

                // Bet types are told apart by Codice together with InfoAggiuntiva, so one code
                // with two different extra infos makes two entries.
                var tipo = gruppo.TipoScommessaIppicas.FirstOrDefault(q => q.Codice == tipoScommessa.Codice && q.InfoAggiuntiva == tipoScommessa.InfoAggiuntiva);
                if (tipo == null)
                {
                    // A fresh copy, so the caller's model is neither changed nor shared; Eventos
                    // starts empty.
                    tipo = new TipoScommessaIppicaModel
                    {
                        Codice = tipoScommessa.Codice,
                        Descrizione = tipoScommessa.Descrizione,
                        Sigla = tipoScommessa.Sigla,
                        InfoAggiuntiva = tipoScommessa.InfoAggiuntiva,
                        CodiceGruppoTipoScommessa = tipoScommessa.CodiceGruppoTipoScommessa,
                        CodiceSistema = tipoScommessa.CodiceSistema,
                        Sovrapponibile = tipoScommessa.Sovrapponibile,
                        Eventos = new List<EventoIppicaModel>()
                    };
                    gruppo.TipoScommessaIppicas.Add(tipo);
                }
                if (tipo.Eventos == null)
                    tipo.Eventos = new List<EventoIppicaModel>();
                // An odd whose Id is already present is skipped, so adding it twice leaves one
                // entry.
                if (!tipo.Eventos.Any(q => q.Id == evento.Id))
                    tipo.Eventos.Add(evento);

                // Written back even when nothing changed.
                SetScommesseIppica(scommesse, tipoCarrello, incomplete);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Takes a runner's odd out of the slip; a bet type or race left empty goes too.
        /// </summary>
        public static void RemoveScommessa(EventoIppicaModel evento, Carrello tipoCarrello, bool incomplete = false)
        {
            try
            {
                if (evento == null)
                    return;
                // No store means nothing to remove and no write.
                var scommesse = GetScommesseIppica(tipoCarrello, incomplete)?.ToList();
                if (scommesse == null)
                    return;
                foreach (var gruppo in scommesse)
                {
                    foreach (var tipo in gruppo.TipoScommessaIppicas ?? new List<TipoScommessaIppicaModel>())
                    {
                        // Removes by Id from every race and bet type, not only the odd's own.
                        tipo.Eventos?.RemoveAll(q => q.Id == evento.Id);
                    }
                    // Bet types left with no odds are dropped with the odds.
                    gruppo.TipoScommessaIppicas?.RemoveAll(q => q.Eventos == null || q.Eventos.Count == 0);
                }
                // Groups with a race and no bet types go; a group whose Corsa is null stays even
                // when empty.
                scommesse.RemoveAll(q => q.Corsa != null && (q.TipoScommessaIppicas == null || q.TipoScommessaIppicas.Count == 0));
                SetScommesseIppica(scommesse, tipoCarrello, incomplete);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Takes out of the slip of the current type (or of the combinations being built) a bet
        /// type of a race with all its runners.
        /// </summary>
        public static void RemoveScommessa(CorsaModel corsa, TipoScommessaIppicaModel tipoScommessa, bool incomplete)
        {
            // Uses the cart type currently shown.
            RemoveScommessa(corsa, TipoCarrello, tipoScommessa, incomplete);
        }

        public static void RemoveScommessa(CorsaModel corsa, Carrello tipoCarrello, TipoScommessaIppicaModel tipoScommessa, bool incomplete = false)
        {
            try
            {
                if (corsa == null || tipoScommessa == null)
                    return;
                var scommesse = GetScommesseIppica(tipoCarrello, incomplete)?.ToList();
                if (scommesse == null)
                    return;
                foreach (var gruppo in scommesse.Where(q => StessaCorsa(q.Corsa, corsa)))
                {
                    // A request with null InfoAggiuntiva matches every entry of that code;
                    // otherwise both must agree. ToList matters because the loop below removes
                    // from TipoScommessaIppicas while walking these entries.
                    var tipi = gruppo.TipoScommessaIppicas?.Where(q => q.Codice == tipoScommessa.Codice && (tipoScommessa.InfoAggiuntiva == null || q.InfoAggiuntiva == tipoScommessa.InfoAggiuntiva)).ToList();
                    foreach (var tipo in tipi ?? new List<TipoScommessaIppicaModel>())
                    {
                        foreach (var evento in tipo.Eventos?.OfType<EventoItemIppicaModel>() ?? Enumerable.Empty<EventoItemIppicaModel>())
                        {
                            // Unmarks the odds so the views stop showing them chosen; only
                            // EventoItemIppicaModel instances carry Selected.
                            evento.Selected = false;
                        }
                        gruppo.TipoScommessaIppicas.Remove(tipo);
                    }
                }
                // Drops races left with no bet types, as in the removal by odd.
                scommesse.RemoveAll(q => q.Corsa != null && (q.TipoScommessaIppicas == null || q.TipoScommessaIppicas.Count == 0));
                SetScommesseIppica(scommesse, tipoCarrello, incomplete);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
