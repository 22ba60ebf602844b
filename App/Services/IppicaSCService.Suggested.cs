/*
 * Keeps the IppicaSC cart and the events of NavigatorService.DataItemIppicaSC in step for one
 * race, which is identified by CodiceRiunione, CodiceProgramma and NumeroAvvenimento together.
 * Each method first finds the matching incomplete bet or cart group through NavigatorService. It
 * then matches events by NumeroCavallo, Mappa or the InfoAggiuntiva key built by
 * GetInfoAggiuntivaByCavalli, and removes them through NavigatorService.RemoveScommessa or
 * RemoveScommessaSuggested. CleanCarrelloAndView works from the combinations that
 * GetCombinazioniToDelete returns. The SelectSuggestedFromEventi overloads remove the cart entries
 * of a matched event and mark it ManuallyDisabled, while DeselectSuggestedFromEventi removes
 * events whose key holds the clicked horse. Each method hands any exception to App.ManageException
 * instead of rethrowing it itself.
 */
using App.Models;
using SharedLayer;
using SharedLayer.BusinessLogic;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using static SharedLayer.BusinessLogic.Enumeration.Stato;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Services
{
    public static partial class IppicaSCService
    {
        /// <summary>
        /// Removes the cart entries tied to one bet type in one race. With no combinations to
        /// delete, only eventoItem itself is removed. Otherwise, for each combination, the
        /// provisional single-horse events that form it are found and removed unless deselect is
        /// true, and then the combined cart event whose InfoAggiuntiva equals the combination's key
        /// is removed too.
        /// </summary>
        public static void CleanCarrelloAndView(CorsaModel corsa, TipoScommessaIppicaModel tipoScommessa, EventoIppicaModel eventoItem, bool deselect = false)
        {
            try
            {
                // Incomplete bets supply the provisional per-horse events, and the cart groups
                // supply the combined events that are matched later by InfoAggiuntiva.
                var scommesseIncomplete = NavigatorService.GetScommesseSCIncomplete();
                var scommessas = NavigatorService.GetScommessas(Carrello.IppicaSC) ?? new List<ScommessaGroupModel>();
                var eventiCarrelloProvvisorio = new List<EventoIppicaModel>();

                // A race matches only when CodiceRiunione, CodiceProgramma and NumeroAvvenimento
                // are all equal. When there are no incomplete bets this is null, and
                // eventiCarrelloProvvisorio stays an empty list.
                var tipoScommessaProvvisorio = scommesseIncomplete?.Where(q => q.Corsa?.CodiceRiunione == corsa.CodiceRiunione && q.Corsa?.CodiceProgramma == corsa.CodiceProgramma && q.Corsa?.NumeroAvvenimento == corsa.NumeroAvvenimento);
                if (tipoScommessaProvvisorio != null)
                {
                    var eventi = tipoScommessaProvvisorio.SelectMany(q => q.TipoScommessaIppicas).SelectMany(ts => ts.Eventos)?.ToList();
                    // Keeps only the provisional events of the bet type being cleaned; these are
                    // the candidates matched against each combination's horses.
                    eventiCarrelloProvvisorio = eventi?.Where(x => x.CodiceTipoScommessa == tipoScommessa.Codice)?.ToList();
                }

                // Each combination is a sequence of horse numbers, which are compared below with
                // NumeroCavallo.
                var combinazioniToDelete = GetCombinazioniToDelete(tipoScommessa.Codice, eventoItem);

                //Rimozione dal carrello dello stesso CODICE tipo scommessa per evitare doppioni
                NavigatorService.RemoveScommessa(eventoItem, Carrello.IppicaSC, true);

                if (combinazioniToDelete == null || combinazioniToDelete.Count() == 0)
                {
                    // The removals here run when eventoItem is suggested, or when the bet code is
                    // not a defined value of CodiceTipoScommessaIppicaSC_AccoppiataTrio. They run
                    // once with each flag value.
                    if (eventoItem.Suggested || !Enum.IsDefined(typeof(CodiceTipoScommessaIppicaSC_AccoppiataTrio), tipoScommessa.Codice))
                    {
                        //Rimozione dal carrello dello stesso CODICE tipo scommessa per evitare doppioni
                        NavigatorService.RemoveScommessa(eventoItem, Carrello.IppicaSC, true);

                        //Rimozione dal carrello dello stesso CODICE tipo scommessa per evitare doppioni
                        NavigatorService.RemoveScommessa(eventoItem, Carrello.IppicaSC, false);
                    }
                }
                else
                {
                    foreach (var combinazioneToDelete in combinazioniToDelete)
                    {
                        var carrelloDelete = new List<EventoIppicaModel>();
                        //Cancellazione da carrello per accoppiata/trio proporzionale o sistema cavalli/cavalliTopcavalli
                        if (tipoScommessa.Codice == CodiceTipoScommessaIppicaSC_AccoppiataTrio.ACCOPPIATA_PROPORZIONALE.GetHashCode() || tipoScommessa.Codice == CodiceTipoScommessaIppicaSC_AccoppiataTrio.TRIO_SISTEMA.GetHashCode() ||
                            tipoScommessa.Codice == CodiceTipoScommessaIppicaSC_AccoppiataTrio.ACCOPPIATA_PROPORZIONALE_TOPPIO.GetHashCode() || tipoScommessa.Codice == CodiceTipoScommessaIppicaSC_AccoppiataTrio.TRIO_SISTEMA_TOPPIO.GetHashCode())
                        {
                            // For these positional bet types, the horse at index i must be an
                            // event with Mappa i+1. For combination 3,7 only horse 3 at Mappa 1
                            // and horse 7 at Mappa 2 are taken, so horse 7 at Mappa 1 stays.
                            carrelloDelete = combinazioneToDelete.SelectMany((cavallo, indice) => eventiCarrelloProvvisorio.Where(evento => evento.NumeroCavallo == cavallo && evento.Mappa == indice + 1)).ToList();
                        }
                        else
                        {
                            // Other bet types ignore position, so every provisional event whose
                            // horse appears anywhere in the combination is taken.
                            carrelloDelete = combinazioneToDelete.SelectMany(cavallo => eventiCarrelloProvvisorio.Where(evento => evento.NumeroCavallo == cavallo)).ToList();
                        }

                        //Cancellazione referenza eventi da suggested
                        var eventoUnico = new EventoIppicaModel();
                        // eventoUnico is filled from the first matched event, which is null when
                        // nothing matched, and then gets the key built from up to three horses.
                        // Positions past the combination's length pass the element type's default
                        // value.
                        POCO.Clone(carrelloDelete.FirstOrDefault(), eventoUnico);
                        eventoUnico.InfoAggiuntiva = GetInfoAggiuntivaByCavalli(combinazioneToDelete.ElementAtOrDefault(0), combinazioneToDelete.ElementAtOrDefault(1), combinazioneToDelete.ElementAtOrDefault(2));

                        var eventoCarrello = new EventoIppicaModel();
                        // The same three-field race match, applied to the cart groups, finds the
                        // combined event of this bet type.
                        var scommesseScommessa = scommessas?.Where(q => q.Corsa?.CodiceRiunione == corsa.CodiceRiunione && q.Corsa?.CodiceProgramma == corsa.CodiceProgramma && q.Corsa?.NumeroAvvenimento == corsa.NumeroAvvenimento);
                        if (scommesseScommessa != null)
                        {
                            var eventi = scommesseScommessa.SelectMany(q => q.TipoScommessaIppicas).SelectMany(ts => ts.Eventos);
                            // Keys are compared after ToLower, so case differences do not stop a
                            // match. When nothing matches, eventoCarrello is null and that null is
                            // what is passed to RemoveScommessa below.
                            eventoCarrello = eventi?.FirstOrDefault(x => x.CodiceTipoScommessa == tipoScommessa.Codice && x.InfoAggiuntiva?.ToLower() == eventoUnico.InfoAggiuntiva?.ToLower());
                        }

                        // When deselecting, the provisional single-horse events stay and only the
                        // combined cart event is removed.
                        if (!deselect)
                        {
                            foreach (var item in carrelloDelete)
                            {
                                //Rimozione dal carrello dello stesso CODICE tipo scommessa per evitare doppioni
                                NavigatorService.RemoveScommessa(item, Carrello.IppicaSC, true);
                            }
                        }
                        // Runs for each combination whether or not deselect is set.
                        NavigatorService.RemoveScommessa(eventoCarrello, Carrello.IppicaSC, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Removals made before a failure are not undone here.
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Handles a bet code alone. For each combination that GetCombinazioniToAdd returns, the
        /// suggested event carrying that combination's key loses its cart entries and is marked
        /// ManuallyDisabled.
        /// </summary>
        public static void SelectSuggestedFromEventi(CorsaModel corsa, int codiceTipoScommessa)
        {
            try
            {
                // Nothing further happens unless an incomplete bet exists for this race; the ?.
                // operators let a null corsa through without throwing here.
                var scommessaSuggested = NavigatorService.GetScommesseSCIncomplete()?
                    .FirstOrDefault(q => q.Corsa?.CodiceRiunione == corsa?.CodiceRiunione && q.Corsa?.CodiceProgramma == corsa?.CodiceProgramma && q.Corsa?.NumeroAvvenimento == corsa?.NumeroAvvenimento);

                if (scommessaSuggested != null)
                {
                    var tipoScommessaSuggested = scommessaSuggested.TipoScommessaIppicas.FirstOrDefault();

                    tipoScommessaSuggested?.Eventos.Where(x => x.CodiceTipoScommessa == codiceTipoScommessa).ToList();

                    // Flattens the five Evento slots of every row, skips empty slots, and keeps
                    // only the events flagged Suggested.
                    var eventi = NavigatorService.DataItemIppicaSC.SelectMany(x => new[]
                    {
                            x.Evento1, x.Evento2, x.Evento3, x.Evento4, x.Evento5
                        })
                        .Where(e => e != null && e.Suggested).ToList();

                    // Only the first three horses of each combination go into the lookup key.
                    var cavalliConsigliati = GetCombinazioniToAdd(codiceTipoScommessa);

                    if (cavalliConsigliati != null)
                    {
                        foreach (var cavalli in cavalliConsigliati)
                        {
                            var infoAggiuntiva = GetInfoAggiuntivaByCavalli(cavalli.ElementAtOrDefault(0), cavalli.ElementAtOrDefault(1), cavalli.ElementAtOrDefault(2));

                            // Only the first suggested event with an equal key, compared after
                            // ToLower, is handled for each combination.
                            var eventoDaCercare = eventi.FirstOrDefault(x => x.InfoAggiuntiva?.ToLower() == infoAggiuntiva?.ToLower());

                            if (eventoDaCercare != null)
                            {
                                //Cancellazione da carrello evento abbinato suggested
                                RemoveScommessaSuggested(corsa, eventoDaCercare.CodiceTipoScommessa, infoAggiuntiva, Carrello.IppicaSC, true);
                                // Called once with each flag value, identifying the entry by race,
                                // bet code and key rather than by event object.
                                RemoveScommessaSuggested(corsa, eventoDaCercare.CodiceTipoScommessa, infoAggiuntiva, Carrello.IppicaSC, false);

                                // The flag is set after both removal calls, regardless of what
                                // they find.
                                eventoDaCercare.ManuallyDisabled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Works from a known combination key. The incomplete bet is looked up through eventoItem's
        /// race fields, while the removal calls use corsa's.
        /// </summary>
        public static void SelectSuggestedFromEventi(CorsaModel corsa, string infoAggiuntiva, EventoItemIppicaModel eventoItem)
        {
            try
            {
                var scommessaSuggested = NavigatorService.GetScommesseSCIncomplete()?
                    .FirstOrDefault(q => q.Corsa?.CodiceRiunione == eventoItem?.CodiceRiunione && q.Corsa?.CodiceProgramma == eventoItem?.CodiceProgramma && q.Corsa?.NumeroAvvenimento == eventoItem?.NumeroAvvenimento);

                if (scommessaSuggested != null)
                {
                    var tipoScommessaSuggested = scommessaSuggested.TipoScommessaIppicas.FirstOrDefault();

                    tipoScommessaSuggested?.Eventos.Where(x => x.CodiceTipoScommessa == eventoItem?.CodiceTipoScommessa).ToList();

                    // Unlike the other overload, events are kept whether suggested or not, as long
                    // as they carry an InfoAggiuntiva key.
                    var eventi = NavigatorService.DataItemIppicaSC.SelectMany(x => new[]
                        {
                            x.Evento1, x.Evento2, x.Evento3, x.Evento4, x.Evento5
                        })
                        .Where(e => e != null && e.InfoAggiuntiva != null).ToList();

                    // Any confirms a match before FirstOrDefault fetches it, and both compare the
                    // keys after ToLower.
                    if (eventi != null && eventi.Any(x => x.InfoAggiuntiva?.ToLower() == infoAggiuntiva?.ToLower()))
                    {
                        var eventoDaCercare = eventi.FirstOrDefault(x => x.InfoAggiuntiva?.ToLower() == infoAggiuntiva?.ToLower());

                        if (eventoDaCercare != null)
                        {
                            //Cancellazione da carrello evento abbinato suggested
                            RemoveScommessaSuggested(corsa, eventoDaCercare.CodiceTipoScommessa, infoAggiuntiva, Carrello.IppicaSC, true);
                            RemoveScommessaSuggested(corsa, eventoDaCercare.CodiceTipoScommessa, infoAggiuntiva, Carrello.IppicaSC, false);

                            eventoDaCercare.ManuallyDisabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Removes from the cart type held in NavigatorService.TipoCarrello each event whose
        /// InfoAggiuntiva holds the clicked horse in a slot. The slot is chosen by the bet type
        /// and, for the Accoppiata and Trio systems, by eventoItem.Mappa. Bet codes not listed
        /// below leave the list empty, so nothing is removed.
        /// </summary>
        public static void DeselectSuggestedFromEventi(EventoItemIppicaModel eventoItem)
        {
            try
            {
                var scommessaSuggested = NavigatorService.GetScommesseSCIncomplete()?
                    .FirstOrDefault(q => q.Corsa?.CodiceRiunione == eventoItem?.CodiceRiunione && q.Corsa?.CodiceProgramma == eventoItem?.CodiceProgramma && q.Corsa?.NumeroAvvenimento == eventoItem?.NumeroAvvenimento);

                if (scommessaSuggested != null)
                {
                    var tipoScommessaSuggested = scommessaSuggested.TipoScommessaIppicas.FirstOrDefault();

                    tipoScommessaSuggested?.Eventos.Where(x => x.CodiceTipoScommessa == eventoItem?.CodiceTipoScommessa).ToList();

                    var eventi = NavigatorService.DataItemIppicaSC.SelectMany(x => new[]
                        {
                            x.Evento1, x.Evento2, x.Evento3, x.Evento4, x.Evento5
                        })
                        .Where(e => e != null && e.InfoAggiuntiva != null).ToList();

                    // Stays empty for bet codes or Mappa values that no branch handles.
                    var eventiToRemove = new List<EventoItemIppicaModel>();

                    if (eventi != null)
                    {
                        //Sistemi a 2 cavalli - Ritorna combinazioni in base al cavallo su cui l'utente ha contestualmente cliccato
                        if (eventoItem?.CodiceTipoScommessa == CodiceTipoScommessaIppicaSC_AccoppiataTrio.ACCOPPIATA_PROPORZIONALE.GetHashCode() ||
                                eventoItem?.CodiceTipoScommessa == CodiceTipoScommessaIppicaSC_AccoppiataTrio.ACCOPPIATA_PROPORZIONALE_TOPPIO.GetHashCode())
                        {
                            // Horses are matched as two-digit uppercase hexadecimal, so horse 12
                            // becomes "0C" and horse 5 becomes "05".
                            var cavalloHex = eventoItem?.NumeroCavallo.ToString("X2");

                            if (eventoItem?.Mappa == 1)
                            {
                                // Mappa 1 is looked up at characters 6–7 of the key and Mappa 2 at
                                // characters 4–5. Clicking horse 12 at Mappa 1 removes each event
                                // whose key has "0C" at index 6.
                                eventiToRemove = eventi.Where(x => x.InfoAggiuntiva?.Substring(6, 2) == cavalloHex).ToList();
                            }
                            else if (eventoItem?.Mappa == 2)
                            {
                                eventiToRemove = eventi.Where(x => x.InfoAggiuntiva?.Substring(4, 2) == cavalloHex).ToList();
                            }
                        }
                        //Sistemi a 3 cavalli - Ritorna combinazioni in base al cavallo su cui l'utente ha contestualmente cliccato
                        else if (eventoItem?.CodiceTipoScommessa == CodiceTipoScommessaIppicaSC_AccoppiataTrio.TRIO_SISTEMA.GetHashCode() ||
                                eventoItem?.CodiceTipoScommessa == CodiceTipoScommessaIppicaSC_AccoppiataTrio.TRIO_SISTEMA_TOPPIO.GetHashCode())
                        {
                            var cavalloHex = eventoItem?.NumeroCavallo.ToString("X2");

                            if (eventoItem?.Mappa == 1)
                            {
                                eventiToRemove = eventi.Where(x => x.InfoAggiuntiva?.Substring(6, 2) == cavalloHex).ToList();
                            }
                            else if (eventoItem?.Mappa == 2)
                            {
                                eventiToRemove = eventi.Where(x => x.InfoAggiuntiva?.Substring(4, 2) == cavalloHex).ToList();
                            }
                            else if (eventoItem?.Mappa == 3)
                            {
                                // Three-horse systems add Mappa 3, looked up at characters 2–3,
                                // and a Mappa outside 1–3 matches nothing.
                                eventiToRemove = eventi.Where(x => x.InfoAggiuntiva?.Substring(2, 2) == cavalloHex).ToList();
                            }
                        }
                        //TOPPIO - Ritorna combinazioni in base al cavallo su cui l'utente ha contestualmente cliccato
                        else if (eventoItem?.CodiceTipoScommessa == CodiceTipoScommessaIppicaSC.SESTO_TIPO_TOPPIO.GetHashCode() || eventoItem?.CodiceTipoScommessa == CodiceTipoScommessaIppicaSC.QUARTO_TIPO_TOPPIO.GetHashCode())
                        {
                            var cavalloHex = eventoItem?.NumeroCavallo.ToString("X2");

                            //Sulla combinazione cliccata dall'utente trova maggiorenza di cavalli
                            eventiToRemove = eventi.Where(x =>
                            {
                                // Both two-character slots are checked regardless of Mappa, so
                                // horse 5 removes combinations with "05" at index 4 or at index 6.
                                return x.InfoAggiuntiva?.Substring(6, 2) == cavalloHex ||
                                x.InfoAggiuntiva?.Substring(4, 2) == cavalloHex;
                            }).ToList();
                        }
                        //FINALE PIAZZATO - Ritorna combinazioni in base al cavallo su cui l'utente ha contestualmente cliccato
                        else if (eventoItem?.CodiceTipoScommessa == CodiceTipoScommessaIppicaSC.FINALE_PIAZZATO.GetHashCode() || eventoItem?.CodiceTipoScommessa == CodiceTipoScommessaIppicaSC.TRIS_FINALE_PIAZZATO.GetHashCode())
                        {
                            var cavalloHex = eventoItem?.NumeroCavallo.ToString("X2");

                            //Trova combinazione per maggiorenza di cavalli
                            eventiToRemove = eventi.Where(x =>
                            {
                                // All three slots, at indices 2, 4 and 6, are checked, so any
                                // combination holding the horse in one of them is removed.
                                return x.InfoAggiuntiva?.Substring(6, 2) == cavalloHex ||
                                x.InfoAggiuntiva?.Substring(4, 2) == cavalloHex || x.InfoAggiuntiva?.Substring(2, 2) == cavalloHex;
                            }).ToList();
                        }

                        // Uses the cart type held in NavigatorService.TipoCarrello rather than the
                        // fixed Carrello.IppicaSC used by the other methods.
                        foreach (var eventoItemToRemove in eventiToRemove)
                        {
                            //Cancellazione da carrello evento abbinato suggested
                            NavigatorService.RemoveScommessa(eventoItemToRemove, NavigatorService.TipoCarrello, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
