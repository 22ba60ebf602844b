// Jobs met on the host: a second winner of a race replaces
// the first, a live event's stream plays in its detail, the live video page plays the live
// streams, and the virtual list shows its odds for a multiple.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using Host.Screen;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using Xamarin.Forms;
using Xunit;
using static App.Tests.Screen;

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
    

        // Job: the virtual list shows each event's odds, and an odd of two events makes a multiple.
        [Fact]
        public void VirtualList_OddsOfTwoEvents_MakeAMultiple()
        {
            _ = AppFixture.App;
            var prima = AppFixture.OnMainThread(() => { NavigatorService.ClearCarrello(Tipo.Carrello.Virtuale); return NavigatorService.TipoCarrello; });
            try
            {
                Tap("VIRTUAL");
                Tap("2.30");
                Tap("1.90");

                Assert.Equal(new[] { "ROSSI FC - BLU FC", "VERDI FC - NERI FC" }, Within(() => NavigatorService.GetScommessas(Tipo.Carrello.Virtuale)?.Count == 2
                    ? NavigatorService.GetScommessas(Tipo.Carrello.Virtuale).Select(q => q.Avvenimento.Descrizione).ToArray() : null));
            }
            finally
            {
                AppFixture.OnMainThread(() => { NavigatorService.ClearCarrello(Tipo.Carrello.Virtuale); NavigatorService.SetTipoCarrello(prima); return 0; });
            }
        }

        // Job: the virtual sport's tile counts down to its next event.
        [Fact]
        public void VirtualSportTile_CountsDownToTheNextEvent()
        {
            _ = AppFixture.App;
            Tap("VIRTUAL");

            Assert.NotNull(Within(() => ScreenPrinter.VisibleElements(NavigatorService.MainPage).Select(q => q.element)
                .OfType<global::App.Views.SportVirtual.SportVirtualItem>().FirstOrDefault()?.FindByName<Label>("lblCounter").Text));
        }
    

        // Job: with the live list's stream button on, a live event with a stream opens with it
        // playing in the detail; CHIUDI stops it.
        [Fact]
        public void LiveEventOpenedWithTheStreamButton_PlaysItsStreamUntilClosed()
        {
            _ = AppFixture.App;
            Tap("LIVE");
            // the button once the live list has its filters
            Within(() => NavigatorService.FiltriLive?.Any(q => q.Titolo == "FILTRO STREAM") == true ? "filtri" : null);
            Tap("btnStreaming");
            try
            {
                Tap("ARSENAL - CHELSEA");
                var player = Within(() => NavigatorService.ViewDettaglioAvvenimento?.FindByName<StackLayout>("panelStreaming").IsVisible == true
                    ? NavigatorService.ViewDettaglioAvvenimento.FindByName<global::App.Controls.VideoPlayer.VideoPlayer>("videoPlayer") : null);
                Assert.Equal(AppFixture.ServerUrl.TrimEnd('/') + "/video/live/26002-201.m3u8", AppFixture.OnMainThread(() => player.Source?.Uri));

                Tap("CHIUDI");
                Assert.Equal((false, null), AppFixture.OnMainThread(() => (player.IsVisible, player.Source?.Uri)));
            }
            finally
            {
                Tap("LIVE");
                Within(() => NavigatorService.FiltriLive?.Any(q => q.Titolo == "FILTRO STREAM") == true ? "filtri" : null);
                Tap("btnStreaming");
            }
        }

        // Job: the burger menu's TipZone opens the live video page, which lists and plays the live
        // events' streams.
        [Fact]
        public void MenuTipZone_PlaysTheLiveEventsStreams()
        {
            _ = AppFixture.App;
            SendLoginForm();
            Assert.NotNull(Within(() => NavigatorService.UserInfo));
            try
            {
                Tap("MENU");
                Tap("TipZone");
                var view = Within(() => NavigatorService.Breadcrumbs?.LastOrDefault()?.View as global::App.Views.VideoLive.VideoLiveView);
                var uri = Within(() => ((StackLayout)view.Content).Children.OfType<global::App.Controls.VideoPlayer.VideoPlayer>().First().Source?.Uri);
                var canali = AppFixture.OnMainThread(() => ScreenPrinter.VisibleElements(view).Select(q => q.element).OfType<Button>().Select(q => q.Text).ToArray());

                Assert.Equal(AppFixture.ServerUrl.TrimEnd('/') + "/video/live/26002-201.m3u8", uri);
                Assert.Equal(new[] { "ARSENAL - CHELSEA" }, canali);
            }
            finally
            {
                var prima = AppFixture.OnMainThread(() => { NavigatorService.FunctionMappings["logout"](); return NavigatorService.Breadcrumbs; });
                Within(() => NavigatorService.UserInfo == null && NavigatorService.Breadcrumbs != prima ? "home" : null);
            }
        }
    }
}
