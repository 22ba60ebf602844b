// Jobs met on the host (helper g's area, issue 21 points 1-4): a second winner of a race replaces
// the first, a live event's stream plays in its detail, the live video page plays the live
// streams, and the virtual list shows its odds for a multiple.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using Xunit;

namespace App.Tests
{
    public class RacingVideoVirtualVerifyTests
    {
        // Job: in a race, tapping a second runner's win odd replaces the first in the slip, with
        // fixed odds and with the totalizator.
        [Theory]
        [InlineData(Tipo.Carrello.IppicaQF, Tipo.Ippica.QuotaFissa)]
        [InlineData(Tipo.Carrello.IppicaTOT, Tipo.Ippica.Totalizzatore)]
        public async Task SecondWinnerOfARace_ReplacesTheFirst(Tipo.Carrello carrello, Tipo.Ippica modo)
        {
            _ = AppFixture.App;
            var dataService = new DataService();
            var corsa = (await dataService.GetCorse(null, null, null, null, null, null, null)).Select(q => q.Corsa).First(q => q.DescrizioneAvvenimento == "PREMIO DEL TEVERE");
            var righe = await dataService.GetEventiIppica(corsa, (int)modo, null);
            var primo = righe[0].Evento1;
            var secondo = righe[1].Evento1;
            var prima = AppFixture.OnMainThread(() => NavigatorService.TipoCarrello);
            try
            {
                var esito = await AppFixture.OnMainThread(async () =>
                {
                    NavigatorService.ClearCarrello(carrello);
                    NavigatorService.SetTipoCarrello(carrello);
                    await NavigatorService.SelectQuota(primo, null, null, carrello, primo.TipoScommessa);
                    return await NavigatorService.SelectQuota(secondo, null, null, carrello, secondo.TipoScommessa);
                });

                Assert.Equal(NavigatorService.TipoSelezioneQuota.SostituzioneQuota, esito);
                Assert.Equal(new[] { secondo.NumeroCavallo }, AppFixture.OnMainThread(() => NavigatorService.GetEventiIppica(NavigatorService.GetScommessas(carrello)).Select(q => q.NumeroCavallo).ToArray()));
                Assert.False(primo.Selected);
            }
            finally
            {
                AppFixture.OnMainThread(() => { NavigatorService.ClearCarrello(carrello); NavigatorService.SetTipoCarrello(prima); return 0; });
            }
        }
    }
}
