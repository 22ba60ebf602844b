using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// DataService against the back-end stand-in (stubs/Server), started in this process on a free
    /// local port (AppFixture); the app finds it through ParameterService's APP_SERVER_URL setting.
    /// </summary>
    public class DataServiceTests
    {
        [Fact]
        public async Task SportsList_ThenCashout_PaysTheOfferIntoTheBalance()
        {
            _ = AppFixture.ServerUrl;
            var dataService = new DataService();

            var sports = await dataService.GetSports(new FiltroGlobaleModel());
            Assert.Contains(sports, q => q.Codice == 1 && q.DescrizioneDisciplina == "CALCIO" && q.Counter == 3);

            // The data file's player "demo" has an open single on INTER - MILAN.
            var user = await dataService.Login("demo", "1234");
            Assert.True(user.Authenticated);
            var info = await dataService.GetInfoCashOut("d000000000001");
            int offerta = info.TicketResponses.Single().Response.ticketCashOutInfo.Single().cashoutValue;
            Assert.True(offerta > 0);

            var esito = await dataService.CashoutAsync(user, "d000000000001", "66", offerta.ToString());
            Assert.True(esito.Performed);
            Assert.Equal((user.Saldo + offerta).ToString(), esito.SaldoCarta);
        }

        // Job: a system on three picks (two of one match) is kept and listed as a system: its stake is
        // each combination's stake, its highest win each match won by its highest pick (X at 3,30 x 1,85).
        [Fact]
        public async Task SystemBet_IsListedAsASystem()
        {
            _ = AppFixture.ServerUrl;
            var dataService = new DataService();
            var user = await dataService.Login("demo", "1234");
            ScommessaModel Scelta(int avvenimento, params int[] esiti) => new ScommessaModel(new AvvenimentoModel { CodiceProgramma = 26001, NumeroAvvenimento = avvenimento },
                new List<TipoScommessaModel> { new TipoScommessaModel { Codice = 3, Eventos = esiti.Select(e => new EventoModel { CodiceProgramma = 26001, NumeroAvvenimento = avvenimento, CodiceTipoScommessa = 3, NumeroEvento = e }).ToList() } });
            var carrello = new CarrelloModel { Importo = 2, Tipo = Tipo.Carrello.Reale.ToString(), Calcolo = Tipo.Calcolo.Sistema.ToString(),
                Scommessas = new List<ScommessaModel> { Scelta(101, 1, 2), Scelta(102, 1) }, Sistemi = new List<SistemaModel> { new SistemaModel { Numero = 2, Importo = 1 } } };

            var esito = await dataService.SendScommessa(user, carrello, "66");
            var biglietto = (await dataService.GetMovimenti(user, "66", false, null)).Single(q => q.IdTicket == esito.IdTicket);

            Assert.Equal((true, "Sistema", "2,00€"), (biglietto.Sistema, biglietto.Descrizione, biglietto.ImportoGiocato));
            Assert.Equal(6.11m, biglietto.VincitaPotenziale);
            Assert.Equal((2, 2, 200), biglietto.Dettaglio.Sistemi.Select(q => (q.Numero, q.NumeroCombinazioni, q.Importo)).Single());
        }

        // Job: the movements' period (PERIODO's chosen option, its first and last whole day) leaves out
        // the tickets placed outside it.
        [Fact]
        public async Task Movements_OutsideThePeriod_AreLeftOut()
        {
            _ = AppFixture.ServerUrl;
            var dataService = new DataService();
            var user = await dataService.Login("prova", "4321");
            FiltroMovimentiModel[] Giorno(int giorno) => new[] { new FiltroMovimentiModel { Titolo = "PERIODO", Opzioni = new List<FiltroOpzioneModel>
                { new FiltroOpzioneModel { Codice = "Custom", Selected = true, Inizio = DateTime.Today.AddDays(giorno), Fine = DateTime.Today.AddDays(giorno) } } } };

            // The data file's player "prova" placed d000000000002 yesterday at noon.
            Assert.Contains(await dataService.GetMovimenti(user, "66", false, Giorno(-1)), q => q.IdTicket == "d000000000002");
            Assert.DoesNotContain(await dataService.GetMovimenti(user, "66", false, Giorno(0)), q => q.IdTicket == "d000000000002");
        }

        // Job: a fixed-odds race is open to bets whatever the hour the program runs.
        [Fact]
        public async Task FixedOddsRace_IsOpenAtAnyHour()
        {
            _ = AppFixture.ServerUrl;
            var corse = (await new DataService().GetCorse(null, null, null, null, null, null, null)).Select(q => q.Corsa);

            Assert.Contains(corse, q => q.TipoIppica == (int)Tipo.Corsa.QuotaFissa && q.CodiceStatoAvvenimento == (int)Tipo.StatoAvvenimento.APERTO);
        }

        [Fact]
        public async Task NoServer_GivesNullNotAnException()
        {
            var dataService = new DataService("http://127.0.0.1:9/service");

            Assert.Null(await dataService.GetSports(new FiltroGlobaleModel()));
        }
    }
}
