// Tests of the live-odds, horse-racing and combination-bet jobs (helper jD's area).
using System.Collections.Generic;
using System.Linq;
using App.Models;
using App.Services;
using SharedLayer.Models;
using Xunit;
using static SharedLayer.Models.DataSignalRModel;

namespace App.Tests
{
    /// <summary>
    /// Runs in process with no fixture. Every combination test first rewrites the shared
    /// incomplete-slip state through Pick, so that call must come before the service is asked.
    /// </summary>
    public class IppicaLiveVirtualTests
    {
        // Job: live odds. A pushed odd for an event on screen replaces its odd and marks the rise.
        [Fact]
        public void PushedOddReplacesTheOddOnScreenAndMarksTheRise()
        {
            var evento = new EventoItemModel { Quota = 150 };
            // The updater compares the pushed odd with the one on screen. Going from 150 to 175 is
            // a rise, so Quota takes 175 and Evidence becomes TippingUp.
            new SignalRService.EventoSyncUpdater(evento, new EventoSignalR { Quota = 175 }).Update();

            Assert.Equal(175, evento.Quota);
            Assert.Equal(EventoItemModel.TipoEvidence.TippingUp, evento.Evidence);
        }

        [Fact]
        public void PushedSameOddLeavesTheMarkerAlone()
        {
            var evento = new EventoItemModel { Quota = 150 };
            // An equal odd, 150 to 150, leaves Evidence at Nothing.
            new SignalRService.EventoSyncUpdater(evento, new EventoSignalR { Quota = 150 }).Update();

            Assert.Equal(EventoItemModel.TipoEvidence.Nothing, evento.Evidence);
        }

        // Combination bets (IppicaSCService): the runners picked per map become combinations.
        private static void Pick(int codice, params (int mappa, int cavallo)[] scelte)
        {
            var eventi = scelte.Select(s => new EventoIppicaModel { CodiceTipoScommessa = codice, Mappa = s.mappa, NumeroCavallo = s.cavallo }).ToList();
            // Sets the incomplete slip to one group holding one bet type, so picks from an earlier
            // test do not reach GetCombinazioniToAdd.
            NavigatorService.SetScommesseSCIncomplete(new List<ScommessaGroupModel>
            {
                new ScommessaGroupModel { TipoScommessaIppicas = new List<TipoScommessaIppicaModel> { new TipoScommessaIppicaModel { Codice = codice, Eventos = eventi } } }
            });
        }

        [Fact]
        public void OrderedPairsTakeOneRunnerPerMapNeverTheSameTwice()
        {
            Pick(111, (1, 1), (1, 2), (2, 2), (2, 3));

            var combinazioni = IppicaSCService.GetCombinazioniToAdd(111);

            // Map 1 holds runners 1 and 2, and map 2 holds 2 and 3. Of the four pairs, 2-2 is
            // dropped because one runner cannot take both places, which leaves 1-2, 1-3 and 2-3 in
            // that order.
            Assert.Equal(new[] { "1-2", "1-3", "2-3" }, combinazioni.Select(c => string.Join("-", c)));
        }

        [Fact]
        public void OrderedPairsNeedTwoMaps()
        {
            Pick(113, (1, 1), (1, 2));

            // With every pick on map 1 no pair can be formed, and the service returns null, not an
            // empty list.
            Assert.Null(IppicaSCService.GetCombinazioniToAdd(113));
        }

        [Fact]
        public void UnorderedPairsComeOnceEachSorted()
        {
            Pick(112, (1, 3), (1, 1), (1, 2));

            var combinazioni = IppicaSCService.GetCombinazioniToAdd(112);

            // The picks come in as 3, 1, 2, and the result is the three two-runner sets of
            // {1,2,3}. The strings are sorted because only the set is checked.
            Assert.Equal(new[] { "1-2", "1-3", "2-3" }, combinazioni.Select(c => string.Join("-", c)).OrderBy(s => s));
        }

        // A suggested pair already in the slip (it has extra info) brings no runner of its own.
        [Fact]
        public void UnorderedPairsLeaveOutASuggestedPair()
        {
            Pick(112, (1, 1), (1, 2));
            // The added event has no NumeroCavallo but carries InfoAggiuntiva built from runners 1
            // and 3. The service leaves it out, so only 1-2 comes back.
            NavigatorService.GetScommesseSCIncomplete()[0].TipoScommessaIppicas[0].Eventos
                .Add(new EventoIppicaModel { CodiceTipoScommessa = 112, Mappa = 1, InfoAggiuntiva = IppicaSCService.GetInfoAggiuntivaByCavalli(1, 3, 0) });

            var combinazioni = IppicaSCService.GetCombinazioniToAdd(112);

            Assert.Equal(new[] { "1-2" }, combinazioni.Select(c => string.Join("-", c)));
        }

        [Fact]
        public void UnorderedTriplesOfFourRunnersAreFour()
        {
            Pick(115, (1, 1), (1, 2), (1, 3), (1, 4));

            // Four runners taken three at a time without order gives C(4,3) = 4.
            Assert.Equal(4, IppicaSCService.GetCombinazioniToAdd(115).Count);
        }

        [Fact]
        public void OrderedTriplesSkipRepeatedRunners()
        {
            Pick(116, (1, 1), (1, 2), (2, 1), (2, 3), (3, 2), (3, 3));

            var combinazioni = IppicaSCService.GetCombinazioniToAdd(116);

            // The maps hold {1,2}, {1,3} and {2,3}. Of the 8 ordered triples, only 1-3-2 and 2-1-3
            // use three different runners.
            Assert.Equal(new[] { "1-3-2", "2-1-3" }, combinazioni.Select(c => string.Join("-", c)));
        }

        [Fact]
        public void UnknownBetTypeGivesNoCombinations()
        {
            Pick(101, (1, 1), (1, 2));

            // Code 101 is not one of the combination types handled, so the service returns null.
            Assert.Null(IppicaSCService.GetCombinazioniToAdd(101));
        }
    }
}
