using System.Linq;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// Combination mode of the race detail: a runner tapped in each column of ACCOPPIATA ORDINE
    /// goes into the IppicaSC slip as one ordered pair.
    /// </summary>
    public class IppicaComboVerifyTests
    {
        [Fact]
        public async Task AccoppiataOrdine_OneRunnerPerColumn_PutsThePairInTheSlip()
        {
            _ = AppFixture.App;
            var dataService = new DataService();
            var tipo = new TipoScommessaIppicaModel { Codice = 111 };
            DataItemIppicaModel[] righe = null;
            foreach (var corsa in (await dataService.GetCorse(null, null, null, null, null, null, null)).Select(q => q.Corsa))
            {
                righe = (await dataService.GetEventiIppica(corsa, (int)Tipo.Ippica.Complementare, tipo)).ToArray();
                if (righe.Any(q => q.NomeCavallo == "AURORA"))
                    break;
            }
            var aurora = righe.First(q => q.NomeCavallo == "AURORA").Evento1;
            var vulcano = righe.First(q => q.NomeCavallo == "VULCANO").Evento2;
            Assert.Equal((111, 1, 2), (aurora.CodiceTipoScommessa, aurora.Mappa, vulcano.Mappa));

            await AppFixture.OnMainThread(() =>
            {
                NavigatorService.SetTipoCarrello(Tipo.Carrello.IppicaSC);
                NavigatorService.DataItemIppicaSC = righe.ToList();
                return NavigatorService.SelectQuota(aurora, null, null, Tipo.Carrello.IppicaSC, aurora.TipoScommessa);
            });
            System.Collections.Generic.List<(int NumeroCavallo, int Mappa)> Cavalli() => AppFixture.OnMainThread(() => NavigatorService.GetEventiIppica(NavigatorService.GetScommessas(Tipo.Carrello.IppicaSC))
                .Where(q => q.CodiceProgramma == aurora.CodiceProgramma && q.NumeroAvvenimento == aurora.NumeroAvvenimento).Select(q => (q.NumeroCavallo, q.Mappa)).ToList());
            Assert.Empty(Cavalli());

            await AppFixture.OnMainThread(() => NavigatorService.SelectQuota(vulcano, null, null, Tipo.Carrello.IppicaSC, vulcano.TipoScommessa));
            var cavalli = Cavalli();
            var combinazioni = AppFixture.OnMainThread(() => IppicaSCService.GetCombinazioniToAdd(111));

            AppFixture.OnMainThread(() =>
            {
                NavigatorService.RemoveScommessa(NavigatorService.GetCorsa(aurora), Tipo.Carrello.IppicaSC, tipo, false);
                NavigatorService.RemoveScommessa(NavigatorService.GetCorsa(aurora), Tipo.Carrello.IppicaSC, tipo, true);
                return 0;
            });
            Assert.Equal(new[] { (aurora.NumeroCavallo, 1), (vulcano.NumeroCavallo, 2) }, cavalli.OrderBy(q => q.Mappa));
            Assert.Equal(new[] { aurora.NumeroCavallo, vulcano.NumeroCavallo }, Assert.Single(combinazioni));
        }

        [Fact]
        public async Task LastFiveTickets_ShownOnlyToTheLoggedUserWithHorseTickets()
        {
            _ = AppFixture.ServerUrl;
            Assert.False(await NavigatorService.ExistLast5Tickets());

            NavigatorService.UserInfo = await new DataService().Login("demo", "1234");
            try
            {
                Assert.True(await NavigatorService.ExistLast5Tickets());
            }
            finally
            {
                NavigatorService.UserInfo = null;
            }
        }
    }
}
