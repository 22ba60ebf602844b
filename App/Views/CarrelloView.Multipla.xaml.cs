/*
 * Drives the multipla and sistema parts of the cart view: it lays out the section, binds the fixed
 * bets, fills and reads the Ippica stake multiplier, and works out the bonus shown on each
 * SistemaItem row. BindViewMultipla is the entry point. It binds the bonus and the layout first,
 * and for IppicaTOT and IppicaNAZ carts it refills the multiplier picker before computing the
 * stake from it. Stake figures are written back to NavigatorService as shared state.
 * BindViewBonusSistema rebuilds BonusValoreSistemas on each call, and GetBonusValoreSistema reads
 * the largest value from it. Each method wraps its body in a try that hands exceptions to
 * App.ManageException and then returns a default.
 */
using App.Models;
using App.Services;
using App.Views.Carrello;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Helpers;
using SharedLayer.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views
{
    public partial class CarrelloView : ContentView, Interfaces.IView
    {
        /// <summary>
        /// Tells whether any stored combination already holds every Id of the given one. This is a
        /// subset test on Ids, so order and extra Ids in the stored entry do not matter. Example:
        /// {1,2} against a stored {2,3,1} gives true, and against {1,3} gives false. A null
        /// argument or an empty store gives false. An empty combination matches the first stored
        /// entry, since no Id can clear the flag.
        /// </summary>
        private bool Exist(IEnumerable<EventoModel> combination, List<IEnumerable<EventoModel>> _combinations)
        {
            try
            {
                if (combination != null && _combinations != null && _combinations.Count >= 1)
                {
                    var ids = combination?.Select(q => q.Id)?.ToList();
                    foreach (var item in _combinations)
                    {
                        var itemIds = item?.Select(q => q.Id)?.ToList();
                        // flag starts true and any Id missing from this entry clears it, so only
                        // an entry holding all Ids returns true.
                        var flag = true;
                        foreach (var id in ids)
                        {
                            if (!itemIds.Contains(id))
                            {
                                flag = false;
                            }
                        }
                        if (flag)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }
        /// <summary>
        /// Builds every ordered sequence of length numero drawn from eventos with repetition, by
        /// taking the sequences one shorter and appending each element in turn. Example: {A,B} with
        /// numero 2 gives AA, AB, BA, BB, so the count is the element count raised to numero.
        /// numero counts down by one on each call and the recursion ends at 1.
        /// </summary>
        private IEnumerable<IEnumerable<TEntity>> GetCombinazioni<TEntity>(IEnumerable<TEntity> eventos, int numero)
        {
            try
            {
                if (numero == 1)
                {
                    return eventos.Select(q => new TEntity[] { q });
                }
                return GetCombinazioni(eventos, numero - 1).SelectMany(q => eventos, (q1, q2) => q1.Concat(new TEntity[] { q2 }));
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            // Reached only after an exception, giving null to the caller.
            return default;
        }
        /// <summary>
        /// Binds the bonus and the layout, then sets up the multiplier and stake for the two Ippica
        /// cart types.
        /// </summary>
        public void BindViewMultipla()
        {
            try
            {
                BindViewBonusMultipla();
                SetLayoutCarrelloMultipla();
                var tipoCarrello = NavigatorService.TipoCarrello;
                if (tipoCarrello == SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.IppicaTOT || tipoCarrello == SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.IppicaNAZ)
                {
                    BindViewMoltiplicatoreIppica();
                    BindViewMultiplaIppicaTOTNAZ();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Refills the picker with the strings "1" to "100". The selection is set by string, so it
        /// must match one of these texts.
        /// </summary>
        private void BindViewMoltiplicatoreIppica()
        {
            try
            {
                pickerMoltiplicatore.Items.Clear();
                for (var i = 1; i <= 100; i++)
                {
                    pickerMoltiplicatore.Items.Add(i.ToString());
                }
                pickerMoltiplicatore.SelectedItem = "1";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Computes the Ippica stake as multiplier times number of combinations times step amount
        /// and shows the three figures. When moltiplicatorePicker is given, it wins over the picker
        /// and the picker is moved to match. Example: multiplier 3, 4 combinations and a step of
        /// 0.50 give 6.00.
        /// </summary>
        public void BindViewMultiplaIppicaTOTNAZ(int? moltiplicatorePicker = null)
        {
            try
            {
                var scommesse = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);
                var numeroCombinazioni = BuildSistemiIppica(scommesse);
                var importoStep = NavigatorService.GetImportoStepIppica(scommesse);
                var moltiplicatore = GetMoltiplicatoreIppica();
                if (moltiplicatorePicker != null)
                {
                    moltiplicatore = moltiplicatorePicker.Value;
                    pickerMoltiplicatore.SelectedItem = moltiplicatore.ToString();
                }
                var importoScommessa = moltiplicatore * numeroCombinazioni * importoStep;
                lblNumeroCombinazioniIppica.Text = numeroCombinazioni.ToString();
                lblBaseScommessa.Text = importoStep.ToString("0.00");
                lblImportoScommessa.Text = importoScommessa.ToString("0.00");
                // These NavigatorService values are shared state; VincitaPotenzialeIppica receives
                // the stake computed above.
                NavigatorService.NumeroCombinazioniIppica = numeroCombinazioni;
                NavigatorService.BaseScommessa = importoStep;
                NavigatorService.VincitaPotenzialeIppica = importoScommessa;
                // The send commands follow the stake worked out here.
                CheckImportiMinimi(false);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Parses the picker's selected text as the multiplier. With no selection, or if the cast
        /// or parse throws, it returns 1.
        /// </summary>
        private int GetMoltiplicatoreIppica()
        {
            try
            {
                var moltiplicatore = pickerMoltiplicatore.SelectedItem;
                if (moltiplicatore != null)
                {
                    return ParserHelper.SafeParseInt((string)moltiplicatore, 0);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return 1;
        }
        /// <summary>
        /// Only redoes the layout; unlike BindViewMultipla, it does not rebind bonuses or Ippica
        /// figures.
        /// </summary>
        public void UpdateViewMultipla()
        {
            try
            {
                SetLayoutCarrelloMultipla();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Uses the first ScommessaView in panelScommesse. When there is none, it clears the panel
        /// and adds a new one. Otherwise it rebinds that one and shows the panel only when it has
        /// at least one item.
        /// </summary>
        public void BindViewScommesse()
        {
            try
            {
                var item = panelScommesse.Children.Cast<ScommessaView>()?.FirstOrDefault();
                if (item == null)
                {
                    item = new ScommessaView(this, false);
                    panelScommesse.Children.Clear();
                    panelScommesse.Children.Add(item);
                }
                else
                {
                    item.BindView();
                    var count = item.Items?.Count ?? 0;
                    panelScommesse.IsVisible = count >= 1;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Works out the bonus for each SistemaItem row and records it in BonusValoreSistemas,
        /// which is replaced with an empty list on every call. The configuration comes from the
        /// user's own BonusSistema, else the standard one, and only TipoBonus 10 is handled; any
        /// other type leaves every row untouched. Rows that are not selected, below the smallest
        /// band AvvenimentiMinimo, or failing the checks below are cleared with BindViewBonus(null,
        /// null).
        /// </summary>
        public void BindViewBonusSistema()
        {
            var valoreBonusPercentualeFactor = 100;
            try
            {
                var login = NavigatorService.UserInfo;
                var bonusSistema = login?.BonusSistema ?? NavigatorService.StaticNavigation?.BonusSistemaStandard;
                var antepost = bonusSistema?.Antepost;
                var quotaMinimaConf = bonusSistema?.QuotaMinima;
                var tipoBonusSistema = bonusSistema?.TipoBonus ?? 0;
                BonusValoreSistemas = new List<BonusValoreModel>();
                if (tipoBonusSistema == 10)
                {
                    var codiciDisciplina = bonusSistema?.CodiciDisciplina;
                    // allDiscipline is true when every code is 0, when the list is empty, or when
                    // it is null, since both counts are then null and compare equal.
                    var allDiscipline = codiciDisciplina?.Count(q => q == 0) == codiciDisciplina?.Count;
                    // avvenimentiMinimo is the smallest band threshold, or 0 when there are no
                    // bands.
                    var avvenimentiMinimo = bonusSistema?.Fasce?.Min(q => q.AvvenimentiMinimo) ?? 0;
                    var sistemi = GetSistemi(false);
                    if (sistemi != null && sistemi.Count >= 1)
                    {
                        var scommesseFisse = panelScommesse.Children.Cast<ScommessaView>()?.ToList();
                        // Flattens the events of fixed bets (Model.Fissa) and groups them by a key
                        // made by joining CodiceProgramma and NumeroAvvenimento as text.
                        var quoteScommesseFisse = scommesseFisse?.SelectMany(t => t.Items.Where(s => s.Model.Fissa)?.SelectMany(ss => ss.Items.Select(sss => new { Id = (sss.Avvenimento.CodiceProgramma.ToString() + sss.Avvenimento.NumeroAvvenimento.ToString()), AvvenimentoId = sss.Avvenimento.Id, Quota = sss.Evento.Quota, EventoId = sss.Evento.Id }))).GroupBy(g => g.Id)?.ToList();
                        // Counts the distinct Avvenimento Ids whose grouped quotes are all below
                        // QuotaMinima; this count is later taken off each system's size.
                        var quoteValideScommesseFisse = quoteScommesseFisse?.Where(g => g.All(gg => gg.Quota < bonusSistema.QuotaMinima)).SelectMany(g => g.Select(e => e.AvvenimentoId))?.Distinct()?.Count();
                        var numeroQuoteValideScommesseFisse = quoteValideScommesseFisse ?? 0;
                        foreach (var sistema in sistemi)
                        {
                            var item = GetItem(sistema);
                            if (item != null)
                            {
                                if (sistema.Selected)
                                {
                                    var numero = sistema.Numero;
                                    if (numero >= avvenimentiMinimo)
                                    {
                                        // For carts other than Prepartita, selected rows reaching
                                        // this point are left as they are.
                                        if (NavigatorService.TipoCarrello == SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.Prepartita)
                                        {
                                            var eventi = NavigatorService.GetEventiSistema(NavigatorService.GetScommessas(NavigatorService.TipoCarrello));
                                            var scommesseValide = eventi?.Select(e => e.Quota).ToList();
                                            // A row is cleared when Antepost is 0 and any event
                                            // has CodiceTipoAvvenimento 2.
                                            var isAntepostEsistente = eventi?.Any(q => q?.CodiceTipoAvvenimento == 2) ?? false;
                                            if (antepost == 0 && isAntepostEsistente)
                                            {
                                                item.BindViewBonus(null, null);
                                            }
                                            else
                                            {
                                                var quotaMinimaBonus = bonusSistema?.QuotaMinima;
                                                // Events whose quote is not below the configured
                                                // minimum are grouped by Avvenimento Id, and the
                                                // groups are counted.
                                                var ccc = eventi?.ToList().Where(t => quotaMinimaBonus <= t.Quota).GroupBy(t => t.Avvenimento.Id).Select(g => g.Key).Distinct().Count();
                                                // ccc is already an int?, so a null event list turns
                                                // into 0 here.
                                                var scommesseValideBonus = ccc as int? ?? 0;
                                                var scommesseValide2 = numero - numeroQuoteValideScommesseFisse;
                                                // The count of qualifying events is capped at the
                                                // system size less the fixed events below the
                                                // minimum. Example: a system of 5 with 1 such fixed
                                                // event caps a count of 6 at 4.
                                                scommesseValideBonus = scommesseValideBonus >= scommesseValide2 ? scommesseValide2 : scommesseValideBonus;
                                                // When bands exist, the system size must equal some
                                                // band's Numero; with no band list this test is
                                                // skipped. The next test compares the capped count
                                                // with the AvvenimentiMinimo of the band with the
                                                // lowest Numero.
                                                if (bonusSistema.Fasce != null && !bonusSistema.Fasce.Any(f => numero == f.Numero))
                                                {
                                                    item.BindViewBonus(null, null);
                                                }
                                                else if (scommesseValideBonus < bonusSistema?.Fasce?.OrderBy(f => f.Numero)?.FirstOrDefault()?.AvvenimentiMinimo)
                                                {
                                                    item.BindViewBonus(null, null);
                                                }
                                                else
                                                {
                                                    // When the discipline list has non-zero codes, every
                                                    // event's CodiceDisciplina must appear in it or the
                                                    // row is cleared. When allDiscipline is true, the
                                                    // test is skipped.
                                                    var quotaValidaSistema = eventi?.All(e => codiciDisciplina?.Contains(e.CodiceDisciplina) ?? (!allDiscipline && quotaMinimaConf <= e.Quota)) ?? false;
                                                    if (!allDiscipline && !quotaValidaSistema)
                                                    {
                                                        item.BindViewBonus(null, null);
                                                    }
                                                    else
                                                    {
                                                        // mTotal is 1, so the compounding below reduces to
                                                        // the percentage itself.
                                                        var mTotal = 1;
                                                        // Picks the band with the highest AvvenimentiMinimo
                                                        // not above the capped count. With no such band,
                                                        // bonus is null and the value becomes 0.00.
                                                        var bonus = (bonusSistema?.Fasce?.Where(q => q.AvvenimentiMinimo <= scommesseValideBonus)?.OrderByDescending(q => q.AvvenimentiMinimo)?.FirstOrDefault()?.Bonus);
                                                        var percBonus = (decimal?)bonus / valoreBonusPercentualeFactor;
                                                        // Example: a band Bonus of 1500 divided by 100 gives
                                                        // 15, and (1.15^1 - 1) * 100 rounded to two places
                                                        // gives 15.00.
                                                        var bonusValore = Math.Round(((decimal)Math.Pow((double)(1 + ((percBonus ?? 0) / 100)), (double)mTotal) - 1) * 100, 2);
                                                        item.BindViewBonus(bonusValore, bonusValore);
                                                        // Each system number is recorded once per call,
                                                        // since the list was emptied at the start.
                                                        if (!(BonusValoreSistemas?.Count(q => q.NumeroSistema == sistema.Numero) >= 1))
                                                        {
                                                            BonusValoreSistemas.Add(new BonusValoreModel()
                                                            {
                                                                NumeroSistema = sistema.Numero,
                                                                Valore = bonusValore
                                                            });
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        item.BindViewBonus(null, null);
                                    }
                                }
                                else
                                {
                                    item.BindViewBonus(null, null);
                                }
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
        /// Returns the largest recorded system bonus with no decimals, or "0" when none is
        /// recorded; for example, 12.34 gives "12". It reflects the last BindViewBonusSistema call
        /// and returns null only after an exception.
        /// </summary>
        private string GetBonusValoreSistema()
        {
            try
            {
                var maxBonus = BonusValoreSistemas?.Any() == true ? BonusValoreSistemas?.Max(q => q.Valore) : 0;
                return maxBonus.Value.ToString("0");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }
        /// <summary>
        /// Formats BonusValoreMultipla with no decimals, returning null only if that throws.
        /// </summary>
        private string GetBonusValoreMultipla()
        {
            try
            {
                var bonusValoreMultipla = BonusValoreMultipla;
                return bonusValoreMultipla.ToString("0");
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }
        /// <summary>
        /// Finds the SistemaItem in panelCombinazioniSistema whose Model compares equal to model
        /// with ==. A null model or no match gives null.
        /// </summary>
        private SistemaItem GetItem(SistemaModel model)
        {
            try
            {
                if (model != null)
                {
                    var items = panelCombinazioniSistema.Children.Cast<SistemaItem>()?.ToList();
                    return items?.FirstOrDefault(q => q.Model == model);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }
    }
}
