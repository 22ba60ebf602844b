// Tests of the slip, placing a bet and the systems maths (helper jA's area), with the real App and
// the back-end stand-in running (AppFixture).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using App.Views;
using SharedLayer.Models;
using Xunit;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Tests
{
    public class CarrelloTests
    {
        public CarrelloTests()
        {
            _ = AppFixture.App;
        }

        // One slip entry: an event of INTER - MILAN's programme with one chosen outcome.
        private static ScommessaGroupModel Entry(int numeroAvvenimento, int codiceTipoScommessa, int numeroEvento, int quota, bool fissa = false)
        {
            var avvenimento = new AvvenimentoModel { CodiceProgramma = 26001, NumeroAvvenimento = numeroAvvenimento, CodiceDisciplina = 1, Descrizione = "A" + numeroAvvenimento };
            var evento = new EventoModel { CodiceProgramma = 26001, NumeroAvvenimento = numeroAvvenimento, CodiceDisciplina = 1, CodiceTipoScommessa = codiceTipoScommessa, NumeroEvento = numeroEvento, Quota = quota, QuotaSelected = quota };
            var tipo = new TipoScommessaModel { Codice = codiceTipoScommessa, Eventos = new List<EventoModel> { evento } };
            return new ScommessaGroupModel { Avvenimento = avvenimento, TipoScommessas = new List<TipoScommessaModel> { tipo }, Fissa = fissa };
        }

        private static CarrelloView Slip(params ScommessaGroupModel[] entries)
        {
            NavigatorService.TipoCarrello = Tipo.Carrello.Reale;
            NavigatorService.SetScommessas(entries.ToList(), Tipo.Carrello.Reale);
            var view = new CarrelloView();
            NavigatorService.ViewCarrello = view;
            return view;
        }

        // Job: a system slip lists each size with its combinations and the range of their odds.
        [Fact]
        public void SystemsOfThreeEvents_CountCombinationsAndOdds()
        {
            var entries = new[] { Entry(101, 3, 1, 150), Entry(102, 3, 1, 200), Entry(103, 3, 1, 300) };
            Slip(entries);

            var sistemi = new SystemCalculatorService().CalculateSystems(entries, 100, 100, Tipo.Carrello.Reale);

            Assert.Equal(new[] { 1, 2, 3 }, sistemi.Select(q => q.Numero));
            Assert.Equal(3, sistemi[0].SystemCounter.Singole);
            Assert.Equal(3, sistemi[1].SystemCounter.NumeroCombinazioni);
            Assert.Equal(3.00M, sistemi[1].QuotaMin);
            Assert.Equal(6.00M, sistemi[1].QuotaMax);
            Assert.Equal(9.00M, sistemi[2].QuotaMin);
        }

        // A fixed entry is in every combination, so the systems of size 1 keep it alone.
        [Fact]
        public void FixedEntry_IsInEveryCombination()
        {
            var entries = new[] { Entry(101, 3, 1, 150, fissa: true), Entry(102, 3, 1, 200), Entry(103, 3, 1, 300) };
            Slip(entries);

            var sistemi = new SystemCalculatorService().CalculateSystems(entries, 100, 100, Tipo.Carrello.Reale);

            Assert.Equal(1, sistemi[0].SystemCounter.Singole);
            Assert.Equal(2, sistemi[1].SystemCounter.NumeroCombinazioni);
            Assert.Equal(3.00M, sistemi[1].QuotaMin);
            Assert.Equal(4.50M, sistemi[1].QuotaMax);
        }

        // A size with more combinations than the slip allows is left out.
        [Fact]
        public void SizeAboveTheMaximum_IsLeftOut()
        {
            var entries = new[] { Entry(101, 3, 1, 150), Entry(102, 3, 1, 200), Entry(103, 3, 1, 300) };
            Slip(entries);

            var sistemi = new SystemCalculatorService().CalculateSystems(entries, 2, 100, Tipo.Carrello.Reale);

            Assert.Equal(new[] { 3 }, sistemi.Select(q => q.Numero));
        }

        // Job: a multiple shows its total odds and the stake's potential win.
        [Fact]
        public async Task Multiple_ShowsTotalOddsAndPotentialWin()
        {
            NavigatorService.TipoCalcolo = Tipo.Calcolo.Multipla;
            var view = Slip(Entry(101, 3, 1, 150), Entry(102, 3, 1, 200));
            NavigatorService.CarrelloImporto.Value = 10;

            await view.BindView();

            Assert.Equal(3.00M, NavigatorService.GetNumeric(NavigatorService.CarrelloQuotaTotale.Text));
            Assert.Equal(30.00M, NavigatorService.GetNumeric(NavigatorService.CarrelloVincitaPotenziale.Text));
        }

        // Horse racing maps: one runner from each map, no runner twice.
        [Fact]
        public void Maps_CountRunnersTakenOncePerPosition()
        {
            Assert.Equal(3, new MapsCombinationService().GetCombinazioni("AC", new[] { 1, 2 }, new[] { 1, 3 }, null, null, null));
            Assert.Equal(0, new MapsCombinationService().GetCombinazioni("AC", null, null, null, null, null));
        }

        private static async Task WithServer(Func<DataService, LoginModel, Task> test)
        {
            var dataService = new DataService();
            var user = await dataService.Login("demo", "1234");
            // As the App's login keeps it: the user and the balances of the sport slip.
            NavigatorService.UserInfo = user;
            NavigatorService.TipoCarrello = Tipo.Carrello.Reale;
            NavigatorService.SetDettaglioBonus(user);
            try
            {
                await test(dataService, user);
            }
            finally
            {
                NavigatorService.UserInfo = null;
            }
        }

        // Job: a placed bet takes the stake from the server's balance and becomes a movement.
        [Fact]
        public async Task PlacedBet_TakesTheStakeAndBecomesAMovement()
        {
            await WithServer(async (dataService, user) =>
            {
                NavigatorService.TipoCalcolo = Tipo.Calcolo.Multipla;
                var view = Slip(Entry(101, 3, 1, 210));
                NavigatorService.CarrelloImporto.Value = 5;
                var prima = await dataService.GetMovimenti(user, "66", false, null);
                decimal saldo = user.Saldo;

                await view.SendScommessa();

                var dopo = await dataService.Login("demo", "1234");
                Assert.Equal(saldo - 500, dopo.Saldo);
                Assert.Contains("SCOMMESSA ACCETTATA", AppFixture.Dialogs.Render());
                AppFixture.Dialogs.Tap("OK");
                var movimenti = await dataService.GetMovimenti(dopo, "66", false, null);
                Assert.Equal(prima.Count + 1, movimenti.Count);
                Assert.False(NavigatorService.ExistScommessa(Tipo.Carrello.Reale));
            });
        }

        // A stake of zero, or past what the player can stake (balance and bonus), is not sent, and
        // the user is told why.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public async Task StakeZeroOrPastTheBalance_IsNotSent(bool oltreIlSaldo)
        {
            await WithServer(async (dataService, user) =>
            {
                NavigatorService.TipoCalcolo = Tipo.Calcolo.Multipla;
                var view = Slip(Entry(101, 3, 1, 210));
                NavigatorService.CarrelloImporto.Value = oltreIlSaldo ? NavigatorService.BonusDettaglio.MaxReal / 100 + 1 : 0;

                await view.SendScommessa();

                Assert.Equal(user.Saldo, (await dataService.Login("demo", "1234")).Saldo);
                Assert.True(NavigatorService.ExistScommessa(Tipo.Carrello.Reale));
                for (int i = 0; i < 50 && !AppFixture.Dialogs.Any; i++)
                    await Task.Delay(100);
                Assert.Contains(oltreIlSaldo ? "Saldo insufficiente" : "Inserisci l'importo della scommessa", AppFixture.Dialogs.Render());
                AppFixture.Dialogs.Tap("OK");
            });
        }
    }
}
