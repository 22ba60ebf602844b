// Jobs met on the host: a fixed-odds racing pick is priced
// with the odd of its own bet type.
using System.Linq;
using App.Services;
using App.Views.Evento.TipoIppica;
using Host.Screen;
using SharedLayer.BusinessLogic.Enumeration;
using Xunit;
using static App.Tests.Screen;

namespace App.Tests
{
    public class RacingModeVerifyTests
    {
        private static void Shown(string name) => Within(() => ScreenPrinter.VisibleElements(Main).Any(q => q.name == name) ? name : null);

        // Job: in a fixed-odds race, a place pick of MAESTRALE makes the slip's total odds its place
        // odd and a win pick its win odd, each times the stake of 6 €.
        [Theory]
        [InlineData("MAESTRALE#3", "1,25", "7,50")]
        [InlineData("MAESTRALE#2", "2,40", "14,40")]
        public void FixedOddsPick_IsPricedWithTheOddOfItsBetType(string esito, string quota, string vincita)
        {
            _ = AppFixture.App;
            var corsa = new DataService().GetCorse(null, null, null, null, null, null, null).GetAwaiter().GetResult()
                .Select(q => q.Corsa).First(q => q.DescrizioneAvvenimento == "PREMIO DEL TEVERE");
            FreshSlip();
            AppFixture.OnMainThread(() =>
            {
                NavigatorService.ClearCarrello(Tipo.Carrello.IppicaQF);
                NavigatorService.ShowDettaglioCorsa(corsa);
                return 0;
            });
            Within(() => NavigatorService.ViewDettaglioCorsa?.Corsa == corsa
                ? ScreenPrinter.VisibleElements(NavigatorService.ViewDettaglioCorsa).Select(q => q.element).OfType<TemplateItemQFVP>().FirstOrDefault() : null);
            try
            {
                Tap(esito);
                Shown("descrizioneTicket");
                Tap("descrizioneTicket");
                Shown("panelInputMultipla");
                Tap("IMPORTO");
                Digita("6");

                Assert.Equal(quota + " " + vincita, Within(() => Text("lblVincitaPotenziale") != "0,00" ? Text("lblQuotaTotale") + " " + Text("lblVincitaPotenziale") : null));
            }
            finally
            {
                ClosePopup(Tipo.Carrello.IppicaQF);
            }
        }
    }
}
