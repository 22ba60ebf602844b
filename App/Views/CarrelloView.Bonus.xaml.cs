/*
 * Works out the multiple-bet bonus for the cart and shows it, and sets which cart panels are
 * visible, as part of the CarrelloView partial class. BindViewBonusMultipla reads the cart type,
 * the bets and the bonus setup from NavigatorService. It stores a BonusModel, or null, in
 * NavigatorService.Bonus and writes the same text to NavigatorService.BonusCarrello and lblBonus.
 * SetLayoutCarrelloMultipla shows or hides panels and labels by cart type and leaves the multipla
 * panel to IsVisibleMultipla, which sends the choice to a sport check or an ippica check. Every
 * method catches its exceptions and hands them to App.ManageException.
 */
using App.Interfaces;
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using Syncfusion.SfNumericUpDown.XForms;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views
{
    public partial class CarrelloView : ContentView, IView
    {
        /// <summary>
        /// Returns a bonus for a system combination, as the chosen band's Bonus divided by 100, so
        /// a Bonus of 500 gives 5. Returns null when the combination has no event of type 2, when
        /// too few events qualify, or on an exception. When no band matches, the null Bonus becomes
        /// 0 through GetValueOrDefault, so the result is 0 and not null.
        /// </summary>
        private decimal? GetBonusSistema(CombinazioneModel combinazione, BonusSistemaModel bonusSistema, IList<int> codiciDisciplina, bool allDiscipline, int quotaMinimaFascia, int numeroAvvenimentiBonus, int numeroAvvenimentiSistema)
        {
            int perc = 100;
            try
            {
                // If Eventi is null the count is null, and null >= 1 is false, so the method
                // returns null.
                if (combinazione.Eventi?.Count(q => q.CodiceTipoAvvenimento == 2) >= 1)
                {
                    // An event qualifies when its Quota reaches quotaMinimaFascia and, unless
                    // allDiscipline is set, its discipline is in codiciDisciplina.
                    var scommesseValideBonus = combinazione.Eventi?.Where(q => q.Quota >= quotaMinimaFascia && (allDiscipline || (!allDiscipline && codiciDisciplina.Contains(q.CodiceDisciplina))))?.ToList()?.Count;

                    if (scommesseValideBonus >= numeroAvvenimentiBonus)
                    {
                        // The band is picked by numeroAvvenimentiSistema, not by the qualifying
                        // count. When ranges overlap, the band with the highest AvvenimentiMinimo
                        // wins.
                        var bonus = bonusSistema?.Fasce?.Where(q => q.AvvenimentiMinimo <= numeroAvvenimentiSistema && q.AvvenimentiMassimo >= numeroAvvenimentiSistema)
                                                        ?.OrderByDescending(q => q.AvvenimentiMinimo)?.FirstOrDefault()?.Bonus;

                        return (decimal?)((decimal?)bonus / perc).GetValueOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }

        /// <summary>
        /// Starts from the text "0 %" and a BonusValoreMultipla of zero, then picks a bonus rule by
        /// cart type. Each path that rejects the bonus sets NavigatorService.Bonus to null.
        /// </summary>
        public void BindViewBonusMultipla()
        {
            int perc = 100;
            try
            {
                string strB = "0 %";
                BonusValoreMultipla = (decimal)decimal.Zero;

                if (NavigatorService.TipoCarrello == Tipo.Carrello.Sport)
                {
                    // The user's own bonus setup comes first, and the standard setup is used when
                    // the user has none.
                    var bonusMultipla = NavigatorService.UserInfo?.BonusMultipla ?? NavigatorService.StaticNavigation?.BonusMultiplaStandard;
                    var giocate = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);
                    var eventiGiocati = NavigatorService.GetEventi(giocate);
                    if (bonusMultipla.TipoBonus == 9)
                    {
                        // Taking the lowest band Quota as the floor means an event counts if it
                        // could reach at least one band.
                        var quotaMinimaFascia = bonusMultipla?.Fasce?.Min(q => q.Quota);
                        var codiciDisciplina = bonusMultipla?.CodiciDisciplina;
                        var numeroAvvenimenti = bonusMultipla?.NumeroAvvenimenti ?? 0;

                        // allZero is true when every discipline code is 0, when the list is empty
                        // (0 == 0), and when it is null (the lifted null == null is true). In each
                        // of these cases every discipline qualifies.
                        var totCodiciDisciplina = codiciDisciplina?.Count(q => q == 0);
                        var allZero = totCodiciDisciplina == codiciDisciplina?.Count;

                        var eventiBonus = eventiGiocati?.Where(q => q.Quota >= quotaMinimaFascia && (allZero || (!allZero && codiciDisciplina.Contains(q.CodiceDisciplina))))?.ToList();

                        var eventiBonusCount = eventiBonus?.Count ?? 0;
                        // For rule type 9, a single event of type 2 in the cart removes the bonus.
                        if (!(eventiGiocati?.Count(q => q.CodiceTipoAvvenimento == 2) >= 1))
                        {
                            if (eventiBonusCount >= numeroAvvenimenti)
                            {
                                // The lowest quota among the qualifying events chooses the band:
                                // the band with the highest Quota that is not above it.
                                var quotaMinima = eventiBonus?.Count >= 1 ? eventiBonus?.Min(q => q.Quota) : 0;

                                // Each qualifying event beyond the required number adds one
                                // repetition. With 5 qualifying and 3 required there are 3
                                // repetitions.
                                var avvenimentiEccedenti = (eventiBonusCount - numeroAvvenimenti) + 1;

                                var bonus = bonusMultipla?.Fasce?.Where(q => q.Quota <= quotaMinima)?.OrderByDescending(q => q.Quota)?.FirstOrDefault()?.Bonus;

                                // The band's Bonus is divided by 100 here and again by 100 in the
                                // compound formula below.
                                var newBonus = ((decimal?)bonus / perc).GetValueOrDefault();

                                NavigatorService.Bonus = new BonusModel
                                {
                                    Valore = newBonus,
                                    Ripetizioni = avvenimentiEccedenti
                                };
                                // Compounds the bonus over the repetitions, through double, and
                                // rounds it to two decimals. With newBonus 5 and 3 repetitions,
                                // 1.05^3 − 1 = 0.157625, shown as "15.76 %", and
                                // BonusValoreMultipla becomes 1576.
                                var bonusCalcolato = Math.Round((((decimal)Math.Pow((double)(decimal.One + (newBonus / 100)), avvenimentiEccedenti)) - 1) * 100, 2);
                                strB = bonusCalcolato + " %";
                                BonusValoreMultipla = bonusCalcolato * 100;
                            }
                            else if (eventiBonusCount > 0 && eventiBonusCount < numeroAvvenimenti)
                            {
                                NavigatorService.Bonus = null;
                                var quantoManca = (numeroAvvenimenti - eventiBonusCount);
                                // Some events qualify but too few, so the label asks for the
                                // missing number of events and uses the singular "evento" when
                                // only one is missing.
                                strB = $"Aggiungi ancora {quantoManca} {(quantoManca == 1 ? "evento" : "eventi")} per usufruire del bonus";
                            }
                            else
                            {
                                // No qualifying events: the bonus is cleared and the label stays
                                // at "0 %".
                                NavigatorService.Bonus = null;
                            }
                        }
                        else
                        {
                            NavigatorService.Bonus = null;
                        }
                    }
                    else if (bonusMultipla.TipoBonus == 11)
                    {
                        // For rule type 11, events of type 2 block the bonus only when Antepost is
                        // 0.
                        if (eventiGiocati.Any(e => e.CodiceTipoAvvenimento == 2) && bonusMultipla.Antepost == 0)
                        {
                            NavigatorService.Bonus = null;
                        }
                        else
                        {
                            // Takes the latest Data among the bets' avvenimenti. With no bets it
                            // falls back to DateTime.MinValue, which gives a large negative span
                            // and passes the distance check.
                            var eventoPiuVicino = giocate.Select(q => q.Avvenimento)?.ToList()?.OrderByDescending(q => q.Data)?.FirstOrDefault()?.Data ?? DateTime.MinValue;
                            var giorniEventoPiuVicino = eventoPiuVicino.Subtract(DateTime.Now);
                            // Distanza is compared in days. The bonus is dropped when that event
                            // is more than Distanza days from now.
                            if (bonusMultipla.Distanza < giorniEventoPiuVicino.TotalDays)
                            {
                                NavigatorService.Bonus = null;
                            } /// Evento più vicino entro la distanza
                            else
                            {
                                var codiciDisciplina = bonusMultipla?.CodiciDisciplina;

                                var totCodiciDisciplina = codiciDisciplina?.Count(q => q == 0);
                                var allZero = totCodiciDisciplina == codiciDisciplina?.Count;

                                var quotaMinimaBonus = bonusMultipla?.QuotaMinima;
                                // Here the quota floor is the rule's QuotaMinima, not a band
                                // quota.
                                var eventiBonus = eventiGiocati?.Where(q => q.Quota >= quotaMinimaBonus && (allZero || (!allZero && codiciDisciplina.Contains(q.CodiceDisciplina))))?.ToList();

                                var scommesseValideBonus = eventiBonus?.Count ?? 0;

                                // The count of qualifying event entries must fall inside at least
                                // one band's AvvenimentiMinimo..AvvenimentiMassimo range.
                                if (!bonusMultipla.Fasce.Where(f => scommesseValideBonus >= f.AvvenimentiMinimo && (scommesseValideBonus <= f.AvvenimentiMassimo))?.Any() == true)
                                {
                                    NavigatorService.Bonus = null;
                                }
                                else
                                {
                                    // Groups events in the allowed disciplines by Avvenimento.Id
                                    // and counts the avvenimenti where every entry reaches the
                                    // minimum quota. Several bets on one avvenimento therefore
                                    // count once, and one low-quota entry removes the whole
                                    // avvenimento.
                                    var avvenimentiInBounus = eventiGiocati?.Where(q => allZero || (!allZero && codiciDisciplina.Contains(q.CodiceDisciplina)))
                                                          ?.Select(e => new { e.Quota, e.Avvenimento.Id })?.GroupBy(a => a.Id)
                                                          ?.Where(g => g.All(gg => gg.Quota >= quotaMinimaBonus))
                                                          ?.Count();

                                    // The distinct count must reach the AvvenimentiMinimo of the
                                    // band with the lowest Numero.
                                    if (avvenimentiInBounus < bonusMultipla?.Fasce?.OrderBy(q => q.Numero)?.FirstOrDefault()?.AvvenimentiMinimo)
                                    {
                                        NavigatorService.Bonus = null;
                                    }
                                    else
                                    {
                                        // Either every played event has a listed discipline, or
                                        // the list allows all disciplines; otherwise there is no
                                        // bonus.
                                        var allDiscipline = eventiGiocati?.All(q => codiciDisciplina?.Contains(q.CodiceDisciplina) == true) == true;

                                        if (!(allDiscipline || allZero))
                                        {
                                            NavigatorService.Bonus = null;
                                        }
                                        else
                                        {
                                            // Repetitions are the qualifying entries minus the
                                            // distinct avvenimenti, plus one. With 5 entries over
                                            // 4 avvenimenti there are 2.
                                            var avvenimentiEccedenti = (scommesseValideBonus - avvenimentiInBounus.Value) + 1;

                                            // Here the band is chosen by the distinct avvenimenti
                                            // count, not by the entry count used in the check
                                            // above.
                                            var bonus = bonusMultipla?.Fasce?.Where(q => q.AvvenimentiMinimo <= avvenimentiInBounus && q.AvvenimentiMassimo >= avvenimentiInBounus)
                                                                            ?.OrderByDescending(q => q.AvvenimentiMinimo)?.FirstOrDefault()?.Bonus;

                                            var newBonus = ((decimal?)bonus / perc).GetValueOrDefault();
                                            NavigatorService.Bonus = new BonusModel
                                            {
                                                Valore = newBonus,
                                                Ripetizioni = avvenimentiEccedenti
                                            };
                                            var bonusCalcolato = Math.Round((((decimal)Math.Pow((double)(decimal.One + (newBonus / 100)), avvenimentiEccedenti)) - 1) * 100, 2);
                                            strB = bonusCalcolato + " %";
                                            BonusValoreMultipla = bonusCalcolato * 100;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (NavigatorService.TipoCarrello == Tipo.Carrello.Virtuale)
                {
                    // Virtual carts use a plain band list from StaticNavigation, count every bet
                    // with no quota or discipline filter, and need at least 2 bets.
                    var bonusMultipla = NavigatorService.StaticNavigation?.BonusMultiplaVirtuals;
                    var giocate = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);
                    var scommesseAvvenimentiMinimo = 2;
                    int scommesseValideBonus = giocate?.Count ?? 0;
                    if (scommesseValideBonus >= scommesseAvvenimentiMinimo)
                    {
                        int ripetizioni = 1;
                        // Takes the first band whose range holds the bet count and divides its
                        // Percentuale by 100. With no matching band the bonus is 0.
                        decimal bonus = ((decimal?)bonusMultipla?.FirstOrDefault(q => q.AvvenimentiMinimo <= scommesseValideBonus && scommesseValideBonus <= q.AvvenimentiMassimo)?.Percentuale).GetValueOrDefault() / 100;
                        NavigatorService.Bonus = new BonusModel
                        {
                            Valore = bonus,
                            Ripetizioni = ripetizioni
                        };
                        // With one repetition the formula gives back the bonus rounded to two
                        // decimals. This branch leaves BonusValoreMultipla at zero.
                        var bonusCalcolato = Math.Round((((decimal)Math.Pow((double)(decimal.One + (bonus / 100)), ripetizioni)) - 1) * 100, 2);
                        strB = bonusCalcolato + " %";
                    }
                    else if (scommesseValideBonus > 0 && scommesseValideBonus < scommesseAvvenimentiMinimo)
                    {
                        NavigatorService.Bonus = null;
                        var quantoManca = scommesseAvvenimentiMinimo - scommesseValideBonus;
                        // With no bets neither branch runs, so the label keeps "0 %".
                        strB = $"Aggiungi ancora {quantoManca} {(quantoManca == 1 ? "evento" : "eventi")} per usufruire del bonus";

                    }
                }
                else
                {
                    // Carts other than Sport and Virtuale have no multiple bonus and show "- ".
                    NavigatorService.Bonus = null;
                    strB = "- ";
                }

                // The shared NavigatorService text and the label get the same string, whichever
                // branch set it.
                NavigatorService.BonusCarrello = strB;
                lblBonus.Text = strB;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void GoBack(object sender, EventArgs e)
        {
            try
            {
                // Runs the back navigation through NavigatorService.AsyncExecute and does not call
                // GoBack directly.
                NavigatorService.AsyncExecute(() => { NavigatorService.GoBack(); }, 25);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void SetLayoutCarrelloMultipla()
        {
            try
            {
                // The multipla panel depends on both the calculation type and the cart type.
                var tipoCalcolo = NavigatorService.TipoCalcolo;
                /// panelCalcoloMultipla
                panelCalcoloMultipla.IsVisible = IsVisibleMultipla(tipoCalcolo);

                /// panelCarrelloSPORT e panelCarrelloTOTNAZ
                var tipoCarrello = NavigatorService.TipoCarrello;
                // Sport, Virtuale, IppicaQF and IppicaSC share one panel, and IppicaTOT and
                // IppicaNAZ use the other. Any other cart type hides both.
                panelCarrelloSPORT.IsVisible = tipoCarrello == Tipo.Carrello.Sport ||
                                               tipoCarrello == Tipo.Carrello.Virtuale ||
                                               tipoCarrello == Tipo.Carrello.IppicaQF ||
                                               tipoCarrello == Tipo.Carrello.IppicaSC;
                panelCarrelloTOTNAZ.IsVisible = tipoCarrello == Tipo.Carrello.IppicaTOT ||
                                                tipoCarrello == Tipo.Carrello.IppicaNAZ;

                /// lblBonusTitle, lblBonus, lblBonusSeparator
                var isVisibleBonus = tipoCarrello == Tipo.Carrello.Sport ||
                                     tipoCarrello == Tipo.Carrello.Virtuale;
                // The bonus labels appear only for Sport and Virtuale, the same cart types
                // BindViewBonusMultipla calculates a bonus for.
                lblBonusTitle.IsVisible = isVisibleBonus;
                lblBonus.IsVisible = isVisibleBonus;
                lblBonusSeparator.IsVisible = isVisibleBonus;

                /// lblVincitaPotenzialeTitle, lblVincitaPotenziale, lblVincitaPotenzialeSymbol, lblVincitaPotenzialeSeparator
                var isVisibleVincitaPotenziale = tipoCarrello != Tipo.Carrello.IppicaTOT &&
                                                 tipoCarrello != Tipo.Carrello.IppicaNAZ;
                // Potential-win labels are hidden only for IppicaTOT and IppicaNAZ.
                lblVincitaPotenzialeTitle.IsVisible = isVisibleVincitaPotenziale;
                lblVincitaPotenziale.IsVisible = isVisibleVincitaPotenziale;
                lblVincitaPotenzialeSymbol.IsVisible = isVisibleVincitaPotenziale;
                lblVincitaPotenzialeSeparator.IsVisible = isVisibleVincitaPotenziale;
                lblVincitaPotenzialeGrid.IsVisible = isVisibleVincitaPotenziale;

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #region Helper

        /// <summary>
        /// TipoCalcolo Multipla
        /// </summary>
        private bool IsVisibleMultipla(Tipo.Calcolo tipoCalcolo)
        {
            try
            {
                // Sport and Virtuale use the sport event list and the four ippica types use the
                // ippica event list. Any other cart type, or an exception, returns false.
                var tipoCarrello = NavigatorService.TipoCarrello;
                if (tipoCarrello == Tipo.Carrello.Sport || tipoCarrello == Tipo.Carrello.Virtuale)
                {
                    return IsVisibleMultiplaSport(tipoCalcolo);
                }
                else if (tipoCarrello == Tipo.Carrello.IppicaQF ||
                         tipoCarrello == Tipo.Carrello.IppicaSC ||
                         tipoCarrello == Tipo.Carrello.IppicaTOT ||
                         tipoCarrello == Tipo.Carrello.IppicaNAZ)
                {
                    return IsVisibleMultiplaIppica(tipoCalcolo);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }
        /// <summary>
        /// True only when the Multipla calculation is selected and at least one event is in the
        /// cart. A null event list gives false.
        /// </summary>
        private bool IsVisibleMultiplaSport(Tipo.Calcolo tipoCalcolo)
        {
            try
            {
                var giocate = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);
                var eventiGiocati = NavigatorService.GetEventi(giocate);
                var isVisibleMultipla = eventiGiocati?.Count >= 1 && tipoCalcolo == Tipo.Calcolo.Multipla;
                return isVisibleMultipla;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }
        /// <summary>
        /// Same rule as the sport check, but the events come from GetEventiIppica.
        /// </summary>
        private bool IsVisibleMultiplaIppica(Tipo.Calcolo tipoCalcolo)
        {
            try
            {
                var giocate = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);
                var eventiGiocati = NavigatorService.GetEventiIppica(giocate);
                var isVisibleMultipla = eventiGiocati?.Count >= 1 && tipoCalcolo == Tipo.Calcolo.Multipla;
                return isVisibleMultipla;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }

        #endregion
    }
}
