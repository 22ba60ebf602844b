// The slip's rules as the ticket and the back end read them: the win worked out
// on the whole product of the odds, outcomes of one event never winning together, the slip of the
// section shown, the operator's bonus and the bonus balance, a booking's event date.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using App.Views;
using App.Views.CarrelloPopup;
using App.Views.Prenotazione;
using Host.Screen;
using SharedLayer.Models;
using Xamarin.Forms;
using Xunit;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;
using static App.Tests.Screen;

namespace App.Tests
{
    public class SlipRulesVerifyTests
    {
        public SlipRulesVerifyTests()
        {
            _ = AppFixture.App;
        }

        // One slip entry: the outcomes (numero evento, odds in hundredths) of one event of a bet type.
        private static ScommessaGroupModel Entry(int programma, int avvenimento, int tipo, params (int numero, int quota)[] esiti)
        {
            var model = new AvvenimentoModel { CodiceProgramma = programma, NumeroAvvenimento = avvenimento, CodiceDisciplina = 1, Descrizione = "A" + avvenimento };
            var eventi = esiti.Select(q => new EventoModel { CodiceProgramma = programma, NumeroAvvenimento = avvenimento, CodiceDisciplina = 1, CodiceTipoScommessa = tipo, NumeroEvento = q.numero, Quota = q.quota, QuotaSelected = q.quota }).ToList();
            return new ScommessaGroupModel { Avvenimento = model, TipoScommessas = new List<TipoScommessaModel> { new TipoScommessaModel { Codice = tipo, Eventos = eventi } } };
        }

        private static ScommessaGroupModel Sport(int avvenimento, params (int numero, int quota)[] esiti) => Entry(26001, avvenimento, 3, esiti);

        // The sport slip of entries, worked out by a slip view of its own at stake importo.
        private static async Task<CarrelloView> Slip(Tipo.Calcolo calcolo, decimal importo, params ScommessaGroupModel[] entries)
        {
            NavigatorService.TipoCarrello = Tipo.Carrello.Reale;
            NavigatorService.TipoCalcolo = calcolo;
            NavigatorService.SetScommessas(entries.ToList(), Tipo.Carrello.Reale);
            var view = new CarrelloView();
            NavigatorService.ViewCarrello = view;
            NavigatorService.CarrelloImporto.Value = importo;
            await view.BindView();
            return view;
        }

        // Rule: the slip's win is the whole product of the odds times the stake, to the cent, as the
        // back end works it out for the ticket (2,10 x 1,85 = 3,885; 3 € win 11,66).
        [Fact]
        public async Task MultipleWin_IsTheBackEndsFigure()
        {
            _ = AppFixture.ServerUrl;
            await Slip(Tipo.Calcolo.Multipla, 3, Sport(101, (1, 210)), Sport(102, (1, 185)));
            var carrello = new CarrelloModel { Importo = 3, Tipo = Tipo.Carrello.Reale.ToString(), Calcolo = Tipo.Calcolo.Multipla.ToString(),
                Scommessas = NavigatorService.GetScommessas(Tipo.Carrello.Reale).Select(q => new ScommessaModel(q.Avvenimento, q.TipoScommessas)).ToList() };

            var importi = await new DataService().GetImportiVincitaMinMaxTotaliNoReale(carrello);
            NavigatorService.ClearCarrello(Tipo.Carrello.Reale);

            Assert.Equal("3,89", NavigatorService.CarrelloQuotaTotale.Text);
            Assert.Equal("11,66", NavigatorService.CarrelloVincitaPotenziale.Text);
            Assert.Equal("1166", importi.TicketQMax);
        }

        // Rule: of two outcomes of one event only one can win, so the total odds take the highest
        // (3,30 x 1,85), never their product with each other.
        [Fact]
        public async Task OutcomesOfOneEvent_AreNotMultipliedInTheTotalOdds()
        {
            await Slip(Tipo.Calcolo.Sistema, 0, Sport(101, (1, 210), (2, 330)), Sport(102, (1, 185)));
            NavigatorService.ClearCarrello(Tipo.Carrello.Reale);
            NavigatorService.TipoCalcolo = Tipo.Calcolo.Multipla;

            Assert.Equal("6,11", NavigatorService.CarrelloQuotaTotale.Text);
        }

