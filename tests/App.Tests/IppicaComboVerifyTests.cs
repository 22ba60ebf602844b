using System.Collections.Generic;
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
    /// goes into the IppicaSC slip as one ordered pair, shown with its count of combinations; and
    /// the rules of IppicaSCService for a system bet and for a runner taken off a map.
    /// </summary>
    public class IppicaComboVerifyTests
    {
        [Fact]
        public async Task AccoppiataOrdine_OneRunnerPerColumn_PutsThePairInTheSlipWithItsCount()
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
                NavigatorService.SetScommesseSCIncomplete(new List<ScommessaGroupModel>());
                NavigatorService.DataItemIppicaSC = righe.ToList();
                return NavigatorService.SelectQuota(aurora, null, null, Tipo.Carrello.IppicaSC, aurora.TipoScommessa);
            });
            System.Collections.Generic.List<(int NumeroCavallo, int Mappa)> Cavalli() => AppFixture.OnMainThread(() => NavigatorService.GetEventiIppica(NavigatorService.GetScommessas(Tipo.Carrello.IppicaSC))
                .Where(q => q.CodiceProgramma == aurora.CodiceProgramma && q.NumeroAvvenimento == aurora.NumeroAvvenimento).Select(q => (q.NumeroCavallo, q.Mappa)).ToList());
            Assert.Empty(Cavalli());

            await AppFixture.OnMainThread(() => NavigatorService.SelectQuota(vulcano, null, null, Tipo.Carrello.IppicaSC, vulcano.TipoScommessa));
            var cavalli = Cavalli();
            var combinazioni = AppFixture.OnMainThread(() => IppicaSCService.GetCombinazioniToAdd(111));
            // The slip shows the bet with its runners and the count of its combinations.
            string riga = AppFixture.OnMainThread(() =>
            {
                var gruppo = NavigatorService.GetScommessas(Tipo.Carrello.IppicaSC).First(q => q.Corsa?.CodiceProgramma == aurora.CodiceProgramma);
                var pannello = (Xamarin.Forms.StackLayout)new global::App.Views.Carrello.ScommessaItemGroup(null, gruppo).Content;
                return pannello.Children.OfType<Xamarin.Forms.StackLayout>().First().Children.OfType<Xamarin.Forms.Label>().Single().Text;
            });

            AppFixture.OnMainThread(() =>
            {
                NavigatorService.RemoveScommessa(NavigatorService.GetCorsa(aurora), Tipo.Carrello.IppicaSC, tipo, false);
                NavigatorService.RemoveScommessa(NavigatorService.GetCorsa(aurora), Tipo.Carrello.IppicaSC, tipo, true);
                return 0;
            });
            Assert.Equal(new[] { (aurora.NumeroCavallo, 1), (vulcano.NumeroCavallo, 2) }, cavalli.OrderBy(q => q.Mappa));
            Assert.Equal(new[] { aurora.NumeroCavallo, vulcano.NumeroCavallo }, Assert.Single(combinazioni));
            Assert.EndsWith("1 AURORA-2 VULCANO | Comb.: 1", riga);
        }

        // A bet is a system when its runners make more than one combination; excluded runners do not count.
        private static List<ScommessaGroupModel> Scommessa(params (int mappa, int cavallo, bool esclusa)[] cavalli) => new List<ScommessaGroupModel>
        {
            new ScommessaGroupModel { TipoScommessaIppicas = new List<TipoScommessaIppicaModel> { new TipoScommessaIppicaModel { Codice = 111,
                Eventos = cavalli.Select(c => new EventoIppicaModel { CodiceTipoScommessa = 111, Mappa = c.mappa, NumeroCavallo = c.cavallo, Esclusa = c.esclusa }).ToList() } } }
        };

        [Fact]
        public void OneRunnerPerMap_IsNotASystem()
        {
            Assert.False(IppicaSCService.IsSistemaSC(Scommessa((1, 1, false), (2, 2, false))));
        }

        [Fact]
        public void TwoRunnersOnBothMaps_MakeASystemOfTwoCombinations()
        {
            Assert.True(IppicaSCService.IsSistemaSC(Scommessa((1, 1, false), (1, 2, false), (2, 1, false), (2, 2, false))));
        }

        [Fact]
        public void ExcludedRunner_IsLeftOutOfTheCombinations()
        {
            Assert.False(IppicaSCService.IsSistemaSC(Scommessa((1, 1, false), (1, 2, true), (2, 3, false))));
        }

        // Taking a runner off a map loses the combinations that only it made.
        private static EventoIppicaModel Scegli(int codice, params (int mappa, int cavallo)[] scelte)
        {
            var eventi = scelte.Select(s => new EventoIppicaModel { CodiceTipoScommessa = codice, Mappa = s.mappa, NumeroCavallo = s.cavallo }).ToList();
            NavigatorService.SetScommesseSCIncomplete(new List<ScommessaGroupModel>
            {
                new ScommessaGroupModel { TipoScommessaIppicas = new List<TipoScommessaIppicaModel> { new TipoScommessaIppicaModel { Codice = codice, Eventos = eventi } } }
            });
            return eventi.Last();
        }

        [Fact]
        public void RemovingARunnerOfAnOrderedPair_LosesOnlyItsPairs()
        {
            var rimosso = Scegli(111, (1, 1), (2, 3), (1, 2));

            var perse = IppicaSCService.GetCombinazioniToDelete(111, rimosso);

            Assert.Equal(new[] { "2-3" }, perse.Select(c => string.Join("-", c)));
        }

        [Fact]
        public void RemovingTheOnlyRunnerOfAMap_LosesEveryPair()
        {
            var rimosso = Scegli(111, (1, 1), (1, 2), (2, 3));

            var perse = IppicaSCService.GetCombinazioniToDelete(111, rimosso);

            Assert.Equal(new[] { "1-3", "2-3" }, perse.Select(c => string.Join("-", c)));
        }

        [Fact]
        public void RemovingARunnerOfUnorderedPairs_LosesThePairsWithIt()
        {
            var rimosso = Scegli(112, (1, 1), (1, 2), (1, 3));

            var perse = IppicaSCService.GetCombinazioniToDelete(112, rimosso);

            Assert.Equal(new[] { "1-3", "2-3" }, perse.Select(c => string.Join("-", c)));
        }

        [Fact]
        public void RemovingARunnerNotChosen_LosesNothing()
        {
            Scegli(111, (1, 1), (2, 2));

            Assert.Null(IppicaSCService.GetCombinazioniToDelete(111, new EventoIppicaModel { CodiceTipoScommessa = 111, Mappa = 1, NumeroCavallo = 5 }));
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
