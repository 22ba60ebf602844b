/*
 * Asks DataService for race rows and live-event bet groups, and checks what comes back. Each test
 * reads AppFixture.ServerUrl before building a DataService. One race is read in two modes to show
 * that the mode argument alone picks the row template.
 */
using System.Linq;
using System.Threading.Tasks;
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// The race detail and the live detail through DataService against the back-end stand-in.
    /// </summary>
    public class IppicaLiveVerifyTests
    {
        [Fact]
        public async Task RaceDetail_RowsFollowTheModeAsked()
        {
            _ = AppFixture.ServerUrl;
            var dataService = new DataService();
            // The race is picked by its description, and it must be open before its rows are asked
            // for.
            var corsa = (await dataService.GetCorse(null, null, null, null, null, null, null)).Select(q => q.Corsa).First(q => q.DescrizioneAvvenimento == "PREMIO ROMA");
            Assert.Equal((int)Tipo.StatoAvvenimento.APERTO, corsa.CodiceStatoAvvenimento);

            var quotaFissa = await dataService.GetEventiIppica(corsa, (int)Tipo.Ippica.QuotaFissa, null);
            Assert.All(quotaFissa, q => Assert.Equal("TemplateItemQFVP", q.TemplateName));
            // Each row carries two events, Evento1 and Evento2, and each has its own Quota.
            Assert.Equal(new[] { 300, 140 }, new[] { quotaFissa[0].Evento1.Quota, quotaFissa[0].Evento2.Quota });

            var combinazioni = await dataService.GetEventiIppica(corsa, (int)Tipo.Ippica.Complementare, null);
            // The same race asked in Complementare mode comes back with the combination template.
            Assert.All(combinazioni, q => Assert.Equal("TemplateItemSC_AO", q.TemplateName));
        }

        [Fact]
        public async Task LiveDetail_PlaceholderGroupZeroMeansAllGroups()
        {
            _ = AppFixture.ServerUrl;
            var gruppi = await new DataService().GetGruppiTipiScommesseAvvenimento(1, null, null, 0, 20, 201, 26002, true, false, false, null, null);

            // Assert.Equal compares the sequences in order, so the groups must come back as
            // PRINCIPALI then GOL.
            Assert.Equal(new[] { "PRINCIPALI", "GOL" }, gruppi.Select(q => q.Descrizione));
        }
    }
}
