// Tests of NavigatorService's horse-racing combinations, slip totals and shell helpers (helper
// h6b's area), with the real App and the back-end stand-in running (AppFixture).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using SharedLayer.Models;
using Xamarin.Forms;
using Xunit;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;
using static App.Tests.Screen;

namespace App.Tests
{
    public class NavigatorServiceTests
    {
        /// <summary>
        /// Every runner that Cavallo builds copies this race's three keys, so the service treats
        /// all the runners of one test as belonging to the same race.
        /// </summary>
        private static readonly CorsaModel Corsa = new CorsaModel { CodiceRiunione = 7, CodiceProgramma = 30001, NumeroAvvenimento = 3 };
        /// <summary>
        /// Cavallo's default codice of 113 matches this bet type's Codice, so each runner is an odd
        /// of this ordered couple unless a test passes another code.
        /// </summary>
        private static readonly TipoScommessaIppicaModel Accoppiata = new TipoScommessaIppicaModel { Codice = 113, Sigla = "ACC" };

        // A runner's odd of the race above, on a map of the bet type.
        private static EventoItemIppicaModel Cavallo(int numero, int mappa, int codice = 113, int massimo = 0)
        {
            // Every runner gets the same Quota of 250 and, unless massimo is given, a
            // MassimoAvvenimenti of 0; only FullMap_IsEmptiedForTheNewRunner passes 1 to cap a
            // map.
            return new EventoItemIppicaModel
            {
                CodiceRiunione = Corsa.CodiceRiunione, CodiceProgramma = Corsa.CodiceProgramma, NumeroAvvenimento = Corsa.NumeroAvvenimento,
                CodiceTipoScommessa = codice, NumeroCavallo = numero, Mappa = mappa, Quota = 250, MassimoAvvenimenti = massimo,
                TipoScommessa = Accoppiata
            };
        }

        /// <summary>
        /// NavigatorService keeps its slips as static state shared by all tests, so each test calls
        /// this first to empty the SC slip and its incomplete bets and to set the grid to exactly
        /// the given runners, one per row as Evento1.
        /// </summary>
        private static void Reset(params EventoItemIppicaModel[] griglia)
        {
            NavigatorService.TipoCarrello = Tipo.Carrello.IppicaSC;
            NavigatorService.SetScommessas(new List<ScommessaGroupModel>(), Tipo.Carrello.IppicaSC);
            NavigatorService.SetScommesseSCIncomplete(new List<ScommessaGroupModel>());
            NavigatorService.DataItemIppicaSC = griglia.Select(q => new DataItemIppicaModel { Evento1 = q }).ToList();
        }

        /// <summary>
        /// The runner is marked Selected before AddScommessa, so the pick is flagged just as a tap
        /// flags it and then added to the SC slip for this race and bet type.
        /// </summary>
        private static void Scegli(EventoItemIppicaModel cavallo)
        {
            cavallo.Selected = true;
            NavigatorService.AddScommessa(Corsa, Accoppiata, cavallo, null, Tipo.Carrello.IppicaSC, true);
        }

        // Job: runners picked on both maps of an ordered couple go into the slip as one bet.
        [Fact]
        public void CombinationOnBothMaps_GoesIntoTheSlip()
        {
            var primo = Cavallo(1, 1);
            var secondo = Cavallo(2, 2);
            Reset(primo, secondo);
            Scegli(primo);
            // With a runner on map 1 only, the ordered couple is not yet valid, because it needs a
            // runner on both maps.
            Assert.False(NavigatorService.IsScommessaIppicaSCValid(primo));

            Scegli(secondo);
            Assert.True(NavigatorService.IsScommessaIppicaSCValid(secondo));
            // AddScommessaCarrello is awaited here by blocking on Result; it reports true once the
            // combination is complete and has moved into the slip.
            Assert.True(NavigatorService.AddScommessaCarrello(Corsa, Accoppiata, secondo).Result);

            var eventi = NavigatorService.GetEventiIppica(NavigatorService.GetScommessas(Tipo.Carrello.IppicaSC));
            // The order in which the slip returns its runners is not fixed, so the numbers are
            // sorted before they are compared.
            Assert.Equal(new[] { 1, 2 }, eventi.Select(q => q.NumeroCavallo).OrderBy(q => q));
            Assert.True(primo.Selected && secondo.Selected);
        }

        [Fact]
        public void IncompleteCombination_IsNotAdded()
        {
            var primo = Cavallo(1, 1);
            Reset(primo, Cavallo(2, 2));
            Scegli(primo);
            // An incomplete couple is refused with false and the slip stays empty.
            Assert.False(NavigatorService.AddScommessaCarrello(Corsa, Accoppiata, primo).Result);
            Assert.Empty(NavigatorService.GetScommessas(Tipo.Carrello.IppicaSC));
        }

