/*
 * Works out the minimum and maximum potential winnings of the shopping cart and hands them to a
 * callback, or resets the popup values when the cart does not pass its checks. The calculation
 * type read from NavigatorService picks the path: a system calculation runs two checks, a multiple
 * calculation always goes to the reset branch, and any other type goes straight to the service
 * request. The request rebuilds the bets, systems and bonus strings into a CarrelloModel and
 * awaits the data service. Exceptions are caught and passed to App.ManageException.
 */
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;
using App.Interfaces;
using App.Models;
using System.Threading.Tasks;

namespace App.Views
{
    public partial class CarrelloView : ContentView, IView
    {
        #region Nested types

        /// <summary>
        /// Delegate for the MessageBetreferral event.
        /// </summary>
        /// <param name="message">Message to display</param>
        public delegate void MessageBetreferralHandler(bool visible, string message);

        #endregion

        #region Private methods

        /// <summary>
        /// Update the view when the shopping cart is in multiple state
        /// </summary>
        /// <param name="completation">Action called when the update of the view is completed</param>
        private async Task CarrelloMultiple(Action<ImportiVincitaMinMaxTotaliModel, decimal> completation)
        {
            try
            {
                string _tipoCalcolo = NavigatorService.TipoCalcolo.ToString();
                string _tipoCarrello = NavigatorService.TipoCarrello.ToString();
                // The amount comes from CarrelloImporto for a multiple calculation and from the
                // parsed system total label otherwise; a null result becomes 0, which later blocks
                // the service request.
                decimal _importo = (_tipoCalcolo == Tipo.Calcolo.Multipla.ToString() ? NavigatorService.CarrelloImporto?.Value : NavigatorService.GetNumeric(lblImportoTotaleSistema.Text)) ?? 0m;

                bool _checkCarrelloSistema = true;
                if (_tipoCalcolo == Tipo.Calcolo.Multipla.ToString())
                    _checkCarrelloSistema = false;
                else if (_tipoCalcolo == Tipo.Calcolo.Sistema.ToString())
                {
                    // The single-bet check runs only if the potential-winnings check passes, so
                    // both must hold to reach the service.
                    _checkCarrelloSistema = CheckVincitaPotenzialeSistema();
                    if (_checkCarrelloSistema)
                        _checkCarrelloSistema = CheckSingolaScommessaSistema();
                }

                if (_checkCarrelloSistema)
                {
                    // Each bet is copied into a new ScommessaModel carrying only Corsa,
                    // TipoScommessaIppicas and Fissa; a null list from GetScommessas leaves
                    // _scommesse null.
                    List<ScommessaModel> _scommesse = NavigatorService
                        .GetScommessas(NavigatorService.TipoCarrello)
                        ?.Select(q => new ScommessaModel(null, null, q.Corsa, q.TipoScommessaIppicas) { Fissa = q.Fissa })
                        .ToList();

                    // With no bets or a zero amount nothing is requested and the callback is not
                    // called.
                    if (_scommesse?.Count >= 1 && _importo > 0)
                    {
                        DataService _dataService = new DataService();
                        IList<SistemaModel> _sistemi = _tipoCalcolo == Tipo.Calcolo.Sistema.ToString() ? GetSistemi(true) : null;
                        string _bonusMultipla = GetBonusValoreMultipla();
                        string _bonusSistema = GetBonusValoreSistema();

                        IList<SistemaModel> _sistemaPrecompilato = NavigatorService.GetSistemi(_sistemi);
                        CarrelloModel _model = new CarrelloModel
                        {
                            Importo = _importo,
                            Scommessas = _scommesse,
                            Sistemi = _sistemaPrecompilato,
                            Calcolo = _tipoCalcolo,
                            Tipo = _tipoCarrello,
                            BonusMultipla = _bonusMultipla,
                            BonusSistema = _bonusSistema,
                        };

                        var _result = await _dataService.GetImportiVincitaMinMaxTotaliNoReale(_model);
                        // The callback gets the result and the amount only when the service
                        // reports Performed as true.
                        if (_result?.Performed == true)
                            completation?.Invoke(_result, _importo);
                    }
                }
                else
                {
                    MainPage main = NavigatorService.MainPage;

                    IList<SistemaModel> _sistemi = _tipoCalcolo == Tipo.Calcolo.Sistema.ToString() ? GetSistemi(true) : null;
                    // Each system number gets -1 as both its minimum and its maximum; for a
                    // non-system calculation _sistemi is null and no rows are touched.
                    _sistemi?.ToList()?.ForEach(s =>
                    {
                        main?.UpdateViewCarrelloPopupMinMax(s.Numero, -1m, -1m);
                    });

                    main?.UpdateCarrelloSistemaPopup();
                }
            }
            catch (Exception ex)
            {
                // A failure here is not rethrown, so the callback is simply not invoked.
                App.ManageException(ex);
            }
        }
        #endregion
    }
}
