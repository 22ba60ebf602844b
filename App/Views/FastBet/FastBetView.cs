/*
 * Builds, in code, the panel for a quick single bet on one outcome. It shows the first event of
 * the first bet type with a stake field and the potential win, then sends a one-bet cart through
 * DataService.SendScommessa. The constructor must run InitView before BindView, since BindView
 * writes to the controls InitView creates. Sending checks login, then the minimum stake, then the
 * balance.
 */
using App.Models;
using App.Services;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace App.Views.FastBet
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    using Calcolo = SharedLayer.BusinessLogic.Enumeration.Tipo.Calcolo;

    /// <summary>
    /// The quick bet panel (NavigatorService.ShowFastBet): one outcome played as a single with
    /// the stake typed here, sent at once without going through the slip. Only a logged player
    /// bets (the login opens first).
    /// </summary>
    public class FastBetView : ContentView
    {
        private readonly ScommessaGroupModel scommessa;
        private readonly Carrello tipoCarrello;
        private Entry txtImporto;
        private Label lblVincita;
        private Button btnScommetti;

        public FastBetView(ScommessaGroupModel scommessa, Carrello tipoCarrello)
        {
            this.scommessa = scommessa;
            this.tipoCarrello = tipoCarrello;
            try
            {
                InitView();
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// First event of the first bet type. It is null when the group, its bet types or their
        /// events are null or empty, and the callers then show blank text or use a zero quota.
        /// </summary>
        private EventoModel Evento
        {
            get { return scommessa?.TipoScommessas?.FirstOrDefault()?.Eventos?.FirstOrDefault(); }
        }

        private void InitView()
        {
            txtImporto = new Entry { Keyboard = Keyboard.Numeric, HorizontalTextAlignment = TextAlignment.End, TextColor = Color.Black };
            // Every text change, including the default stake written by BindView, refreshes the
            // potential win.
            txtImporto.TextChanged += (s, e) => BindViewVincita();
            lblVincita = new Label { TextColor = Color.Black, HorizontalTextAlignment = TextAlignment.End };
            btnScommetti = new Button { Text = "SCOMMETTI", BackgroundColor = Color.FromHex("#F28C00"), TextColor = Color.White };
            btnScommetti.Clicked += SendScommessa;
            var btnAnnulla = new Button { Text = "ANNULLA", BackgroundColor = Color.Transparent, TextColor = Color.Black };
            btnAnnulla.Clicked += (s, e) => NavigatorService.HideFastBet();

            var evento = Evento;
            var tipo = scommessa?.TipoScommessas?.FirstOrDefault();
            // The bet line joins description and extra info and trims the result. With no extra
            // info, a description A gives "A - " followed by the event description.
            Content = new StackLayout
            {
                VerticalOptions = LayoutOptions.End,
                BackgroundColor = Color.White,
                Padding = 15,
                Spacing = 8,
                Children =
                {
                    new Label { Text = "SCOMMESSA VELOCE", FontAttributes = FontAttributes.Bold, TextColor = Color.Black },
                    new Label { Text = scommessa?.Avvenimento?.Descrizione ?? evento?.DescrizioneAvvenimento, TextColor = Color.Black },
                    new Label { Text = $"{tipo?.Descrizione} {tipo?.InfoAggiuntiva}".Trim() + " - " + evento?.Descrizione, TextColor = Color.Black },
                    new Label { Text = "Quota " + evento?.QuotaFormatted, FontAttributes = FontAttributes.Bold, TextColor = Color.Black },
                    new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Children =
                        {
                            new Label { Text = "Importo €", TextColor = Color.Black, VerticalOptions = LayoutOptions.Center },
                            txtImporto
                        }
                    },
                    lblVincita,
                    btnScommetti,
                    btnAnnulla
                }
            };
            txtImporto.HorizontalOptions = LayoutOptions.FillAndExpand;
        }

        private void BindView()
        {
            var info = ParameterService.InfoApplicazione;
            // Virtuale uses the virtual default stake and any other cart type uses the real one.
            // Without app info the field stays empty.
            var importo = tipoCarrello == Carrello.Virtuale ? info?.ImportoDefaultMultiplaVirtuale : info?.ImportoDefaultMultiplaReale;
            // Under a culture that formats with a point, 2 becomes "2.00" and then "2,00", the
            // comma form shown in the field.
            txtImporto.Text = importo?.ToString("0.00")?.Replace(".", ",");
            BindViewVincita();
        }

        private decimal Importo
        {
            // Blank text counts as 0; anything else is parsed by NavigatorService.GetNumeric.
            get { return string.IsNullOrWhiteSpace(txtImporto.Text) ? 0 : NavigatorService.GetNumeric(txtImporto.Text); }
        }

        private void BindViewVincita()
        {
            try
            {
                var quota = Evento?.Quota ?? 0;
                // The quota is divided by 100: a stake of 2 with a Quota of 250 gives 2 × 250 /
                // 100 = 5.00. With no event the quota is 0 and the win reads 0.00.
                lblVincita.Text = "Vincita potenziale " + (Importo * quota / 100M).ToString("0.00") + " €";
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void SendScommessa(object sender, EventArgs e)
        {
            try
            {
                var login = NavigatorService.UserInfo;
                // Without an authenticated user the login opens and nothing is sent; the player
                // must tap again after logging in.
                if (login == null || !login.Authenticated)
                {
                    await NavigatorService.ShowLogin(null);
                    return;
                }

                var info = ParameterService.InfoApplicazione;
                var minimo = tipoCarrello == Carrello.Virtuale ? info?.ImportoMinimoMultiplaVirtuale : info?.ImportoMinimoMultiplaReale;
                var importo = Importo;
                // A zero or negative stake is always refused. A minimum applies only when the app
                // info has one, and the message shows 0.00 when it has none.
                if (importo <= 0 || (minimo != null && importo < minimo))
                {
                    await NavigatorService.ShowMessage("ATTENZIONE", "L'importo minimo è " + (minimo ?? 0).ToString("0.00") + " €", "OK");
                    return;
                }
                if (importo > login.Saldo)
                {
                    await NavigatorService.ShowMessage("ATTENZIONE", "Saldo insufficiente", "OK");
                    return;
                }

                // The cart holds exactly one bet, built from the group's event and bet types,
                // computed as a single and tagged with the cart type's enum name.
                var carrello = new CarrelloModel
                {
                    Importo = importo,
                    Scommessas = new List<ScommessaModel>
                    {
                        new ScommessaModel(NavigatorService.GetAvvenimento(scommessa.Avvenimento), NavigatorService.GetTipoScommessas(scommessa.TipoScommessas))
                    },
                    Calcolo = Calcolo.Singola.ToString(),
                    Tipo = tipoCarrello.ToString()
                };

                // The button stays disabled until the response arrives, so a second tap cannot
                // send the bet again while waiting.
                btnScommetti.IsEnabled = false;
                NavigatorService.ShowWaiting(true, 60);
                var response = await new DataService().SendScommessa(login, carrello, NavigatorService.GetTipoFrontEnd());
                NavigatorService.HideWaiting(true);
                btnScommetti.IsEnabled = true;

                if (response?.Performed == true)
                {
                    NavigatorService.SetDettaglioBonus(response);
                    NavigatorService.MainPage?.BindViewSaldoWagering(response);
                    // The report call's task is discarded, so the panel neither waits for it nor
                    // checks its result.
                    _ = global::App.Interfaces.GalritecService.Shared.BetPlacementReportEvent(login.Carta, tipoCarrello.ToString(), importo, NavigatorService.UserInfo?.Saldo ?? 0);
                    NavigatorService.HideFastBet();
                    await NavigatorService.ShowMessage("SCOMMESSA ACCETTATA", "Biglietto " + response.IdTicket, "OK");
                }
                else
                {
                    // The error text falls back from ErrorMessage to Descrizione to a fixed
                    // message; a null response gets the fixed one.
                    await NavigatorService.ShowMessage("ATTENZIONE", response?.ErrorMessage ?? response?.Descrizione ?? "Scommessa non accettata", "OK");
                }
            }
            catch (Exception ex)
            {
                // Removes the waiting overlay and re-enables the button, so a failure during the
                // send leaves the panel usable.
                NavigatorService.HideWaiting(true);
                btnScommetti.IsEnabled = true;
                App.ManageException(ex);
            }
        }
    }
}