        // The same runner on another map of a non-overlapping bet is counted and taken away.
        [Fact]
        public void SameRunnerOnOtherMap_IsCountedAndRemoved()
        {
            var suMappa1 = Cavallo(4, 1);
            var suMappa2 = Cavallo(4, 2);
            Reset(suMappa1, suMappa2);
            Scegli(suMappa1);

            // The count of 1 is runner 4 already picked on map 1, seen from the same runner's item
            // on map 2; removing through the map-2 item clears that pick and deselects the map-1
            // item.
            Assert.Equal(1, NavigatorService.GetCountMappe(suMappa2, true));
            NavigatorService.RemoveScommessaCavallo(suMappa2, true);
            Assert.Equal(0, NavigatorService.GetCountMappe(suMappa2, true));
            Assert.False(suMappa1.Selected);
        }

        [Fact]
        public void FullMap_IsEmptiedForTheNewRunner()
        {
            // A massimo of 1 caps map 1 at one runner, so vecchio fills it and nuovo finds it
            // full.
            var vecchio = Cavallo(5, 1, massimo: 1);
            var nuovo = Cavallo(6, 1, massimo: 1);
            Reset(vecchio, nuovo);
            Scegli(vecchio);

            // Only map 1 reports a cap here, of 1; map 2 gives null.
            Assert.Equal(1, NavigatorService.GetMaxCavalli(Accoppiata, 1));
            Assert.Null(NavigatorService.GetMaxCavalli(Accoppiata, 2));
            // The 1 counted on map 1 is vecchio. RemoveScommessaMappa, called with the new runner,
            // empties that map, which brings the count to 0.
            Assert.Equal(1, NavigatorService.GetCountCavalliSC(nuovo, 1, true));
            NavigatorService.RemoveScommessaMappa(nuovo, true);
            Assert.Equal(0, NavigatorService.GetCountCavalliSC(nuovo, 1, true));
        }

        // A second runner on a map that already makes a combination clashes with it.
        [Fact]
        public void ExtraRunner_ClashesWithTheCombination()
        {
            var primo = Cavallo(1, 1);
            var secondo = Cavallo(2, 2);
            var terzo = Cavallo(3, 2);
            Reset(primo, secondo, terzo);
            Scegli(primo);
            Scegli(secondo);

            // Runners 1 and 2 already form one couple, so terzo on map 2 sees 1 combination, and
            // GetCombinazioniFromNewItem returns true for the clash.
            var combinazioni = NavigatorService.GetCombinazioni(Accoppiata, terzo);
            Assert.Equal(1, combinazioni);
            Assert.True(NavigatorService.GetCombinazioniFromNewItem(terzo, combinazioni));
        }

        [Fact]
        public void CalculationOfTheSCSlip_FollowsItsCombinations()
        {
            var uno = Cavallo(1, 1);
            var due = Cavallo(2, 2);
            var tre = Cavallo(3, 2);
            Reset(uno, due, tre);
            // These calls leave out AddScommessa's last argument, unlike Scegli. One runner on map
            // 1 and one on map 2 make a single couple, which gives Singola.
            NavigatorService.AddScommessa(Corsa, Accoppiata, uno, null, Tipo.Carrello.IppicaSC);
            NavigatorService.AddScommessa(Corsa, Accoppiata, due, null, Tipo.Carrello.IppicaSC);
            NavigatorService.CheckTipoCalcoloSC();
            Assert.Equal(Tipo.Calcolo.Singola, NavigatorService.TipoCalcolo);

            // A second runner on map 2 makes 1 × 2 = 2 couples, and the calculation turns to
            // Sistema.
            NavigatorService.AddScommessa(Corsa, Accoppiata, tre, null, Tipo.Carrello.IppicaSC);
            NavigatorService.CheckTipoCalcoloSC();
            Assert.Equal(Tipo.Calcolo.Sistema, NavigatorService.TipoCalcolo);
        }

        // The total odds multiply the odds of the outcomes; the chosen ones use the odds at choice.
        [Fact]
        public void TotalOdds_MultiplyTheOutcomes()
        {
            // Odds are held in hundredths, so the total is 1.50 × 2.00 = 3.00. With the odds at
            // choice, the first outcome uses its QuotaSelected of 140 and the second, having none,
            // uses its Quota: 1.40 × 2.00 = 2.80.
            var slip = new List<ScommessaGroupModel>
            {
                new ScommessaGroupModel { TipoScommessas = new List<TipoScommessaModel> { new TipoScommessaModel { Eventos = new List<EventoModel> { new EventoModel { Quota = 150, QuotaSelected = 140 } } } } },
                new ScommessaGroupModel { TipoScommessas = new List<TipoScommessaModel> { new TipoScommessaModel { Eventos = new List<EventoModel> { new EventoModel { Quota = 200 } } } } }
            };
            Assert.Equal(3.00M, NavigatorService.GetQuotaTotale(slip));
            Assert.Equal(2.80M, NavigatorService.GetQuotaTotaleSelected(slip));
        }

