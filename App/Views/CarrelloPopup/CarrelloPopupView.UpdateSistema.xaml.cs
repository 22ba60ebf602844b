/*
 * Recomputes the total stake and the number of combinations for a system bet in the cart popup,
 * then shows them and decides whether sending and simulating are allowed. The totals come from the
 * selected ItemSistema rows for the IppicaTS, Virtuale and IppicaSC cart types, and otherwise from
 * the cart stake and the bets held by NavigatorService. The results go to this view's label and to
 * labels on Carrello, and the button states go to the main page. The total is also stored in
 * NavigatorService.ImportoTotaleSistema. Nothing runs when Carrello is null.
 */
using App.Models;
using App.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.CarrelloPopup
{
    public partial class CarrelloPopupView : ContentView
    {
        /// <summary>
        /// Any exception is passed to App.ManageException, so labels written before the failure
        /// keep their new values and the buttons keep their previous state.
        /// </summary>
        public void UpdateCarrelloSistema()
        {
            try
            {
                var tipoAccettazione = NavigatorService.TipoCarrello;
                var tipoCalcolo = NavigatorService.TipoCalcolo;

                var btnSendEnable = false;
                var btnSimulatoreEnable = false;

                if (Carrello != null)
                {
                    var numeroCombinazioni = 0;
                    decimal importoTotale = 0;

                    // Only IppicaSC clears this flag, and once any system is too small it stays
                    // false.
                    var combinazioneEnable = true;
                    if (tipoAccettazione == SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.IppicaTS ||
                        tipoAccettazione == SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.Virtuale ||
                        tipoAccettazione == SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.IppicaSC)
                    {
                        // Cast throws if a child of panelSistemi is not an ItemSistema, and the
                        // catch block then handles it.
                        var sistemaChilds = panelSistemi.Children.Cast<ItemSistema>().ToList();
                        if (sistemaChilds?.Count >= 1)
                        {
                            var selectedSistemaChilds = sistemaChilds.Where(z => z.Model.Selected).ToList();
                            if (selectedSistemaChilds?.Count >= 1)
                            {
                                foreach (var item in selectedSistemaChilds)
                                {
                                    var sistema = item.Model;
                                    // Each selected system adds its stake for every combination,
                                    // so Importo 1.50 with 4 combinations adds 6.00 to the total
                                    // and 4 to the count.
                                    importoTotale += sistema.Importo * sistema.NumeroCombinazioni;
                                    numeroCombinazioni += sistema.NumeroCombinazioni;
                                    // One selected system below the minimum stake per combination
                                    // blocks both buttons, whatever the total is.
                                    if (tipoAccettazione == SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.IppicaSC && sistema.Importo < ParameterService.ImportoMinimoSistemaCombinazioneIppicaSC && combinazioneEnable == true)
                                    {
                                        combinazioneEnable = false;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A missing cart stake counts as 0, which makes the total 0 whatever the
                        // combination count.
                        var importoStart = (NavigatorService.CarrelloImporto?.Value).GetValueOrDefault();
                        var sistemi = NavigatorService.GetScommessas(NavigatorService.TipoCarrello);
                        // The combination count comes from BuildSistemiIppica, and every
                        // combination uses the same single stake.
                        numeroCombinazioni = (Carrello.BuildSistemiIppica(sistemi));
                        importoTotale = (importoStart * numeroCombinazioni);
                    }

                    // The decimal separator follows the current culture.
                    lblImportoTotaleSistema.Text = importoTotale.ToString("0.00");

                    Carrello.LblImportoTotaleSistema.Text = importoTotale.ToString("0.00");
                    Carrello.LblNumeroCombinazioni.Text = numeroCombinazioni.ToString();

                    // This button depends only on there being at least one combination, not on the
                    // minimum or maximum checks below.
                    this.btnSendSimulatoreSistema.IsEnabled = numeroCombinazioni >= 1;

                    var numeroMassimoCombinazioni = NavigatorService.GetNumeroCombinazioniMax(tipoAccettazione);

                    // Any other cart type leaves both flags false, so sending and simulating stay
                    // disabled.
                    if (tipoAccettazione == SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.IppicaTS)
                    {
                        btnSendEnable = importoTotale >= ParameterService.ImportoTotaleMinimoSistemaReale && numeroCombinazioni <= numeroMassimoCombinazioni;
                        btnSimulatoreEnable = importoTotale >= ParameterService.ImportoTotaleMinimoSistemaReale && numeroCombinazioni <= numeroMassimoCombinazioni;
                    }
                    else if (tipoAccettazione == SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.Virtuale)
                    {
                        btnSendEnable = importoTotale >= ParameterService.ImportoTotaleMinimoSistemaVirtual && numeroCombinazioni <= numeroMassimoCombinazioni;
                        btnSimulatoreEnable = importoTotale >= ParameterService.ImportoTotaleMinimoSistemaVirtual && numeroCombinazioni <= numeroMassimoCombinazioni;
                    }
                    else if (tipoAccettazione == SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.IppicaSC)
                    {
                        // IppicaSC checks its total against the multiple-bet minimum and also
                        // needs every selected system to pass the per-combination check.
                        btnSendEnable = importoTotale >= ParameterService.ImportoMinimoMultiplaIppica && numeroCombinazioni <= numeroMassimoCombinazioni && combinazioneEnable;
                        btnSimulatoreEnable = importoTotale >= ParameterService.ImportoMinimoMultiplaIppica && numeroCombinazioni <= numeroMassimoCombinazioni && combinazioneEnable;
                    }

                    // If MainPage is null, the command states are not updated.
                    NavigatorService.MainPage?.UpdateCommandsCarrelloPopup(btnFreeBetEnable: null, btnInviaEnable: btnSendEnable, btnSimulatoreEnable: btnSimulatoreEnable);

                    NavigatorService.ImportoTotaleSistema = importoTotale;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
