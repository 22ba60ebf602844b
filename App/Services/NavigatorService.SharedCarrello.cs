/*
 * Rebuilds a betting slip from a shared ticket code and preloads reference data used while
 * navigating. BuildSharedCarrello fetches the ticket's movements through GetMovimenti and keeps
 * the first one. It picks a cart kind from the ticket's leading characters, then turns each listed
 * event into either a sport selection or a horse-racing selection, which it passes to AddScommessa
 * unless an existence check already reports it. Only after walking the events does it write the
 * shared static TipoCalcolo. PreloadStaticNavigation fills a NavigationModel with bonus tables and
 * bet info from a DataService and publishes it to the static StaticNavigation; both methods hand
 * exceptions to App.ManageException instead of throwing.
 */
using App.Interfaces;
using App.Models;

using SharedLayer;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Helpers;
using SharedLayer.Models;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Essentials;
using Xamarin.Forms;

using static SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Services
{
    public partial class NavigatorService
    {
        #region Public Services

        /// <summary>
        /// Returns true only when a movement with a non-null detail and a non-null event list was
        /// found and every event was processed; every other path, including any exception, returns
        /// false.
        /// </summary>
        public static async Task<bool> BuildSharedCarrello(string ticket, string fisico)
        {
            try
            {
                // Only the first movement is used; a null or empty result skips straight to
                // returning false.
                IList<MovimentoItemModel> movimenti = await GetMovimenti(false, true, ticket, fisico);
                MovimentoItemModel movimento = movimenti?.FirstOrDefault();
                if (movimento != null)
                {
                    movimento.IdTicket = ticket;
                    MovimentoModel.Dettaglio dettaglio = movimento.Dettaglio;
                    if (dettaglio != null)
                    {
                        // A ticket shorter than two characters makes Substring throw, which the
                        // catch turns into false. The comparisons below are ordinal and
                        // case-sensitive, so a ticket starting with "D" does not count as "d".
                        string tipo = ticket.Substring(0, 1);
                        string ippica = ticket.Substring(0, 2);

                        // When no prefix matches, carrello stays Nessuno and both flags stay
                        // false, so the ticket goes down the horse-racing branch. For example,
                        // "a2..." matches "a" but neither "a0" nor "a1", so it is built as horse
                        // racing with carrello Nessuno.
                        Carrello carrello = Carrello.Nessuno;
                        bool virtuale = false;
                        bool reale = false;

                        // Only "d" and "e" set a flag, and the flags, not carrello, decide which
                        // branch builds each event.
                        if (tipo == "d")
                        {
                            carrello = Carrello.Reale;
                            reale = true;
                        }
                        else if (tipo == "e")
                        {
                            carrello = Carrello.Virtuale;
                            virtuale = true;
                        }
                        else if (tipo == "a")
                        {
                            if (ippica == "a0")
                            {
                                carrello = Carrello.IppicaTOT;
                            }
                            else if (ippica == "a1")
                            {
                                carrello = Carrello.IppicaQF;
                            }
                        }
                        else if (tipo == "c")
                        {
                            carrello = Carrello.IppicaNAZ;
                        }

                        // Any system on the ticket switches the whole slip to system calculation.
                        // A null or empty Sistemi list gives a multiple (a single is a multiple of one event).
                        Calcolo semplice = dettaglio.Sistemi?.Count >= 1 ? Calcolo.Sistema : Calcolo.Multipla;
                        IList<MovimentoModel.Evento> eventi = dettaglio.Eventi;
                        if (eventi != null)
                        {
                            foreach (MovimentoModel.Evento evento in eventi)
                            {
                                // Sport branch, for tickets starting with "d" or "e"; each event
                                // becomes a fresh event, bet type and selection model.
                                if (reale || virtuale)
                                {
                                    AvvenimentoModel avvenimento = new AvvenimentoModel();
                                    avvenimento.CodiceDisciplina = evento.CodiceDisciplina;
                                    avvenimento.CodiceProgramma = evento.CodiceProgramma;
                                    avvenimento.Data = evento.DataAvvenimento;
                                    avvenimento.Descrizione = evento.DescrizioneAvvenimento;
                                    avvenimento.NumeroAvvenimento = evento.NumeroAvvenimento;
                                    avvenimento.SiglaSport = evento.SiglaSport;
                                    TipoScommessaModel tipoScommessa = new TipoScommessaModel();
                                    tipoScommessa.Descrizione = evento.DescrizioneTipoScommessa;
                                    tipoScommessa.Codice = evento.CodiceTipoScommessa;
                                    tipoScommessa.InfoAggiuntiva = evento.InfoAggiuntiva;
                                    EventoModel ev = new EventoModel();
                                    ev.NumeroEvento = evento.NumeroEvento;
                                    ev.Descrizione = evento.DescrizioneEvento;
                                    // The stored quota is converted through GetQuota, not copied
                                    // as is.
                                    ev.Quota = GetQuota(evento.Quota);
                                    ev.CodiceDisciplina = evento.CodiceDisciplina;
                                    ev.CodiceProgramma = evento.CodiceProgramma;
                                    ev.CodiceTipoScommessa = evento.CodiceTipoScommessa;
                                    ev.DataAvvenimento = evento.DataAvvenimento;
                                    ev.DescrizioneAvvenimento = evento.DescrizioneAvvenimento;
                                    ev.DescrizioneManifestazione = evento.DescrizioneManifestazione;
                                    ev.DescrizioneTipoScommessa = evento.DescrizioneTipoScommessa;
                                    ev.InfoAggiuntiva = evento.InfoAggiuntiva;
                                    ev.TipoInfoAggiuntiva = evento.TipoInfoAggiuntiva;
                                    ev.NumeroAvvenimento = evento.NumeroAvvenimento;
                                    ev.SiglaSport = evento.SiglaSport;
                                    // The Virtual flag is true only for tickets starting with "e".
                                    ev.Virtual = virtuale;
                                    // Every rebuilt selection gets the same fixed limits of 1 to
                                    // 30 events and Multipla 1, whatever the original ticket held.
                                    ev.MinimoAvvenimenti = 1;
                                    ev.MassimoAvvenimenti = 30;
                                    ev.Multipla = 1;

                                    // AddScommessa runs only when ExistScommessa returns false for
                                    // a wrapper around the new event.
                                    if (!ExistScommessa(new EventoItemModel(ev)))
                                    {
                                        AddScommessa(avvenimento, tipoScommessa, ev, null, carrello);
                                    }
                                }
                                else
                                {
                                    // Horse-racing branch, taken for prefixes "a" and "c" and for
                                    // any unmatched prefix.
                                    CorsaModel corsa = new CorsaModel();
                                    corsa.CodiceProgramma = evento.CodiceProgramma;
                                    corsa.NumeroAvvenimento = evento.NumeroAvvenimento;
                                    corsa.DataOraAvvenimento = evento.DataAvvenimento;
                                    corsa.NumeroAvvenimento = evento.NumeroAvvenimento;
                                    corsa.DescrizioneAvvenimento = evento.DescrizioneAvvenimento;
                                    TipoScommessaIppicaModel tipoScommessaIppica = new TipoScommessaIppicaModel();
                                    tipoScommessaIppica.Descrizione = evento.DescrizioneTipoScommessa;
                                    tipoScommessaIppica.Codice = evento.CodiceTipoScommessa;
                                    tipoScommessaIppica.InfoAggiuntiva = evento.InfoAggiuntiva;
                                    EventoIppicaModel eventoIppica = new EventoIppicaModel();
                                    eventoIppica.NumeroEvento = evento.NumeroEvento;
                                    eventoIppica.NumeroCavallo = evento.NumeroEvento;
                                    eventoIppica.Descrizione = evento.DescrizioneEvento;
                                    eventoIppica.Descrizione = evento.DescrizioneAvvenimento;
                                    eventoIppica.Quota = GetQuota(evento.Quota);
                                    eventoIppica.NomeCavallo = evento.DescrizioneEvento;
                                    eventoIppica.CodiceProgramma = evento.CodiceProgramma;
                                    eventoIppica.CodiceTipoScommessa = evento.CodiceTipoScommessa;
                                    eventoIppica.DataOraAvvenimento = evento.DataAvvenimento;
                                    eventoIppica.DescrizioneAvvenimento = evento.DescrizioneAvvenimento;
                                    eventoIppica.DescrizioneTipoScommessa = evento.DescrizioneTipoScommessa;
                                    eventoIppica.InfoAggiuntiva = evento.InfoAggiuntiva;
                                    eventoIppica.NumeroAvvenimento = evento.NumeroAvvenimento;
                                    eventoIppica.MinimoAvvenimenti = 1;
                                    eventoIppica.MassimoAvvenimenti = 30;
                                    eventoIppica.Multipla = 1;
                                    // The existence check here also receives the cart kind and the
                                    // bet type. The same false argument goes to the add call
                                    // below.
                                    if (!ExistScommessaIppica(new EventoItemIppicaModel(eventoIppica), carrello, tipoScommessaIppica, false))
                                    {
                                        AddScommessa(corsa, tipoScommessaIppica, eventoIppica, null, carrello, false);
                                    }
                                }
                            }

                            // Set after the loop, so a throw partway through leaves the earlier
                            // selections added, TipoCalcolo unchanged and the result false.
                            TipoCalcolo = semplice;
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After the exception is handed off, control falls through to return false.
                App.ManageException(ex);
            }

            return false;
        }

        /// <summary>
        /// Loads five sets of reference data and publishes them together, so readers of
        /// StaticNavigation never see a half-filled model.
        /// </summary>
        public static async Task PreloadStaticNavigation()
        {
            try
            {
                // A new DataService, built with a null argument, is created on each call.
                DataService dataService = new DataService(null);
                NavigationModel navigation = new NavigationModel();
                // The five requests run one after another, each awaited before the next starts.
                navigation.BonusMultiplaStandard = await dataService.GetBonusMultiplaStandard();
                navigation.BonusSistemaStandard = await dataService.GetBonusSistemaStandard();
                navigation.BonusMultiplaVirtuals = await dataService.GetBonusMultiplaVirtuals();
                navigation.InfoScommessas = await dataService.GetInfoScommesse();
                navigation.InfoScommessasIppica = await dataService.GetInfoScommesseIppica();

                // Assigned only after all five calls succeed; if any of them throws, the previous
                // StaticNavigation stays in place.
                StaticNavigation = navigation;
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so callers cannot tell from the task whether the
                // preload succeeded.
                App.ManageException(ex);
            }
        }
        #endregion
    }
}
