using System.Linq;
using System.Threading.Tasks;
using App.Services;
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

        [Fact]
        public async Task NoServer_GivesNullNotAnException()
        {
            var dataService = new DataService("http://127.0.0.1:9/service");

            Assert.Null(await dataService.GetSports(new FiltroGlobaleModel()));
        }
    }
}
