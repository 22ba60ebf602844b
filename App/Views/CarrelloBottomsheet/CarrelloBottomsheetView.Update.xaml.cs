/*
 * Refreshes the cart bottom sheet's summary labels and panels from the cart state kept on
 * NavigatorService, and deletes the cart on request. Update first awaits a rebind of the bound
 * CarrelloView. It then reads the cart type, calculation mode, bets, totals and amount, derives
 * the play kind and the texts to show, and posts all control changes to the main thread.
 * OnDeleteCarrello deletes through the CarrelloView, puts back the cart type it saved beforehand,
 * and asks the main page to hide the bottom sheet and rebind its frameset. Both methods do nothing
 * when this.Carrello is null, and both pass any exception to App.ManageException.
 */
using App.Models;
using App.Resources;
using App.Services;
using SharedLayer;
using SharedLayer.BusinessLogic;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.CarrelloBottomsheet;
using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CarrelloBottomsheetView : ContentView
{
    /// <summary>
    /// Every displayed value is computed here, off the UI, before the controls are touched.
    /// BindViewUpdated is awaited before any cart value is read.
    /// </summary>
    private async Task Update()
    {
        try
        {
            CarrelloView? carrelloView = this.Carrello;
            if (carrelloView != null)
            {
                await carrelloView.BindViewUpdated(false);

                // The value is discarded, so only the property getter runs here.
                _ = NavigatorService.IsVisibleSoftKeyboard;

                Carrello tipoCarrello = NavigatorService.TipoCarrello;
                Calcolo tipoCalcolo = NavigatorService.TipoCalcolo;
                IList<ScommessaGroupModel> scommesse = NavigatorService.GetScommessas(tipoCarrello);
                string? quotaTotale = NavigatorService.CarrelloQuotaTotale?.Text;
                string importoCarrello = NavigatorService.GetImportoFormatted();
                string? vincitaPotenziale = NavigatorService.CarrelloVincitaPotenziale?.Text;
                // Any of these four horse-racing cart types switches the later steps to their
                // ippica branches: events counted from eventiIppica, horse number and name texts,
                // and race descriptions instead of event descriptions.
                bool isIppica = tipoCarrello == SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.IppicaNAZ || tipoCarrello == SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.IppicaTOT || tipoCarrello == SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.IppicaQF || tipoCarrello == SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.IppicaSC;
                bool tipoCarrelloMoltiplicatore = carrelloView?.TipoCarrelloMoltiplicatore ?? false;
                IList<EventoModel>? eventi = NavigatorService.GetEventi(scommesse);
                IList<EventoIppicaModel>? eventiIppica = NavigatorService.GetEventiIppica(scommesse);
                // The count comes from whichever list matches the cart kind, and a null list gives
                // 0.
                int numeroEventi = (!isIppica ? eventi?.Count : eventiIppica?.Count) ?? 0;

                // With zero or one event a system is demoted to Multipla, both locally and on
                // NavigatorService, so every later step here sees Multipla.
                if (tipoCalcolo == Calcolo.Sistema && numeroEventi <= 1)
                    NavigatorService.TipoCalcolo = tipoCalcolo = Calcolo.Multipla;

                int numeroScommesse = scommesse != null ? scommesse.Count : 0;
                // Sistema maps to Sistema. Multipla with 0 or 1 bets maps to Semplice, and with 3
                // bets maps to Multipla. Any other mode maps to Semplice.
                Giocata tipoGiocata = tipoCalcolo == Calcolo.Sistema ? Giocata.Sistema : tipoCalcolo == Calcolo.Multipla ? (numeroScommesse <= 1 ? Giocata.Semplice : Giocata.Multipla) : Giocata.Semplice;

                // A bet group is picked only when there is exactly one; otherwise null is passed
                // to both item lookups.
                ScommessaGroupModel? scommessa = numeroScommesse == 1 ? scommesse[0] : null;
                List<EventoItemModel>? eventiItems = NavigatorService.GetEventiItems(scommessa);
                List<EventoItemIppicaModel>? eventiItemsIppica = NavigatorService.GetEventiItemsIppica(scommessa);
                EventoItemModel? eventoItem = numeroEventi == 1 ? eventiItems?.FirstOrDefault() : null;
                EventoItemIppicaModel? eventoItemIppica = numeroEventi == 1 ? eventiItemsIppica?.FirstOrDefault() : null;

                string descrizioneEvento = string.Empty;
                if (tipoCarrello == SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.IppicaSC)
                {
                    descrizioneEvento = IppicaSCService.GetDescrizioneEventoIppicaBottomSheet(eventoItemIppica);
                }
                else
                {
                    // One ordinary event shows its Descrizione, and one ippica event with horse 7
                    // shows "7 - " plus the horse name. Several ippica items with horses 3, 5 and
                    // 8 show "3-5-8". Several ordinary events show an empty string.
                    descrizioneEvento = numeroEventi == 1 ?
                        (
                            !isIppica ?
                            eventoItem?.Descrizione :
                            $"{eventoItemIppica?.NumeroCavallo} - {eventoItemIppica?.NomeCavallo}"
                        ) :
                        (
                            !isIppica ?
                            "" :
                            eventiItemsIppica is null ? "" : string.Join("-", eventiItemsIppica?.Select(q => q.NumeroCavallo))
                        );
                }

                string? tipoScommessa = numeroEventi == 1 ?
                        (
                            !isIppica ?
                            eventoItem?.DescrizioneScommessa :
                            scommessa?.TipoScommessaIppicas?.FirstOrDefault()?.Descrizione
                        ) :
                        (
                            !isIppica ?
                            "" :
                            scommessa?.TipoScommessaIppicas?.FirstOrDefault()?.Descrizione
                        );

                // The bet type text is kept only for a single play and is blanked for multiple and
                // system plays.
                tipoScommessa = tipoGiocata == Giocata.Semplice ? tipoScommessa : "";

                // For example, a multiple over 4 events reads "MULTIPLA A 4", while a single play
                // reuses the event description.
                string risultatoCarrello = tipoGiocata == Giocata.Semplice ? descrizioneEvento : tipoGiocata == Giocata.Multipla ? "MULTIPLA A " + numeroEventi : tipoGiocata == Giocata.Sistema ? "SISTEMA" : "";
                string? descrizioneAvvenimento = tipoGiocata == Giocata.Semplice ? (!isIppica ? scommessa?.Avvenimento?.Descrizione : scommessa?.Corsa?.DescrizioneAvvenimento) : "";
                string? descrizioneManifestazione = tipoGiocata == Giocata.Semplice ? (!isIppica ? scommessa?.Manifestazione?.Descrizione : scommessa?.Corsa?.DescrizioneRiunione) : "";
                int numeroCombinazioniIppica = NavigatorService.NumeroCombinazioniIppica;
                decimal baseScommessa = NavigatorService.BaseScommessa;
                decimal vincitaPotenzialeIppica = NavigatorService.VincitaPotenzialeIppica;
                decimal? importoCarrelloValue = NavigatorService.GetImporto(importoCarrello);
                // A null amount makes the comparison false, so the send button stays disabled. It
                // is also disabled in Sistema mode, which can only remain after the demotion step
                // when there are two or more events.
                bool enabled = importoCarrelloValue > 0 && tipoCalcolo == Calcolo.Multipla;

                // BeginInvokeOnMainThread only queues the delegate, so this await finishes once
                // the work is queued, possibly before the labels change.
                await Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // Exceptions thrown inside the queued delegate would not reach the outer
                        // catch, so they are handled here.
                        try
                        {
                            // The manifestazione is appended after " | " only when it is
                            // non-empty: "A" and "B" give "A | B", and "A" and "" give "A".
                            lblAvvenimentoManifestazione.Text = descrizioneAvvenimento + ((descrizioneManifestazione?.Length >= 1) ? (" | " + descrizioneManifestazione) : "");
                            if (tipoCarrello == SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.IppicaSC)
                            {
                                lblTipoScommessa.IsVisible = false;
                                lblTipoScommessa.Text = string.Empty;
                                lblSeparator.IsVisible = false;
                            }
                            else
                            {
                                lblTipoScommessa.IsVisible = true;
                                lblTipoScommessa.Text = tipoScommessa;
                                // The separator shows only when both the bet type and the result
                                // text are non-empty.
                                lblSeparator.IsVisible = tipoScommessa?.Length >= 1 && risultatoCarrello?.Length >= 1;
                            }
                            lblRisultato.Text = risultatoCarrello;
                            lblQuota.Text = quotaTotale;
                            // The odds are hidden for a system play, and the total-odds label
                            // shows only for a multiple play.
                            lblQuota.IsVisible = tipoGiocata != Giocata.Sistema;
                            lblQuotaTotale.IsVisible = tipoGiocata == Giocata.Multipla;
                            lblImporto.Text = importoCarrello;
                            lblVincitaPotenziale.Text = vincitaPotenziale;
                            lblCombinazioni.Text = "Comb.: " + numeroCombinazioniIppica.ToString();
                            // With the "0.00 €" format, 2 becomes "2.00 €" using the current
                            // culture's decimal separator.
                            lblBaseScommessa.Text = "Base: " + baseScommessa.ToString("0.00 €");
                            lblImportoScommessa.Text = vincitaPotenzialeIppica.ToString("0.00 €");
                            // The multiplier flag switches between two pairs of panels: the
                            // multiple input and amounts, or the multiplier input and ippica
                            // amounts.
                            panelInputMultipla.IsVisible = !tipoCarrelloMoltiplicatore;
                            panelImportiMultipla.IsVisible = !tipoCarrelloMoltiplicatore;
                            panelInputMoltiplicatore.IsVisible = tipoCarrelloMoltiplicatore;
                            panelImportiIppica.IsVisible = tipoCarrelloMoltiplicatore;
                            btnSendScommessa.IsEnabled = enabled;
                            panelImporto.IsVisible = tipoCalcolo != Calcolo.Sistema;
                        }
                        catch (Exception ex)
                        {
                            App.ManageException(ex);
                        }
                    });
                });
            }
        }
        catch (Exception ex)
        {
            App.ManageException(ex);
        }
    }

    /// <summary>
    /// This is async void, so callers cannot await it, and every failure is caught inside.
    /// </summary>
    private async void OnDeleteCarrello()
    {
        try
        {
            CarrelloView? carrelloView = this.Carrello;
            if (carrelloView != null)
            {
                // The cart type is saved first and written back afterwards, so the type in effect
                // before deletion is restored whether or not the deletion succeeded.
                Carrello tipoCarrello = NavigatorService.TipoCarrello;
                NavigatorService.HideSoftKeyboard(false);
                if (await carrelloView.DeleteCarrello(false))
                {
                    // The keyboard is hidden again only after a successful delete, before the view
                    // is rebound.
                    NavigatorService.HideSoftKeyboard(false);
                    await carrelloView.BindViewUpdated(false);
                }

                NavigatorService.TipoCarrello = tipoCarrello;
                NavigatorService.CarrelloBottomSheetHidden.SetHidden(NavigatorService.TipoCarrello, false);
                MainPage mainPage = NavigatorService.MainPage;
                // A null main page skips both calls.
                mainPage?.HideCarrelloBottomsheet(false);
                mainPage?.BindViewCarrelloFrameset();
            }
        }
        catch (Exception ex)
        {
            App.ManageException(ex);
        }
    }

}