        // Rule: a system's highest win adds only combinations that can win together: singles at 2 €
        // on 1 (2,10) and X (3,30) of one event and 1 (1,85) of another win at most 6,60 + 3,70.
        [Fact]
        public void SystemHighestWin_AddsOnlyCombinationsThatCanWinTogether()
        {
            NavigatorService.UserInfo = new DataService().Login("demo", "1234").GetAwaiter().GetResult();
            AppFixture.OnMainThread(() =>
            {
                NavigatorService.TipoCarrello = Tipo.Carrello.Reale;
                NavigatorService.TipoCalcolo = Tipo.Calcolo.Sistema;
                NavigatorService.Sistemi = null;
                NavigatorService.SetScommessas(new List<ScommessaGroupModel> { Sport(101, (1, 210), (2, 330)), Sport(102, (1, 185)) }, Tipo.Carrello.Reale);
                var view = new CarrelloView();
                Popup.Carrello = view;
                NavigatorService.ViewCarrello = view;
                Main.ShowCarrelloPopup();
                return 0;
            });
            try
            {
                var singole = Within(() => NavigatorService.CarrelloSistemaView?.FirstOrDefault(q => q.Model.Numero == 1 && NavigatorService.Sistemi?.Contains(q.Model) == true));
                AppFixture.OnMainThread(() =>
                {
                    var campo = singole.FindByName<global::App.Controls.EntryKeyboard>("txtImporto");
                    var target = new[] { (View)campo }.Concat(Descendants(campo).OfType<View>()).First(q => q.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
                    target.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(target);
                    var tasti = Descendants(Main.FindByName<StackLayout>("panelSoftKeyboard")).OfType<Button>().ToList();
                    tasti.First(q => q.Text == "2").SendClicked();
                    tasti.First(q => q.Text == "OK").SendClicked();
                    return 0;
                });

                Assert.Equal("10,30 €", Within(() => Popup.FindByName<Label>("lblVincitaMax").Text is "10,30 €" ? "10,30 €" : null));
                Assert.Equal("3,70 €", AppFixture.OnMainThread(() => Popup.FindByName<Label>("lblVincitaMin").Text));
            }
            finally
            {
                Thread.Sleep(300);
                AppFixture.OnMainThread(() =>
                {
                    Main.HideCarrelloPopup();
                    NavigatorService.ClearCarrello(Tipo.Carrello.Reale);
                    NavigatorService.Sistemi = null;
                    NavigatorService.TipoCalcolo = Tipo.Calcolo.Multipla;
                    return 0;
                });
                NavigatorService.UserInfo = null;
            }
        }

        private static string Ticket() => Main.FindByName<ContentView>("carrelloFrameset").FindByName<Label>("descrizioneTicket").Text;

        // Job: VIRTUAL shows the virtual slip, SPORT the sport slip again (the host's finger on the
        // bottom menu).
        [Fact]
        public void Sections_ShowTheirOwnSlip()
        {
            AppFixture.OnMainThread(() =>
            {
                // a slip stored last is the one shown: the sport slip, as on SPORT
                NavigatorService.SetScommessas(new List<ScommessaGroupModel> { Entry(27001, 901, 3003, (1, 230)) }, Tipo.Carrello.Virtuale);
                NavigatorService.SetScommessas(new List<ScommessaGroupModel> { Sport(101, (1, 210)) }, Tipo.Carrello.Reale);
                NavigatorService.TipoCarrello = Tipo.Carrello.Reale;
                NavigatorService.TipoCalcolo = Tipo.Calcolo.Multipla;
                NavigatorService.ViewCarrello = new CarrelloView();
                return 0;
            });
            try
            {
                AppFixture.OnMainThread(() => new Finger(AppFixture.Dialogs).Tap(Main, "VIRTUAL"));
                Assert.Equal("SINGOLA X 2,30", Within(() => NavigatorService.TipoCarrello == Tipo.Carrello.Virtuale && Ticket() == "SINGOLA X 2,30" ? Ticket() : null));

                AppFixture.OnMainThread(() => new Finger(AppFixture.Dialogs).Tap(Main, "SPORT"));
                Assert.Equal("SINGOLA X 2,10", Within(() => NavigatorService.TipoCarrello == Tipo.Carrello.Reale && Ticket() == "SINGOLA X 2,10" ? Ticket() : null));
            }
            finally
            {
                AppFixture.OnMainThread(() =>
                {
                    NavigatorService.ClearCarrello(Tipo.Carrello.Virtuale);
                    NavigatorService.SetTipoCarrello(Tipo.Carrello.Reale);
                    NavigatorService.ClearCarrello(Tipo.Carrello.Reale);
                    return 0;
                });
            }
        }

        // Rule: a multiple of five events at odds of 1,25 or more earns the operator's 5 % (the
        // band's 500 in hundredths of a percent), which the win takes: 10 € at 1,50^5 win 79,73.
        // The back end's ticket on five events of its schedule wins what the slip shows for the
        // ticket's odds (one event is live, its odds move), bonus included.
        [Fact]
        public async Task FiveEventMultiple_EarnsTheOperatorsBonus()
        {
            // logged in, the slip has the operator's bands (the login's)
            await LoggedIn(async () =>
            {
                await Slip(Tipo.Calcolo.Multipla, 10, Enumerable.Range(101, 5).Select(q => Sport(q, (1, 150))).ToArray());
                NavigatorService.ClearCarrello(Tipo.Carrello.Reale);

                Assert.Equal("5,00 %", NavigatorService.BonusCarrello);
                Assert.Equal("79,73", NavigatorService.CarrelloVincitaPotenziale.Text);

                var dataService = new DataService();
                var scelte = new[] { Sport(101, (1, 0)), Sport(102, (1, 0)), Sport(103, (1, 0)), Entry(26004, 401, 110, (1, 0)), Entry(26005, 501, 3, (1, 0)) };
                var carrello = new CarrelloModel { Importo = 2, Tipo = Tipo.Carrello.Reale.ToString(), Calcolo = Tipo.Calcolo.Multipla.ToString(),
                    Scommessas = scelte.Select(q => new ScommessaModel(q.Avvenimento, q.TipoScommessas)).ToList() };
                var id = (await dataService.SendScommessa(NavigatorService.UserInfo, carrello, "66")).IdTicket;
                var biglietto = (await dataService.GetMovimenti(NavigatorService.UserInfo, "66", false, null)).Single(q => q.IdTicket == id);

                await Slip(Tipo.Calcolo.Multipla, 2, biglietto.Dettaglio.Eventi.Select(e => Entry(e.CodiceProgramma, e.NumeroAvvenimento, e.CodiceTipoScommessa,
                    (e.NumeroEvento, (int)(NavigatorService.GetNumeric(e.Quota) * 100)))).ToArray());
                NavigatorService.ClearCarrello(Tipo.Carrello.Reale);

                Assert.Equal("5,00 %", NavigatorService.BonusCarrello);
                Assert.Equal(NavigatorService.GetNumeric(NavigatorService.CarrelloVincitaPotenziale.Text), biglietto.VincitaPotenziale);
            });
        }

        // Rule: a multiple whose events are all below the bonus odds takes no bonus, also after a
        // slip that earned it: 10 € at 1,20 x 1,10 win 13,20.
        [Fact]
        public async Task MultipleBelowTheBonusOdds_TakesNoEarlierBonus()
        {
            await LoggedIn(async () =>
            {
                await Slip(Tipo.Calcolo.Multipla, 10, Enumerable.Range(101, 5).Select(q => Sport(q, (1, 150))).ToArray());
                NavigatorService.ClearCarrello(Tipo.Carrello.Reale);
                await Slip(Tipo.Calcolo.Multipla, 10, Sport(101, (1, 120)), Sport(102, (1, 110)));
                NavigatorService.ClearCarrello(Tipo.Carrello.Reale);

                Assert.Equal("13,20", NavigatorService.CarrelloVincitaPotenziale.Text);
            });
        }

        // Job: a player with a bonus sees its balance in the header once logged in.
        [Fact]
        public async Task Login_ShowsTheBonusBalance()
        {
            var user = await new DataService().Login("demo", "1234");
            try
            {
                var bonus = AppFixture.OnMainThread(() =>
                {
                    NavigatorService.UserInfo = user;
                    Main.BindViewUserInfo();
                    return Main.FindByName<StackLayout>("panelSaldoWagering").IsVisible ? Main.FindByName<Label>("lblBonus").Text : null;
                });

                Assert.Equal("5,00", bonus);
            }
            finally
            {
                AppFixture.OnMainThread(() => { NavigatorService.UserInfo = null; Main.BindViewUserInfo(); return 0; });
            }
        }

        // Job: a booking's detail shows each event's date and time as the ticket's detail writes them.
        [Fact]
        public async Task BookingDetail_ShowsTheEventsDateAndTime()
        {
            _ = AppFixture.ServerUrl;
            var dataService = new DataService();
            var carrello = new CarrelloModel { Importo = 2, Tipo = Tipo.Carrello.Reale.ToString(), Calcolo = Tipo.Calcolo.Multipla.ToString(),
                Scommessas = new List<ScommessaModel> { new ScommessaModel(Sport(101, (1, 210)).Avvenimento, Sport(101, (1, 210)).TipoScommessas) } };
            var sessione = (await dataService.SendPrenotazione(carrello, null, "66")).InizializzazionePrenotazione.CodiceSessione;
            var prenotazione = (await dataService.GetPrenotazioni(sessione)).Single();
            try
            {
                var view = AppFixture.OnMainThread(() => new PrenotazioneDettaglioView(prenotazione));
                var data = Within(() => Descendants(view).OfType<PrenotazioneDettaglioItemGroup>().SingleOrDefault()?.FindByName<Label>("lblDataOra").Text);

                Assert.Equal(DateTime.Today.AddDays(1).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " 20:45 SERIE A", data);
            }
            finally
            {
                await dataService.DeletePrenotazione(sessione, prenotazione.IdPrenotazione);
            }
        }
    }
}
