/*
 * Rebuilds the cart's list of systems and refreshes the cart view. For sport, virtual and IppicaSC
 * carts, CheckStatoSistemi gets the systems from BuildSistemi, which runs SystemCalculatorService
 * off the UI thread. It carries over the selection and amount of previously selected systems by
 * Numero, stores the result in NavigatorService.Sistemi and adds one SistemaItem row per system.
 * Other cart types hide the system panels. BindView calls the section bind methods in a fixed
 * order, starts the minimum/maximum load without waiting for it, and adapts the winnings labels to
 * whether the bets contain a race.
 */
using App.Controls;
using App.Interfaces;
using App.Models;
using App.Services;
using App.Views.Carrello;
using FFImageLoading.Forms;
using Newtonsoft.Json;
using SharedLayer;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using Syncfusion.SfNumericUpDown.XForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static App.Services.SystemCalculatorService;

namespace App.Views
{
    public partial class CarrelloView : ContentView, IView
    {
        #region Sistemi

        private async Task CheckStatoSistemi()
        {
            try
            {
                // With no UserInfo the method does nothing, so the panels keep whatever state they
                // already had.
                if (NavigatorService.UserInfo != null)
                {
                    try
                    {
                        if (NavigatorService.TipoCarrello == Tipo.Carrello.Sportivo || NavigatorService.TipoCarrello == Tipo.Carrello.Virtuale || NavigatorService.TipoCarrello == Tipo.Carrello.IppicaSC)
                        {
                            // The selected systems are captured before NavigatorService.Sistemi is
                            // overwritten below; otherwise the user's choices would be lost on
                            // every rebuild.
                            var sistemiSelected = NavigatorService.Sistemi?.Where(q => q.Selected)?.ToList();
                            var sistemi = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);

                            var tmpSistemi = await BuildSistemi(sistemi);

                            // Aggiorno gli eventuali sistemi selezioni
                            if (sistemiSelected?.Count >= 1)
                            {
                                foreach (var modelSelected in sistemiSelected)
                                {
                                    // Systems are matched only by Numero. If the rebuilt list has
                                    // no system with that number, the old selection is dropped.
                                    // For example, system 2 selected with Importo 1.00 stays
                                    // selected at 1.00 after a bet is added, while new systems
                                    // start unselected at 0.05.
                                    var item = tmpSistemi?.FirstOrDefault(q => q.Numero == modelSelected.Numero);

                                    if (item != null)
                                    {
                                        item.Selected = modelSelected.Selected;
                                        item.Importo = modelSelected.Importo;
                                    }
                                }
                            }

                            // BuildSistemi returns null when there are no bets or an error occurs,
                            // so Sistemi can become null here.
                            NavigatorService.Sistemi = tmpSistemi?.ToList();

                            try
                            {
                                // Existing rows are cleared first so that repeated calls do not
                                // duplicate them.
                                panelCombinazioniSistema.Children.Clear();

                                if (tmpSistemi?.Count >= 1)
                                {
                                    foreach (var s in tmpSistemi)
                                    {
                                        var sistemaItem = new SistemaItem(this, s);
                                        panelCombinazioniSistema.Children.Add(sistemaItem);
                                    }
                                }
                            }
                            catch (Exception ex) { App.ManageException(ex); }

                            // Both panels are shown even when no systems were built.
                            panelCombinazioniHeader.IsVisible = true;
                            panelCombinazioniSistema.IsVisible = true;
                        }
                        else
                        {
                            panelCombinazioniHeader.IsVisible = false;
                            panelCombinazioniSistema.IsVisible = false;
                        }

                        // Runs for every cart type, after either branch.
                        BindViewBonusSistema();

                        NavigatorService.MainPage?.UpdateCarrelloSistemaPopup();
                    }
                    catch (Exception ex) { App.ManageException(ex); }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Returns null when there are no bet groups, when the calculator yields nothing, or on an
        /// exception. It never returns an empty list.
        /// </summary>
        private async Task<IList<SistemaModel>> BuildSistemi(IList<ScommessaGroupModel> scommessas)
        {
            try
            {
                if (scommessas?.Count >= 1)
                {
                    var userInfo = NavigatorService.UserInfo;
                    var tipoCarrello = NavigatorService.TipoCarrello;
                    var numeroCombinazioniMax = NavigatorService.GetNumeroCombinazioniMax(tipoCarrello);
                    // The entry threshold falls back to 100 when the user has no bonus-system
                    // data.
                    var sogliaIngresso = userInfo?.BonusSistema?.QuotaMinima ?? 100;

                    var calculator = new SystemCalculatorService();
                    var sistemiPosizionali = new List<SystemCounterExt>();

                    // The calculation runs on the thread pool. Its result is assigned to the
                    // captured local and read only after the await.
                    await Task.Run(() =>
                    {
                        sistemiPosizionali = calculator.CalculateSystems(scommessas, numeroCombinazioniMax, sogliaIngresso, tipoCarrello);
                    });

                    if (sistemiPosizionali?.Count >= 1)
                    {
                        List<SistemaModel> sistemi = new List<SistemaModel>();
                        // Every system gets the same Count, which is the number of bet groups.
                        var nEvents = scommessas?.Count ?? 0;

                        // NumeroCombinazioni adds the singles to the combinations, so 10
                        // combinations plus 3 singles gives 13. Each system starts unselected with
                        // Importo 0.05.
                        foreach (var sistemaPosizionale in sistemiPosizionali)
                            sistemi.Add(new SistemaModel { Count = nEvents, Numero = sistemaPosizionale.Numero, NumeroCombinazioni = sistemaPosizionale.SystemCounter.NumeroCombinazioni + sistemaPosizionale.SystemCounter.Singole, QuotaMin = sistemaPosizionale.QuotaMin, QuotaMax = sistemaPosizionale.QuotaMax, Importo = 0.05M, Selected = false });

                        return sistemi;
                    }
                }
            }
            catch (Exception ex) { App.ManageException(ex); }

            return null;
        }

        #endregion

        #region General Methods

        public async Task BindView()
        {
            try
            {
                BindViewTipoCarrello();
                BindViewTipoCalcoloCarrello();
                BindViewScommesse();
                BindViewQuotaSmart();
                BindViewFlagBW();

                // Multipla binding and the minimum-amount check happen only for the Multipla
                // calculation type.
                if (NavigatorService.TipoCalcolo == Tipo.Calcolo.Multipla)
                {
                    BindViewMultipla();
                    CheckImportiMinimi(false);
                }

                CheckStatoVariazioni();
                BindViewQuoteLive();
                BindViewUserInfo();

                // Not awaited, so BindView continues and the minimum/maximum values may arrive
                // after the rest of the view is bound.
                Task.Run(async () => { await BindMinimoMassimale(); });

                if (NavigatorService.TipoCarrello != Tipo.Carrello.IppicaSC)
                {
                    var scommesse = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);

                    if (scommesse is not null && scommesse.Count >= 1)
                    {
                        // A race is present when any group's first bet type has two or more
                        // Eventos. In that case the maximum-winning labels are hidden and the
                        // minimum label switches to the per-combination text.
                        var containsRace = scommesse is not null ? scommesse.Count(q => q.TipoScommessas is not null && q.TipoScommessas?.FirstOrDefault()?.Eventos?.Count >= 2) >= 1 : false;
                        lblVincitaMassima.IsVisible = !containsRace;
                        lblVincitaMassimaEuro.IsVisible = !containsRace;
                        lblTicketMaxTotal.IsVisible = !containsRace;

                        lblVincitaMinima.Text = containsRace ? "Min Vinc. x Comb." : "Vincita minima";
                    }
                }
                else
                {
                    var scommesse = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);

                    if (scommesse is not null && scommesse.Count >= 1)
                    {
                        // IppicaSC carts use the service's own test instead of the event count.
                        var containsRace = IppicaSCService.IsSistemaSC(scommesse);
                        lblVincitaMassima.IsVisible = !containsRace;
                        lblVincitaMassimaEuro.IsVisible = !containsRace;
                        lblTicketMaxTotal.IsVisible = !containsRace;

                        lblVincitaMinima.Text = containsRace ? "Min Vinc. x Comb." : "Vincita minima";
                    }
                }


                // Called last, after the winnings labels have been set.
                BindViewQuoteSelected();
            }
            catch (Exception ex) { App.ManageException(ex); }
        }

        #endregion
    }
}