        [Fact]
        public void VirtualSystem_NeedsTwoEventsWithOneOutcomeEach()
        {
            // Builds a virtual event with the given number and esiti outcomes, numbered from 1.
            ScommessaGroupModel Evento(int numero, int esiti) => new ScommessaGroupModel
            {
                Avvenimento = new AvvenimentoModel { NumeroAvvenimento = numero },
                TipoScommessas = new List<TipoScommessaModel> { new TipoScommessaModel { Eventos = Enumerable.Range(1, esiti).Select(n => new EventoModel { NumeroAvvenimento = numero, NumeroEvento = n }).ToList() } }
            };
            // One event is not enough; two events with one outcome each pass, while an event with
            // two outcomes makes the slip fail.
            Assert.False(NavigatorService.ValidationCarrelloVirtuale(Tipo.Carrello.Virtuale, new List<ScommessaGroupModel> { Evento(1, 1) }));
            Assert.True(NavigatorService.ValidationCarrelloVirtuale(Tipo.Carrello.Virtuale, new List<ScommessaGroupModel> { Evento(1, 1), Evento(2, 1) }));
            Assert.False(NavigatorService.ValidationCarrelloVirtuale(Tipo.Carrello.Virtuale, new List<ScommessaGroupModel> { Evento(1, 2), Evento(2, 1) }));
        }

        [Fact]
        public void BookingExpiry_IsTheEarliestEvent()
        {
            // Event times are day/month/year strings. The event with a null time is left out, and
            // the earliest of the other two, a day before the first, is the expiry.
            var prenotazione = new PrenotazioneModel.Prenotazione
            {
                Avvenimenti = new List<PrenotazioneModel.Avvenimento>
                {
                    new PrenotazioneModel.Avvenimento { DataAvvenimento = "14/12/2026 20:45" },
                    new PrenotazioneModel.Avvenimento { DataAvvenimento = "13/12/2026 18:00" },
                    new PrenotazioneModel.Avvenimento { DataAvvenimento = null }
                }
            };
            Assert.Equal(new DateTime(2026, 12, 13, 18, 0, 0), NavigatorService.GetDataMinPrenotazione(prenotazione));
        }

        // Job: a competition starred becomes a favourite on the server and heads its sport's groups.
        [Fact]
        public Task FavouriteCompetition_IsKeptAndGroupedFirst()
        {
            return LoggedIn(async () =>
            {
                var sport = new SportModel { Codice = 1, DescrizioneDisciplina = "CALCIO" };
                // The list read by GetManifestazioniPreferite reflects the change only after
                // LoadManifestazioniPreferite has fetched it again.
                await NavigatorService.SetManifestazionePreferita(new ManifestazioneModel { Codice = 10, CodiceDisciplina = 1, Descrizione = "SERIE A" }, true);
                await NavigatorService.LoadManifestazioniPreferite();
                Assert.Contains(NavigatorService.GetManifestazioniPreferite(), q => q.Codice == 10);

                var gruppi = new List<GruppoManifestazioneModel> { new GruppoManifestazioneModel { Codice = 1, CodiceDisciplina = 1 } };
                await NavigatorService.CheckGruppoManifestazioniPreferite(sport, gruppi);
                Assert.True(gruppi[0].Preferita);
                // The sport's favourite filter carries the competition code as text, here "10".
                Assert.Equal("10", NavigatorService.GetManifestazionePreferita(sport).FiltroPrimoPiano.Valore);

                // Passing false removes the favourite, after which the list is empty and the sport
                // has no favourite left.
                await NavigatorService.SetManifestazionePreferita(new ManifestazioneModel { Codice = 10, CodiceDisciplina = 1 }, false);
                await NavigatorService.LoadManifestazioniPreferite();
                Assert.Empty(NavigatorService.GetManifestazioniPreferite());
                Assert.Null(NavigatorService.GetManifestazionePreferita(sport));
            });
        }

        // Job: the casino session opens silently from the account's login.
        [Fact]
        public Task CasinoSilentLogin_GetsTheGamesToken()
        {
            return LoggedIn(async () =>
            {
                // With a logged account, the silent login fills the games token.
                await NavigatorService.APIGADSilentLoginAsync();
                Assert.False(string.IsNullOrEmpty(NavigatorService.APIGADAccessToken));

                // Without UserInfo, the same call leaves the token null.
                NavigatorService.UserInfo = null;
                await NavigatorService.APIGADSilentLoginAsync();
                Assert.Null(NavigatorService.APIGADAccessToken);
            });
        }

        /// <summary>
        /// Each ticket status string maps to the file of its coloured dot. The cast gives null for
        /// any image that is not a file image, which fails the comparison.
        /// </summary>
        [Theory]
        [InlineData("5", "status_red")]
        [InlineData("1024", "status_green")]
        [InlineData("0", "status_blue")]
        [InlineData("2", "status_grey")]
        public void TicketState_HasItsDot(string stato, string immagine)
        {
            Assert.Equal(immagine, (NavigatorService.GetStatoSource(stato) as FileImageSource)?.File);
        }
    }
}
