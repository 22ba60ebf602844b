// The casino game view and the movements as a user meets them on the host: the next user's game
// opens with the next user's session, the game page's messages reach the App, the movements follow
// the filters the App sends, a racing ticket is one, and the last racing tickets include a new one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Controls;
using App.Services;
using App.ViewModels;
using Newtonsoft.Json.Linq;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using SharedLayer.Models.Casino;
using Xamarin.Forms;
using Xunit;
using static App.Tests.Screen;

namespace App.Tests
{
    public class CasinoMovementsVerifyTests
    {
        private static readonly CasinoGiocoItemModel Roulette = new CasinoGiocoItemModel { CodiceLancioMNorlerex = "roulette_europea" };

        private static string GameShown() => AppFixture.OnMainThread(() => NavigatorService.PanelWebViewHomeFullScreen.IsVisible
            ? (NavigatorService.CasinoWebViewHomeFullScreen.Source as UrlWebViewSource)?.Url : null);

        private static void OpenGame()
        {
            Assert.True(AppFixture.OnMainThread(() => NavigatorService.OpenCasinoGiocoAsync(Roulette)).Wait(TimeSpan.FromSeconds(20)));
            Assert.NotNull(GameShown());
        }

        private static void Raise(string action) =>
            AppFixture.OnMainThread(() => { ((CasinoWebViewAdvanced)NavigatorService.CasinoWebViewHomeFullScreen).RaiseJsMessage(new JObject { ["action"] = action }); return 0; });

