/*
 * Checks SharedLayer rules by calling them directly, with no App or back end: comma-list parsing,
 * combinability groups merged from cache, first-leg scores, ticket state labels, hex extra-info
 * slots, cache keys, string and date fallbacks, the bonus for each slip type, and home and menu
 * template choice. The cache tests call Update just before they read, so each read depends only on
 * the rows written in that same test. Every test builds its own models, and none of them reads
 * state left by another test.
 */
using System;
using System.Collections.Generic;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Cache.Models.Marcatori;
using SharedLayer.Extensions;
using SharedLayer.Factory;
using SharedLayer.Marcatori.Extensions;
using SharedLayer.Models;
using SharedLayer.Models.AndataRitorno;
using SharedLayer.Models.AndataRitorno.Extensions;
using SharedLayer.Models.HamburgerMenu;
using SharedLayer.Models.HamburgerMenu.Extensions;
using SharedLayer.Models.HomePage;
using SharedLayer.Models.Legabilita;
using SharedLayer.Models.Legabilita.Extensions;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// The rules of SharedLayer that the jobs rest on. The Legabilità and AndataRitorno caches are
    /// static, so every test that fills them lives in this one class (xunit runs a class's tests
    /// one at a time).
    /// </summary>
    public class SharedLayerTests
    {
        #region Legabilità (slip combinability)

        [Fact]
        public void AsList_KeepsTheIntegers_AndGivesNullNeverEmpty()
        {
            // Blanks around an item are trimmed, and the non-integer "x" is dropped without
            // failing the whole parse.
            Assert.Equal(new List<int> { 3, 7 }, " 3, x,7 ".AsList(','));
            // When no item parses, or the text is blank, the result is null rather than an empty
            // list, so callers test for null.
            Assert.Null("x,y".AsList(','));
            Assert.Null("  ".AsList(','));
        }

        [Fact]
        public void InizializzaGruppiLegabilita_MergesTheCachedGroups_ExceptVirtualAndMultipla()
        {
            // Both rows share discipline 1 and bet type 3, and their group lists overlap on 20.
            LegabilitaCache.Update(new List<GruppiLegabilitaModel>
            {
                new GruppiLegabilitaModel { CodiceDisciplina = 1, CodiceTipoScommessa = 3, GruppiLegabilita = "10,20" },
                new GruppiLegabilitaModel { CodiceDisciplina = 1, CodiceTipoScommessa = 3, GruppiLegabilita = "20,30" },
            });
            // Code 2 here is the value that TipoInfoAggiuntiva 2 on the event is matched against.
            InfoAggLegabilitaCache.Update(new List<InfoAggLegabilitaModel> { new InfoAggLegabilitaModel { Codice = 2 } });

            var evento = new EventoModel { CodiceDisciplina = 1, CodiceTipoScommessa = 3, TipoInfoAggiuntiva = 2 };
            evento.InizializzaGruppiLegabilita();
            evento.InizializzaInfoAggLegabilita();
            // The two rows merge into one list: 20 appears once, and the order is 10, 20, 30.
            Assert.Equal(new List<int> { 10, 20, 30 }, evento.GruppiLegabilita);
            Assert.True(evento.IsInfoAggLegabilita);

            // The list starts as {1}, so the null asserted below shows that initialisation clears
            // an existing value and does not just skip the event.
            var virtuale = new EventoModel { CodiceDisciplina = 1, CodiceTipoScommessa = 3, Virtual = true, GruppiLegabilita = new List<int> { 1 } };
            virtuale.InizializzaGruppiLegabilita();
            Assert.Null(virtuale.GruppiLegabilita);

            // Multipla = 1 also leaves the event with no groups, even though the cache has a
            // matching row.
            var multipla = new EventoModel { CodiceDisciplina = 1, CodiceTipoScommessa = 3, Multipla = 1 };
            multipla.InizializzaGruppiLegabilita();
            Assert.Null(multipla.GruppiLegabilita);

            // No cached row has discipline 2, so the result is null, not an empty list.
            var altro = new EventoModel { CodiceDisciplina = 2, CodiceTipoScommessa = 3 };
            altro.InizializzaGruppiLegabilita();
            Assert.Null(altro.GruppiLegabilita);
        }

        #endregion

        #region AndataRitorno (first-leg score)

        [Fact]
        public void AndataRitorno_FirstLegScore_GoesOnTheEventAndItsDescription()
        {
            // Both rows are for programme 100. Event 7 is match 1 of 2 and event 8 is match 2 of
            // 2.
            AndataRitornoCache.Update(new List<AndataRitornoModel>
            {
                new AndataRitornoModel { CodiceProgramma = 100, NumeroAvvenimento = 7, CupRoundMatches = 2, CupRoundMatchNumber = 1, AggregateHomeScore = 2, AggregateAwayScore = 1 },
                // a second leg is not a first-leg score, so it is not cached
                new AndataRitornoModel { CodiceProgramma = 100, NumeroAvvenimento = 8, CupRoundMatches = 2, CupRoundMatchNumber = 2, AggregateHomeScore = 0, AggregateAwayScore = 0 },
            });

            var avvenimento = new AvvenimentoModel { CodiceProgramma = 100, NumeroAvvenimento = 7, CodiceDisciplina = 1, Descrizione = "Roma - Lazio" };
            // The home aggregate 2 goes to AndataSquadra1 and the away aggregate 1 goes to
            // AndataSquadra2.
            avvenimento.AssegnaRisultatoAndataConDescrizione();
            Assert.Equal(2, avvenimento.AndataSquadra1);
            Assert.Equal(1, avvenimento.AndataSquadra2);
            // The suffix puts the away figure first: home 2 and away 1 give " (1:2)".
            Assert.Equal("Roma - Lazio (1:2)", avvenimento.Descrizione);

            var ritorno = new AvvenimentoModel { CodiceProgramma = 100, NumeroAvvenimento = 8, Descrizione = "Inter - Milan" };
            // The method returns the same instance, so calls can chain. With no cached first leg,
            // both the score fields and the description stay as they were.
            Assert.Same(ritorno, ritorno.AssegnaRisultatoAndata());
            Assert.Null(ritorno.AndataSquadra1);
            Assert.Equal("Inter - Milan", ritorno.Descrizione);

            // only football (discipline 1) reads the single-team score
            Assert.Null(new AvvenimentoModel { CodiceProgramma = 100, NumeroAvvenimento = 7, CodiceDisciplina = 2 }.GetRisultatoAndataSquadra1());
            // For this same cached row the single-team read puts 1 in AndataSquadra1, while the
            // full assignment above puts 2 there. A change to either method has to keep both
            // expectations.
            Assert.Equal(1, new AvvenimentoModel { CodiceProgramma = 100, NumeroAvvenimento = 7, CodiceDisciplina = 1 }.GetRisultatoAndataSquadra1().AndataSquadra1);
        }

        #endregion

        #region Movimenti (ticket state)

        [Theory]
        [InlineData("1", "Aperto")]
        [InlineData("1733", "Aperto")]
        [InlineData("1024", "Pagato")]
        [InlineData("9999", "Cashout")]
        [InlineData("11024", "Cashout")]
        [InlineData("9990", "Cashout Confermato")]
        [InlineData("77", "77")]
        [InlineData(null, "")]
        public void StatoMovimento_MapsTheCodeToItsLabel(string stato, string descrizione)
        {
            // An unmapped code such as "77" comes back as its own label, and null comes back as an
            // empty string, so both give callers a string.
            Assert.Equal(descrizione, MovimentoStatoHelper.GetStatoDescrizioneMovimentoByStato(stato));
        }

        #endregion

        #region Extra info (info_aggiuntiva)

        [Fact]
        public void ExtraInfo_ReadsHexSlots_AsIntegersOrTruncatedTenths()
        {
            // Slot 1 reads the hex "0000000A" as the integer 10.
            Assert.Equal("10", 1.GetExtraInfoDataValue("0000000A"));
            // 0x1A = 26 tenths = 2.6, shown as 2
            Assert.Equal("2", 2.GetExtraInfoDataValue("0000001A"));
            // Slot 6 of this value is expected to give an empty string, not a number.
            Assert.Equal(string.Empty, 6.GetExtraInfoDataValue("00010002"));
            // Text that is not hex throws FormatException instead of returning empty, so a caller
            // has to check the value or catch the exception.
            Assert.Throws<FormatException>(() => 1.GetExtraInfoDataValue("zzzzzzzz"));
        }

        #endregion

        #region Cache keys

        [Fact]
        public void KeyFactory_SkipsNullValues_AndSubCompetitionsAddTheirIds()
        {
            // The key is the prefix followed by "name:value" pairs joined with "|".
            Assert.Equal("sp|in_cod_disciplina:1|in_cod_switch:5", KeyFactory.Live.GetEventiLiveKey("sp", 1, 5));

            var sport = new SportModel { Codice = 1 };
            var gruppo = new GruppoManifestazioneModel { Codice = 4 };
            var manifestazione = new ManifestazioneModel { Codice = 21, BrSportId = "sr:1", TournamentId = "sr:17" };
            // For an ordinary competition the key holds only the discipline, group and competition
            // codes. BrSportId and TournamentId are set but do not appear.
            Assert.Equal("na_marc_get_avv_scom_quote|cod_disciplina:1|cod_gruppo:4|cod_manif:21",
                new GetGruppiTipiScommesseCache(TimeSpan.FromMinutes(5), sport, gruppo, manifestazione).Key);

            // Once IsSubManif is set, both identifiers are added to the key. Sub-competitions that
            // share code 21 but differ in those identifiers therefore get separate cache entries.
            manifestazione.IsSubManif = true;
            Assert.Equal("na_marc_get_avv_scom_quote|cod_disciplina:1|cod_gruppo:4|cod_manif:21|br_sport_id:sr:1|br_tournament_id:sr:17",
                new GetGruppiTipiScommesseCache(TimeSpan.FromMinutes(5), sport, gruppo, manifestazione).Key);
        }

        #endregion

        #region String and date extensions

        [Fact]
        public void StringExtensions_FallBackToTheirDefaults()
        {
            Assert.Equal(30, "30".AsSeconds());
            // Text that cannot be parsed falls back to 60 seconds.
            Assert.Equal(60, "abc".AsSeconds());
            Assert.Equal(-1, "x".AsInt(-1));
            Assert.True("True".AsBoolean());
            Assert.False(((string)null).AsBoolean());
            // A null string is false by default, but true when allowNullValue is passed.
            Assert.True(((string)null).AsBoolean(allowNullValue: true));
            Assert.Null(" ".AsModel<SportModel>());
            // The JSON name cod_disciplina maps to Codice, and blank text gives null instead of
            // throwing.
            Assert.Equal(7, "{\"cod_disciplina\":7}".AsModel<SportModel>().Codice);
            // 1024 characters give 1.00 kb. The comma is replaced because the decimal separator
            // depends on the current culture.
            Assert.Equal("1.00 kb", new string('a', 1024).AsSizeInKBString().Replace(',', '.'));
        }

        [Fact]
        public void FiltroGlobale_TimeWindow_WidensToHalfHours()
        {
            var filtro = new FiltroGlobaleModel { OrarioMin = new DateTime(2026, 1, 1, 10, 40, 0), OrarioMax = new DateTime(2026, 1, 1, 11, 10, 0) };
            Assert.True(filtro.Active);
            // 10:40 rounds down to 10:30 and 11:10 rounds up to 11:30, so the window only widens
            // to whole half hours on both sides.
            Assert.Equal(new DateTime(2026, 1, 1, 10, 30, 0), filtro.OrarioMinNormalized);
            Assert.Equal(new DateTime(2026, 1, 1, 11, 30, 0), filtro.OrarioMaxNormalized);
            // 23:59:59 is kept as the end of the day
            var fineGiornata = new DateTime(2026, 1, 1, 23, 59, 59);
            // Rounding up to the next half hour would land on midnight of the next day.
            Assert.Equal(fineGiornata, fineGiornata.RoundedByMinute(30, DateTimeRounding.RoundUp));
        }

        #endregion

        #region Slip bonus by slip type

        [Fact]
        public void BonusDettaglio_TakesTheBonusOfTheSlipType()
        {
            var bonus = new BonusDettaglioModel { SaldoReale = 150, BonusSport = 30, BonusIppica = 20, TipoCarrello = Tipo.Carrello.IppicaSC };
            // IppicaSC adds the horse-racing bonus: 150 + 20 = 170.
            Assert.Equal(170, bonus.MaxReal);
            // horse racing needs at least 2.00 €
            Assert.False(bonus.IsValidMaxReal);

            bonus.TipoCarrello = Tipo.Carrello.Sport;
            // The Sport type adds the sport bonus instead: 150 + 30 = 180.
            Assert.Equal(180, bonus.MaxReal);
            // 180 passes for Sport while 170 failed for IppicaSC, so the minimum depends on the
            // slip type.
            Assert.True(bonus.IsValidMaxReal);
        }

        #endregion

        #region Home and menu templates

        [Fact]
        public void HomeFactory_BuildsEachTemplate()
        {
            Assert.Equal("TemplateItemHomeEmpty", HomePageItemDataFactory.CreateTemplateEmpty().TemplateName);

            var banner = HomePageItemDataFactory.TemplateBanner("http://127.0.0.1/b.png", true, "top");
            Assert.Equal("TemplateItemHomeBanner", banner.TemplateName);
            // The single URL argument fills both Url and Link. The boolean argument becomes
            // IsFirstLogin.
            Assert.Equal(banner.Banner.Link, banner.Banner.Url);
            Assert.True(banner.Banner.IsFirstLogin);

            var item = new HomePageItemModel { AsyncLoad = true, RefreshTime = 30 };
            var inEvidenza = HomePageItemDataFactory.TemplateItemInEvidenza(item, new List<DataModel> { new DataModel() }, "s");
            // RefreshTime is copied from the source item, and each DataModel passed in becomes one
            // entry.
            Assert.Equal(30, inEvidenza.RefreshTime);
            Assert.Single(inEvidenza.AvvenimentiDataModels);
        }

        [Fact]
        public void MenuFactory_PicksTheTemplateByActionType()
        {
            var web = new HamburgerMenuModel.MenuItemModel { Menu = "Chat", InEvidenza = true, Action = new ActionModel { Type = "web", Link = "http://127.0.0.1/chat" } };
            var data = web.AsMenuItemDataModel();
            // A "web" action on an item with InEvidenza set picks the highlighted template. The
            // label comes from Menu, and the action is the same instance, not a copy.
            Assert.Equal("TemplateMenuItemHighlighted", data.TemplateName);
            Assert.Equal("Chat", data.Label.Description);
            Assert.Same(web.Action, data.Action);

            var expander = new HamburgerMenuModel.MenuItemModel
            {
                Action = new ActionModel { Type = "expander" },
                SubMenu = new List<HamburgerMenuModel.MenuItemModel>
                {
                    new HamburgerMenuModel.MenuItemModel { Action = new ActionModel { Type = "label" } },
                    new HamburgerMenuModel.MenuItemModel { Attivo = false, Action = new ActionModel { Type = "label" } },
                }
            };
            var expanded = expander.AsMenuItemDataModel();
            Assert.Equal("TemplateMenuItemExpander", expanded.TemplateName);
            // The sub-item with Attivo = false is left out, so one of the two remains.
            Assert.Single(expanded.SubMenuItems);

            // "Web" with a capital W does not match, so the action type is compared
            // case-sensitively and an unknown type gives the empty template.
            Assert.Equal("TemplateMenuItemEmpty", new HamburgerMenuModel.MenuItemModel { Action = new ActionModel { Type = "Web" } }.AsMenuItemDataModel().TemplateName);
            // A null item also gives the empty template instead of throwing.
            Assert.Equal("TemplateMenuItemEmpty", ((HamburgerMenuModel.MenuItemModel)null).AsMenuItemDataModel().TemplateName);
        }

        #endregion
    }
}
