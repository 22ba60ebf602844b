/*
 * Toggles the selection of a single odd and keeps the betting slip in step with it: one method
 * handles horse racing and the other handles sports. Both methods read the shared static
 * TipoCalcolo and may switch it to Sistema. Where a new odd clashes with one already chosen, they
 * ask the user through action sheets whether to replace the odd or turn on system mode. Each
 * returns a TipoSelezioneQuota so the caller knows whether nothing changed, an odd was replaced,
 * or system mode was switched on. Exceptions are passed to App.ManageException and the method then
 * returns Nessuna.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using SharedLayer.Models;
using App.Models;
using App.Interfaces;
using SharedLayer.BusinessLogic.Enumeration;
using static App.Services.CarrelloService;
using static App.Services.IppicaSCService;

namespace App.Services
{
    public partial class NavigatorService
    {
        /// <summary>
        /// Metodo specifico per Ippica
        /// </summary>
        public static async Task<TipoSelezioneQuota> SelectQuotaFromRicercaIppica(EventoItemIppicaModel eventoItem, Tipo.Carrello tipoCarrello, TipoScommessaIppicaModel tipoScommessaMappa, IEventoIppicaItem item = null, IView view = null)
        {
            // Any exception thrown by the slip helpers or the dialogs is caught below and
            // reported, and the method then returns Nessuna.
            try
            {
                // A null or disabled event skips everything: no dialog appears, the selection and
                // the slip are left untouched, and the final return gives Nessuna.
                if (eventoItem != null && eventoItem.Disabled == false)
                {
                    //68866 02/12/2020 introdotta possibilità di selezione sostituzione tra quota superscommessa dalla ricerca
                    if (tipoCarrello == Tipo.Carrello.IppicaSC)
                    {
                        var oldValue = eventoItem?.Selected ?? false;
                        // In the IppicaSC branch this value only ever changes to
                        // AttivazioneSistema, so it returns either Nessuna or AttivazioneSistema.
                        var tipoSelezioneQuota = TipoSelezioneQuota.Nessuna;
                        var corsa = GetCorsa(eventoItem);
                        var tipoScommessa = GetTipoScommessa(eventoItem);
                        // This is a local copy of the shared TipoCalcolo. Every switch to system
                        // mode sets both, so later checks in this same call already see Sistema
                        // without reading the shared property again.
                        var tipoCalcolo = TipoCalcolo;
                        var valid = false;
                        // The combination count is taken before any removal, so each later
                        // GetCombinazioniFromNewItem check compares against the slip as it was
                        // when the tap began.
                        var numCombinazioni = GetCombinazioni(tipoScommessa, eventoItem);

                        //09/12/2020 #68829 Correzzione controllo attivazione sistema su sostituzione da ricerca quote.
                        //68839 11/12/2020 Revisione controllo attivazione sistema su sostituzione da ricerca quote.
                        //68888 controllo sulle quote mal bloccate 14/12/2020
                        //Se la scommessa è una mappa controllo se l'evento sostituito era l'ultimo cavallo della colonna
                        if ((tipoCalcolo != Tipo.Calcolo.Sistema) && tipoScommessaMappa != null && oldValue == false)
                        {
                            // colonna is the map column the event belongs to. It is used to look
                            // up that column's horse limit and to count the horses already chosen
                            // in it.
                            var colonna = eventoItem.Mappa;
                            var sovrapponibile = tipoScommessaMappa.Sovrapponibile;
                            var hasActivateSostituzione = false;

                            // The prompt appears only when all three hold: the map is not
                            // overlapping, the slip already holds at least one map selection, and
                            // the combination check on the new item returns true.
                            if (sovrapponibile == false && GetCountMappe(eventoItem, true) >= 1 && GetCombinazioniFromNewItem(eventoItem, numCombinazioni))
                            {
                                // DisplayActionSheet returns the label of the chosen button, and
                                // the checks below compare against the same literals, so renaming
                                // a button also means changing its comparison. An answer that
                                // matches none of the three labels leaves the state as it is, and
                                // the flow goes on.
                                var action = await Application.Current.MainPage.DisplayActionSheet("Vuoi attivare la modalità sistema o sostituire la quota?", "ANNULLA", null, "SOSTITUISCI QUOTA", "ATTIVA SISTEMA");

                                if (action == "SOSTITUISCI QUOTA")
                                {
                                    hasActivateSostituzione = false;
                                    // For replacement, the previous horse of this map and the
                                    // race's bet of this type are removed, and the slip is
                                    // refreshed. This happens before the new odd is added further
                                    // down.
                                    RemoveScommessaCavallo(eventoItem, true);
                                    RemoveScommessa(corsa, tipoScommessa, false);
                                    UpdateCarrello(false, true, false, "SelectQuota");
                                }
                                else if (action == "ATTIVA SISTEMA")
                                {
                                    TipoCalcolo = Tipo.Calcolo.Sistema;
                                    tipoCalcolo = Tipo.Calcolo.Sistema;
                                    hasActivateSostituzione = true;
                                    valid = false;
                                    tipoSelezioneQuota = TipoSelezioneQuota.AttivazioneSistema;
                                }
                                else if (action == "ANNULLA")
                                {
                                    return TipoSelezioneQuota.Nessuna;
                                };
                            };

                            if (hasActivateSostituzione == false)
                            {
                                // A null maxCavalli means the column has no horse limit, and the
                                // prompt below is skipped.
                                var maxCavalli = GetMaxCavalli(tipoScommessaMappa, colonna);
                                //Se posso mettere più cavalli nella scommessa e non e già sistema chiedo se si vuole attivare il sitema o sostituire la quota.
                                if (maxCavalli != null && GetCountCavalliSC(eventoItem, colonna, true) >= maxCavalli && GetCombinazioniFromNewItem(eventoItem, numCombinazioni) && tipoCalcolo != Tipo.Calcolo.Sistema)
                                {
                                    //Controllo se devo chiedere all'utente di attivare il sistema
                                    //,visto che posso selezionare le scommessa del carrello scaricate dal server senza che il tipo calcoli sia per forzaza sistema.
                                    if (tipoScommessa.Codice == IppicaScommessaCodice.Divr || tipoScommessa.Codice == IppicaScommessaCodice.Abcr
                                        || tipoScommessa.Codice == IppicaScommessaCodice.Decr || tipoScommessa.Codice == IppicaScommessaCodice.Pacr)
                                    {
                                        // For these four bet codes the sheet offers only system
                                        // mode, without replacement. Any answer other than the two
                                        // buttons leaves the mode unchanged and the odd is still
                                        // added below.
                                        var action = await Application.Current.MainPage.DisplayActionSheet("Vuoi attivare la modalità sistema?", "ANNULLA", null, "ATTIVA SISTEMA");

                                        // Switching to system mode here does not remove anything;
                                        // the new odd is added alongside the existing horses once
                                        // selection runs.
                                        if (action == "ATTIVA SISTEMA")
                                        {
                                            TipoCalcolo = Tipo.Calcolo.Sistema;
                                            tipoCalcolo = Tipo.Calcolo.Sistema;
                                            valid = false;
                                            tipoSelezioneQuota = TipoSelezioneQuota.AttivazioneSistema;
                                        }
                                        else if (action == "ANNULLA")
                                        {
                                            // Cancel exits before the selection toggle, so nothing
                                            // has changed.
                                            return TipoSelezioneQuota.Nessuna;
                                        }
                                    }
                                    else
                                    {
                                        // Every other bet code whose column is full is offered
                                        // both replacement and system mode.
                                        var action = await Application.Current.MainPage.DisplayActionSheet("Vuoi attivare la modalità sistema o sostituire la quota?", "ANNULLA", null, "SOSTITUISCI QUOTA", "ATTIVA SISTEMA");

                                        // An answer that is not one of the three cases falls out
                                        // of the switch, and the odd is then added without
                                        // changing the mode.
                                        switch (action)
                                        {
                                            case "SOSTITUISCI QUOTA":
                                                hasActivateSostituzione = true;
                                                // Replacement here clears the map through
                                                // RemoveScommessaMappa, not the single-horse removal
                                                // used at the first prompt. It then removes the race
                                                // bet and refreshes the slip before the new odd is
                                                // added.
                                                RemoveScommessaMappa(eventoItem, true);
                                                RemoveScommessa(corsa, tipoScommessa, false);
                                                UpdateCarrello(false, true, false, "SelectQuota");
                                                break;
                                            case "ATTIVA SISTEMA":
                                                TipoCalcolo = Tipo.Calcolo.Sistema;
                                                tipoCalcolo = Tipo.Calcolo.Sistema;
                                                valid = false;
                                                tipoSelezioneQuota = TipoSelezioneQuota.AttivazioneSistema;
                                                break;
                                            case "ANNULLA":
                                                // Returning here leaves the selection and the slip
                                                // as they were.
                                                return TipoSelezioneQuota.Nessuna;
                                        };
                                    }
                                }
                            }
                        }

                        if (valid == false)
                        {
                            // The selection is flipped: for example, oldValue false gives Selected
                            // true, and true gives false.
                            eventoItem.Selected = oldValue ? false : true;

                            if (oldValue == false)
                            {
                                // If the odd is already in the slip, nothing is added, but the
                                // view refresh and CheckTipoCalcoloSC at the end still run.
                                var exist = ExistScommessa(eventoItem, true);

                                if (exist == false)
                                {
                                    // Suggested events take their own path, which decides on a
                                    // prompt with CheckTipoCalcoloSCFromSelection alone.
                                    if (IsSuggested(eventoItem))
                                    {
                                        var moveSistema = false;

                                        // Already in system mode, moveSistema stays false and the
                                        // odd is added directly without asking.
                                        if (tipoCalcolo != Tipo.Calcolo.Sistema)
                                        {
                                            moveSistema = CheckTipoCalcoloSCFromSelection(eventoItem);
                                        }

                                        if (moveSistema)
                                        {
                                            // The user is asked because the selection would need
                                            // system mode. The three answers are: replace the old
                                            // combination, switch to system mode, or cancel.
                                            var action = await Application.Current.MainPage.DisplayActionSheet("Vuoi attivare la modalità sistema o sostituire la quota?", "ANNULLA", null, "SOSTITUISCI QUOTA", "ATTIVA SISTEMA");

                                            if (action == "SOSTITUISCI QUOTA")
                                            {
                                                // The previous combination is fetched and removed
                                                // twice, once with each flag value, before the new
                                                // odd is added to the race.
                                                var old = GetOldCombination(eventoItem);
                                                RemoveScommessa(corsa, old, false);
                                                RemoveScommessa(corsa, old, true);
                                                AddScommessa(corsa, tipoScommessa, eventoItem, item, tipoCarrello, true);
                                            }
                                            else if (action == "ATTIVA SISTEMA")
                                            {
                                                // Both the shared mode and the local copy are
                                                // switched, and the caller is told system mode was
                                                // turned on. The odd is then added on top of the
                                                // existing selections.
                                                TipoCalcolo = Tipo.Calcolo.Sistema;
                                                tipoCalcolo = Tipo.Calcolo.Sistema;

                                                tipoSelezioneQuota = TipoSelezioneQuota.AttivazioneSistema;
                                                AddScommessa(corsa, tipoScommessa, eventoItem, item, tipoCarrello, true);
                                            }
                                            else if (action == "ANNULLA")
                                            {
                                                eventoItem.Selected = oldValue;
                                                return TipoSelezioneQuota.Nessuna;
                                            }
                                        }
                                        else
                                        {
                                            //Devo aggiungere la scommessa alla corsa
                                            AddScommessa(corsa, tipoScommessa, eventoItem, item, tipoCarrello, true);
                                        }

                                        // The slip is refreshed only when AddScommessaCarrello
                                        // reports true; otherwise only the view refresh and the
                                        // mode check at the end run.
                                        if (await AddScommessaCarrello(corsa, tipoScommessa, eventoItem))
                                        {
                                            UpdateCarrello(false, true, false, "SelectQuota");
                                        }
                                    }
                                    else
                                    {
                                        // Bet types whose CodiceTipoScommessa is one of these
                                        // eighteen codes take the path below. The order of the
                                        // list does not matter; only membership counts.
                                        if (eventoItem.CodiceTipoScommessa == 102 ||
                                            eventoItem.CodiceTipoScommessa == 101 ||
                                            eventoItem.CodiceTipoScommessa == 106 ||
                                            eventoItem.CodiceTipoScommessa == 103 ||
                                            eventoItem.CodiceTipoScommessa == 107 ||
                                            eventoItem.CodiceTipoScommessa == 104 ||
                                            eventoItem.CodiceTipoScommessa == 108 ||
                                            eventoItem.CodiceTipoScommessa == 105 ||
                                            eventoItem.CodiceTipoScommessa == 119 ||
                                            eventoItem.CodiceTipoScommessa == 120 ||
                                            eventoItem.CodiceTipoScommessa == 109 ||
                                            eventoItem.CodiceTipoScommessa == 110 ||
                                            eventoItem.CodiceTipoScommessa == 128 ||
                                            eventoItem.CodiceTipoScommessa == 125 ||
                                            eventoItem.CodiceTipoScommessa == 129 ||
                                            eventoItem.CodiceTipoScommessa == 126 ||
                                            eventoItem.CodiceTipoScommessa == 130 ||
                                            eventoItem.CodiceTipoScommessa == 127)
                                        {
                                            if (tipoCalcolo != Tipo.Calcolo.Sistema)
                                            {
                                                if (GetCombinazioniFromNewItem(eventoItem, numCombinazioni) || CheckTipoCalcoloSCFromSelection(eventoItem))
                                                {
                                                    var action = await Application.Current.MainPage.DisplayActionSheet("Vuoi attivare la modalità sistema o sostituire la quota?", "ANNULLA", null, "SOSTITUISCI QUOTA", "ATTIVA SISTEMA");

                                                    if (action == "SOSTITUISCI QUOTA")
                                                    {
                                                        var old = GetOldCombination(eventoItem);
                                                        RemoveScommessa(corsa, old, false);
                                                        RemoveScommessa(corsa, old, true);
                                                        AddScommessa(corsa, tipoScommessa, eventoItem, item, tipoCarrello, true);
                                                    }
                                                    else if (action == "ATTIVA SISTEMA")
                                                    {
                                                        // System mode is recorded both in the shared state
                                                        // and in the local copy, so the later checks in this
                                                        // call, including the one inside CheckTipoCalcoloSC,
                                                        // start from Sistema.
                                                        TipoCalcolo = Tipo.Calcolo.Sistema;
                                                        tipoCalcolo = Tipo.Calcolo.Sistema;
                                                        tipoSelezioneQuota = TipoSelezioneQuota.AttivazioneSistema;
                                                        AddScommessa(corsa, tipoScommessa, eventoItem, item, tipoCarrello, true);
                                                    }
                                                    else if (action == "ANNULLA")
                                                    {
                                                        // Selected is restored to its pre-tap value because
                                                        // the toggle already happened, and the method exits
                                                        // with the slip unchanged.
                                                        eventoItem.Selected = oldValue;
                                                        return TipoSelezioneQuota.Nessuna;
                                                    }
                                                }
                                                else
                                                {
                                                    // Neither check asked for system mode, so the odd
                                                    // simply joins the race's bet.
                                                    AddScommessa(corsa, tipoScommessa, eventoItem, item, tipoCarrello, true);
                                                }
                                            }
                                            else
                                            {
                                                // In system mode every selection is added as is.
                                                AddScommessa(corsa, tipoScommessa, eventoItem, item, tipoCarrello, true);
                                            }

                                            if (await AddScommessaCarrello(corsa, tipoScommessa, eventoItem))
                                            {
                                                UpdateCarrello(false, true, false, "SelectQuota");
                                            }
                                        }
                                        else
                                        {
                                            // This covers any bet code not in the list above and
                                            // not suggested.
                                            if (tipoCalcolo != Tipo.Calcolo.Sistema)
                                            {
                                                //21/12/2020 #68910 Quando si agiunge un evento nell'ultima colonna della scommessa di tipo trifecta in sistema viene disabilitato.

                                                if (GetCombinazioniFromNewItem(eventoItem, numCombinazioni))
                                                {
                                                    // For these four codes, a true combination check
                                                    // adds the odd silently, with no prompt and no
                                                    // change of mode.
                                                    if (tipoScommessa.Codice == IppicaScommessaCodice.Divr || tipoScommessa.Codice == IppicaScommessaCodice.Abcr
                                                        || tipoScommessa.Codice == IppicaScommessaCodice.Decr || tipoScommessa.Codice == IppicaScommessaCodice.Pacr)
                                                    {
                                                        AddScommessa(corsa, tipoScommessa, eventoItem, item, tipoCarrello, true);
                                                    }
                                                    else
                                                    {
                                                        // Every other code with a true combination check is
                                                        // offered replacement or system mode.
                                                        var action = await Application.Current.MainPage.DisplayActionSheet("Vuoi attivare la modalità sistema o sostituire la quota?", "ANNULLA", null, "SOSTITUISCI QUOTA", "ATTIVA SISTEMA");

                                                        if (action == "SOSTITUISCI QUOTA")
                                                        {
                                                            // The old combination is taken out under both flag
                                                            // values so that only the new odd remains for this
                                                            // race and bet type.
                                                            var old = GetOldCombination(eventoItem);
                                                            RemoveScommessa(corsa, old, false);
                                                            RemoveScommessa(corsa, old, true);
                                                            AddScommessa(corsa, tipoScommessa, eventoItem, item, tipoCarrello, true);
                                                        }
                                                        else if (action == "ATTIVA SISTEMA")
                                                        {
                                                            // Switching mode here keeps the previous selections
                                                            // and adds the new one next to them.
                                                            TipoCalcolo = Tipo.Calcolo.Sistema;
                                                            tipoCalcolo = Tipo.Calcolo.Sistema;
                                                            tipoSelezioneQuota = TipoSelezioneQuota.AttivazioneSistema;
                                                            AddScommessa(corsa, tipoScommessa, eventoItem, item, tipoCarrello, true);
                                                        }
                                                        else if (action == "ANNULLA")
                                                        {
                                                            // Selected goes back to its pre-tap value, and the
                                                            // method exits without adding.
                                                            eventoItem.Selected = oldValue;
                                                            return TipoSelezioneQuota.Nessuna;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // When the combination check is false outside system
                                                    // mode, system mode is switched on without asking,
                                                    // and the caller receives AttivazioneSistema.
                                                    TipoCalcolo = Tipo.Calcolo.Sistema;
                                                    tipoCalcolo = Tipo.Calcolo.Sistema;
                                                    tipoSelezioneQuota = TipoSelezioneQuota.AttivazioneSistema;
                                                    AddScommessa(corsa, tipoScommessa, eventoItem, item, tipoCarrello, true);
                                                }
                                            }
                                            else
                                            {
                                                // Already in system mode, the odd is added directly.
                                                AddScommessa(corsa, tipoScommessa, eventoItem, item, tipoCarrello, true);
                                            }

                                            //Controlla se la scommessa inserita rende valida la quota
                                            if (IsScommessaIppicaSCValid(eventoItem))
                                            {
                                                // Only a bet that has become valid is pushed to the
                                                // slip, and the slip is refreshed only when that
                                                // push reports true.
                                                if (await AddScommessaCarrello(corsa, tipoScommessa, eventoItem))
                                                {
                                                    UpdateCarrello(false, true, false, "SelectQuota");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // On the remove path, suggested events are deselected first. Then
                                // the race's bet and its view are cleared, and the slip is
                                // refreshed.
                                IppicaSCService.DeselectSuggestedFromEventi(eventoItem);
                                IppicaSCService.CleanCarrelloAndView(corsa, tipoScommessa, eventoItem, true);
                                UpdateCarrello(false, true, false, "SelectQuota");
                            }

                            // The view refresh and CheckTipoCalcoloSC run on both the add and
                            // remove paths, after the slip has changed, so the mode check sees the
                            // final slip.
                            view?.UpdateView();
                            CheckTipoCalcoloSC();
                        }

                        // The result is Nessuna when nothing special happened and
                        // AttivazioneSistema when any branch switched modes.
                        return tipoSelezioneQuota;
                    }
                    else
                    {
                        // Every cart type other than IppicaSC comes here. It resolves clashes by
                        // replacing without asking, and it never touches TipoCalcolo.
                        var oldValue = eventoItem?.Selected ?? false;
                        var tipoSelezioneQuota = TipoSelezioneQuota.Nessuna;

                        var corsa = GetCorsa(eventoItem);
                        var tipoScommessa = GetTipoScommessa(eventoItem);
                        var tipoCalcolo = TipoCalcolo;
                        var valid = false;

                        // When another runner of the same race and bet type is in the slip,
                        // SostituzioneQuota is returned and this odd replaces it (fixed odds and
                        // totalizator alike); a map decides its own replacement below.
                        valid = ExistScommessaIppica(eventoItem, tipoCarrello, tipoScommessa);
                        tipoSelezioneQuota = valid ? TipoSelezioneQuota.SostituzioneQuota : TipoSelezioneQuota.Nessuna;
                        // Outside a map, the existing bet is removed at once and valid is reset,
                        // so the add below runs and the result stays SostituzioneQuota. For a map,
                        // valid stays true unless the map logic resets it. If it stays true,
                        // nothing is toggled and SostituzioneQuota is returned.
                        if (valid && tipoScommessaMappa == null)
                        {
                            RemoveScommessa(corsa, tipoCarrello, tipoScommessa);
                            valid = false;
                        }

                        //08/12/2020 #63017 SuperScommessa - Sistema automatico se la quota supera il numero di cavalli massimi definito sulla quota
                        //Se la scommessa è una mappa
                        if (tipoScommessaMappa != null && oldValue == false)
                        {
                            // The map checks run only when the tap adds an odd; deselecting skips
                            // them.
                            var colonna = eventoItem.Mappa;

                            var sovrapponibile = tipoScommessaMappa.Sovrapponibile;
                            var hasActivateSostituzione = false;

                            //08/12/2020 #68829 Correzzione controllo attivazione sistema su sostituzione da ricerca quote.
                            //68839 11/12/2020 Revisione controllo attivazione sistema su sostituzione da ricerca quote.
                            //Se la quota non è sovrapponibile e ho altri cavalli la sostituisco.
                            if (sovrapponibile == false && GetCountMappe(eventoItem, false) >= 1)
                            {
                                // A non-overlapping map that already has a selection drops the
                                // previous horse without asking, unlike the prompt used for
                                // IppicaSC.
                                hasActivateSostituzione = true;
                                RemoveScommessaCavallo(eventoItem);
                            }

                            if (hasActivateSostituzione == false)
                            {
                                // Example: with maxCavalli 2 and two horses already in the column,
                                // the count 2 is >= 2, so the map's selections are removed before
                                // the new horse goes in. A null limit skips this step.
                                var maxCavalli = GetMaxCavalli(tipoScommessaMappa, colonna);

                                //Se ho raggiunto il numero massimo di cavalli della colonna sostituisco la quota.
                                if (maxCavalli != null && GetCountCavalli(colonna, false) >= maxCavalli)
                                {
                                    hasActivateSostituzione = true;
                                    RemoveScommessaMappa(eventoItem);
                                }
                            }

                            // Either replacement resets valid so the new odd is added below, and
                            // the caller is told SostituzioneQuota.
                            if (hasActivateSostituzione)
                            {
                                valid = false;
                                tipoSelezioneQuota = TipoSelezioneQuota.SostituzioneQuota;
                            }
                        }

                        if (valid == false)
                        {
                            // The selection is flipped; oldValue false becomes true, meaning this
                            // tap adds the odd.
                            eventoItem.Selected = oldValue ? false : true;

                            if (oldValue == false)
                            {
                                // An odd already present in the slip is not added a second time;
                                // the slip and view are still refreshed below.
                                var exist = ExistScommessa(eventoItem);

                                if (exist == false)
                                {
                                    if (tipoCarrello == Tipo.Carrello.IppicaTOT)
                                    {
                                        // For IppicaTOT, the race's bet of this type is removed
                                        // first, so only the odd being added remains for it.
                                        RemoveScommessa(corsa, tipoCarrello, tipoScommessa);
                                    }

                                    AddScommessa(corsa, tipoScommessa, eventoItem, item, tipoCarrello);
                                }
                            }
                            else
                            {
                                // Deselecting removes this odd from the slip for the given cart
                                // type.
                                RemoveScommessa(eventoItem, tipoCarrello);
                            }

                            // Here the slip is refreshed unconditionally, and no calculation-mode
                            // check follows.
                            UpdateCarrello(false, true, false, "SelectQuota");
                            view?.UpdateView();
                        }

                        // The result is Nessuna or SostituzioneQuota; this branch never reports
                        // AttivazioneSistema.
                        return tipoSelezioneQuota;
                    };
                }
                else
                {
                    //82622 2022-01-15, risolto il problema dell'evento disabilitato che mostrava il messaggio
                    //Non devo fare nulla se l'evento è disabilitato
                }
            }
            catch (Exception ex)
            {
                // Changes made before the exception, such as a toggled Selected or removed bets,
                // are not undone here.
                App.ManageException(ex);
            }

            // This is reached for a null or disabled event, or after an exception has been
            // reported.
            return TipoSelezioneQuota.Nessuna;
        }

        /// <summary>
        /// Metodo specifico per Sportivo
        /// </summary>
        public static async Task<TipoSelezioneQuota> SelectQuotaSportivo(EventoItemModel eventoItem, SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello tipoCarrello, IEventoItem item = null, IView view = null)
        {
            // Failures from the slip helpers or the dialog are reported below, and the method
            // returns Nessuna.
            try
            {
                // A null or disabled event is ignored entirely, and the method returns Nessuna at
                // the end.
                if (eventoItem != null && eventoItem.Disabled == false)
                {
                    // oldValue false means this tap adds the odd, and true means it removes it.
                    var oldValue = eventoItem?.Selected ?? false;
                    var tipoSelezioneQuota = TipoSelezioneQuota.Nessuna;
                    // avvenimento is the match the odd belongs to. Both the clash check and the
                    // replacement work on the whole match, not on the single odd.
                    var avvenimento = GetAvvenimento(eventoItem);
                    var tipoScommessa = GetTipoScommessa(eventoItem);
                    var tipoCalcolo = TipoCalcolo;
                    // The clash prompt is considered only when IsEventoNonLegabile returns true
                    // for this match and odd.
                    var validQuota = IsEventoNonLegabile(avvenimento, eventoItem);
                    var valid = false;

                    // Example: when system mode is already on, this block is skipped, valid stays
                    // false, and the odd is toggled directly.
                    if ((tipoCalcolo == Tipo.Calcolo.Sistema) == false && validQuota == true)
                    {
                        if (oldValue == false)
                        {
                            // Only an add checks whether the match already has a bet in the slip;
                            // a remove never prompts.
                            valid = ExistScommessa(avvenimento);
                        }

                        if (valid)
                        {
                            // A clash on the same match offers replacement or system mode. An
                            // answer matching no button leaves valid true, so nothing is toggled
                            // and Nessuna is returned.
                            var action = await Application.Current.MainPage.DisplayActionSheet("Vuoi attivare la modalità sistema o sostituire la quota?", "ANNULLA", null, "SOSTITUISCI QUOTA", "ATTIVA SISTEMA");

                            if (action == "SOSTITUISCI QUOTA")
                            {
                                // The match's existing bet is removed so that the new odd replaces
                                // it below, and the caller is told SostituzioneQuota.
                                RemoveScommessa(avvenimento, tipoCarrello);
                                valid = false;
                                tipoSelezioneQuota = TipoSelezioneQuota.SostituzioneQuota;
                            }
                            else if (action == "ATTIVA SISTEMA")
                            {
                                // Only the shared mode is set here; the local copy is not read
                                // again in this method. PreparingBindViewSistema runs before the
                                // odd is added.
                                TipoCalcolo = Tipo.Calcolo.Sistema;
                                valid = false;
                                tipoSelezioneQuota = TipoSelezioneQuota.AttivazioneSistema;
                                PreparingBindViewSistema();
                            }
                            else if (action == "ANNULLA")
                            {
                                // Cancelling returns before the toggle, so the selection and the
                                // slip are unchanged.
                                return TipoSelezioneQuota.Nessuna;
                            }
                        }
                    }

                    // This block is reached whenever no clash was found, or after replacement or
                    // system activation reset valid.
                    if (valid == false)
                    {
                        // The selection is flipped relative to its state before the tap.
                        eventoItem.Selected = oldValue ? false : true;

                        if (oldValue == false)
                        {
                            // The odd is added only if it is not already in the slip; a duplicate
                            // tap still refreshes the slip and the views.
                            if (ExistScommessa(eventoItem) == false)
                            {
                                AddScommessa(avvenimento, tipoScommessa, eventoItem, item, tipoCarrello);
                                // Outside a system, an odd reaches here only when it may be combined
                                // with those of its event: the multiple takes each bet type apart.
                                if (TipoCalcolo != Tipo.Calcolo.Sistema)
                                    PreparingBindViewMultipla();
                            }
                        }
                        else
                        {
                            // Deselecting removes this odd from the slip for the given cart type.
                            RemoveScommessa(eventoItem, tipoCarrello);
                        }

                        // The calculation mode is checked again after every add or remove, because
                        // removing an odd may leave a slip that no longer needs system mode; before
                        // the slip is drawn, so that the bar and the popup show the same mode.
                        CheckTipoCalcolo();

                        // The slip is refreshed only after CheckTipoCalcolo, so it is drawn with
                        // the final mode.
                        UpdateCarrello(false, true, false, "SelectQuota");

                        // With no calling view, only the slip is refreshed.
                        if (view != null)
                        {
                            // When the tap came from one of these three home views, the two home
                            // templates are refreshed too, so the selection shows in every home
                            // section and not only in the caller.
                            if (view.GetType() == typeof(Views.HomeViewAdvanced) ||
                                  view.GetType() == typeof(Views.HomePage.Templates.TemplateItemHomeInEvidenza) ||
                                  view.GetType() == typeof(Views.HomePage.Templates.TemplateItemHomeMatchPiuGiocati))
                            {
                                // Entries that are not HomePageMenuItemModel are skipped by the
                                // pattern match.
                                foreach (var item1 in HomePageMenuItemModels)
                                {
                                    if (item1 is HomePageMenuItemModel item2)
                                    {
                                        if (item2.View is Views.HomePage.Templates.TemplateItemHomeInEvidenza ||
                                          item2.View is Views.HomePage.Templates.TemplateItemHomeMatchPiuGiocati)
                                        {
                                            // Menu items whose View is null are skipped by the
                                            // null-conditional call.
                                            item2.View?.UpdateView();
                                        }
                                    }
                                }
                            }

                            //Aggiorno la view chiamante
                            view.UpdateView();
                        }
                    }

                    // The result is Nessuna, SostituzioneQuota or AttivazioneSistema, depending on
                    // how the clash prompt was answered.
                    return tipoSelezioneQuota;
                }
                else
                {
                    //82622 2022-01-15, risolto il problema dell'evento disabilitato che mostrava il messaggio
                    //Non devo fare nulla se l'evento è disabilitato
                }
            }
            catch (Exception ex)
            {
                // Changes made before the exception are left in place, and the method returns
                // Nessuna.
                App.ManageException(ex);
            }

            // This is reached for a null or disabled event, or after an exception has been
            // reported.
            return TipoSelezioneQuota.Nessuna;
        }
    }
}