        private static void LogOutAndWaitForTheHome()
        {
            var prima = AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["logout"](); return NavigatorService.Breadcrumbs; });
            Assert.NotNull(Within(() => NavigatorService.Breadcrumbs != prima ? "home" : null));
        }

        // Job: open a game, log out, log in as the other player, open a game: it opens with the
        // other player's session (the games platform's token of the first is gone at logout).
        [Fact]
        public void Casino_AfterLogout_TheNextUsersGameOpensWithTheirSession()
        {
            _ = AppFixture.App;
            NavigatorService.UserInfo = new DataService().Login("demo", "1234").GetAwaiter().GetResult();
            OpenGame();
            Raise("closeCasinoWeb");
            LogOutAndWaitForTheHome();

            NavigatorService.UserInfo = new DataService().Login("prova", "4321").GetAwaiter().GetResult();
            try
            {
                OpenGame();
                Assert.EndsWith("carta=1000002", GameShown());
            }
            finally
            {
                Raise("closeCasinoWeb");
                LogOutAndWaitForTheHome();
            }
        }

        // Job: the game page's messages (as AppDroid's renderer raises them on the control): closeCasinoWeb
        // closes the game, login4casino asks for the login, casino4logout logs the user out.
        [Fact]
        public void GamePageMessages_CloseTheGame_AskForTheLogin_LogOut()
        {
            _ = AppFixture.App;
            NavigatorService.UserInfo = new DataService().Login("demo", "1234").GetAwaiter().GetResult();
            var login = AppFixture.OnMainThread(() => NavigatorService.MainPage.FindByName<StackLayout>("panelLogin"));
            try
            {
                OpenGame();
                Raise("closeCasinoWeb");
                Assert.Null(GameShown());

                OpenGame();
                Raise("login4casino");
                Assert.True(AppFixture.OnMainThread(() => login.IsVisible && !NavigatorService.PanelWebViewHomeFullScreen.IsVisible));
                AppFixture.OnMainThread(() => { NavigatorService.MainPage.FindByName<Button>("btnLoginClose").SendClicked(); return 0; });

                OpenGame();
                var prima = AppFixture.OnMainThread(() => NavigatorService.Breadcrumbs);
                Raise("casino4logout");
                Assert.Null(NavigatorService.UserInfo);
                Assert.Null(GameShown());
                Assert.NotNull(Within(() => NavigatorService.Breadcrumbs != prima ? "home" : null));
            }
            finally
            {
                NavigatorService.UserInfo = null;
            }
        }

        // Job: the movements list follows each filter the App sends: the state, the game (racing is
        // its own game) and the order.
        [Fact]
        public async Task Movements_FollowTheStateGameAndOrderFilters()
        {
            _ = AppFixture.ServerUrl;
            var user = await new DataService().Login("demo", "1234");
            NavigatorService.UserInfo = user;
            try
            {
                async Task<IList<MovimentoItemModel>> Lista(string stato, string disciplina, string ordine)
                {
                    var filtri = new FiltroMovimentiViewModel();
                    filtri.Load();
                    foreach (var (titolo, codice) in new[] { ("STATO", stato), ("DISCIPLINA", disciplina), ("ORDINAMENTO", ordine) })
                        foreach (var opzione in filtri.Models.Single(q => q.Titolo == titolo).Opzioni)
                            opzione.Selected = opzione.Codice == codice;
                    NavigatorService.SetFiltriMovimenti(false, filtri.Models);
                    var lista = new MovimentoViewModel();
                    await lista.Load();
                    return lista.Models;
                }

                Assert.Empty(await Lista("1734", "0", "DataOra"));
                Assert.All(await Lista("99", "0", "DataOra"), q => Assert.Equal("1", q.Stato));
                var corse = await Lista("0", "4", "DataOra");
                Assert.Contains(corse, q => q.IdTicket == "a100000000001");
                Assert.All(corse, q => Assert.Equal(("4", "IPPICA"), (q.CodiceTipoGioco, q.Tipo)));
                Assert.DoesNotContain(await Lista("0", "2", "DataOra"), q => q.IdTicket == "a100000000001");
                var importi = (await Lista("0", "0", "ImportoGiocatoAsc")).Select(q => q.Importo).ToList();
                Assert.Equal(importi.OrderBy(q => q), importi);
            }
            finally
            {
                NavigatorService.SetFiltriMovimenti(false, null);
                NavigatorService.UserInfo = null;
            }
        }

        // Job: a racing bet just placed (a place pick) is among the last five racing tickets, and its
        // detail shows its race's date, its bet type, runner and place odd; the ticket keeps its mode
        // as the App reads it: its game (a totalizator ticket shows no odd) and its id, from which
        // the shared ticket rebuilds its own slip.
        [Theory]
        [InlineData(Tipo.Carrello.IppicaQF, "4")]
        [InlineData(Tipo.Carrello.IppicaTOT, "3")]
        public async Task RacingBet_JustPlaced_IsAmongTheLastRacingTickets_WithItsRaceDate(Tipo.Carrello modo, string codice)
        {
            _ = AppFixture.ServerUrl;
            var dataService = new DataService();
            var user = await dataService.Login("demo", "1234");
            var corsa = new AvvenimentoModel { CodiceProgramma = 9002, NumeroAvvenimento = 1 };
            var carrello = new CarrelloModel { Importo = 1, Tipo = modo.ToString(), Scommessas = new List<ScommessaModel> { new ScommessaModel(corsa,
                new List<TipoScommessaModel> { new TipoScommessaModel { Codice = 2, Eventos = new List<EventoModel> { new EventoModel { CodiceProgramma = 9002, NumeroAvvenimento = 1, CodiceTipoScommessa = 2, NumeroEvento = 1 } } } }) } };
            var esito = await dataService.SendScommessa(user, carrello, "66");
            NavigatorService.UserInfo = user;
            try
            {
                var ultimi = new BigliettoViewModel();
                await ultimi.Load();
                var ticket = Assert.Single(ultimi.Models, q => q.IdTicket == esito.IdTicket);
                Assert.Equal((codice, codice == "4"), (ticket.CodiceTipoGioco, ticket.QuotaVisible));

                var dettaglio = new DettaglioMovimentoViewModel();
                await dettaglio.Load(esito.IdTicket, codice);
                var data = (await dataService.GetCorse(null, null, null, null, null, null, null)).Select(q => q.Corsa)
                    .Single(q => q.CodiceProgramma == 9002 && q.NumeroAvvenimento == 1).DataOraAvvenimento;
                Assert.Equal((data, "PIAZZATO", "AURORA", "1,40"), dettaglio.Model.Eventi.Select(q => (q.DataAvvenimento, q.DescrizioneTipoScommessa, q.DescrizioneEvento, q.Quota)).Single());

                AppFixture.OnMainThread(() => { NavigatorService.ClearCarrello(modo); return 0; });
                Assert.True(await AppFixture.OnMainThread(() => NavigatorService.BuildSharedCarrello(esito.IdTicket, null)));
                Assert.Single(AppFixture.OnMainThread(() => NavigatorService.GetScommessas(modo)));
            }
            finally
            {
                AppFixture.OnMainThread(() => { NavigatorService.ClearCarrello(modo); NavigatorService.TipoCalcolo = Tipo.Calcolo.Multipla; return 0; });
                NavigatorService.UserInfo = null;
            }
        }
    }
}
