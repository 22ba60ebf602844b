// Tests of the slip as the other slip views read it (helper v2's area): a slip of one event is a
// multiple of one, and a change of the slip rebinds the slip view before the frameset reads it.
using System.Collections.Generic;
using App.Models;
using App.Services;
using App.Views;
using SharedLayer.Models;
using Xunit;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Tests
{
    public class SlipTotalsTests
    {
        public SlipTotalsTests()
        {
            _ = AppFixture.App;
        }

        // Job: one odd picked from a list shows "SINGOLA X <odds>" on the frameset.
        [Fact]
        public void OneOdd_IsAMultipleOfOne_AndItsOddsReachTheFrameset()
        {
            var avvenimento = new AvvenimentoModel { CodiceProgramma = 26001, NumeroAvvenimento = 101, CodiceDisciplina = 1, Descrizione = "INTER - MILAN" };
            var evento = new EventoModel { CodiceProgramma = 26001, NumeroAvvenimento = 101, CodiceDisciplina = 1, CodiceTipoScommessa = 3, NumeroEvento = 1, Quota = 210, QuotaSelected = 210 };
            var tipo = new TipoScommessaModel { Codice = 3, Eventos = new List<EventoModel> { evento } };
            AppFixture.OnMainThread(() =>
            {
                NavigatorService.TipoCarrello = Tipo.Carrello.Reale;
                NavigatorService.TipoCalcolo = Tipo.Calcolo.Singola;
                NavigatorService.SetScommessas(new List<ScommessaGroupModel> { new ScommessaGroupModel { Avvenimento = avvenimento, TipoScommessas = new List<TipoScommessaModel> { tipo } } }, Tipo.Carrello.Reale);
                NavigatorService.ViewCarrello = new CarrelloView();
                NavigatorService.CheckTipoCalcolo();
                NavigatorService.UpdateCarrello();
                return 0;
            });

            Assert.Equal(Tipo.Calcolo.Multipla, NavigatorService.TipoCalcolo);
            Assert.Equal(2.10M, NavigatorService.GetNumeric(NavigatorService.CarrelloQuotaTotale.Text));
            NavigatorService.ClearCarrello(Tipo.Carrello.Reale);
        }
    }
}
