// The helpers several test files share to drive and read the App's screen: a class apart, as AppFixture only sets the App up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using App.Views;
using App.Views.AvvenimentoDetail;
using App.Views.CarrelloPopup;
using Host.Screen;
using SharedLayer.Models;
using Xamarin.Forms;
using Xunit;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Tests
{
    public static class Screen
    {
        // What read gives once the App has settled (null while it has not): tries reads, 100 ms apart.
        public static T Within<T>(Func<T> read, int tries = 100) where T : class
        {
            T value = null;
            for (int i = 0; i < tries && value == null; i++)
            {
                value = AppFixture.OnMainThread(read);
                if (value == null)
                    Thread.Sleep(100);
            }
            return value;
        }

        public static IEnumerable<Element> Descendants(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                yield return child;
                foreach (var nested in Descendants(child))
                    yield return nested;
            }
        }

        // The host's finger taps on the App's page once it takes the tap, waiting as Within waits; a tap nothing takes (or an open dialog) fails the test.
        public static void Tap(string target)
        {
            string error = null;
            Within(() => (error = new Finger(AppFixture.Dialogs).Tap(NavigatorService.MainPage, target) is string why
                ? why + (AppFixture.Dialogs.Any ? "\n" + AppFixture.Dialogs.Render() : "") : null) == null ? target : null);
            Assert.True(error == null, error);
        }

        // The finger: a tap on the view, or the first view inside it, that takes one.
        public static void Tap(View view)
        {
            AppFixture.OnMainThread(() =>
            {
                var target = new[] { view }.Concat(Descendants(view).OfType<View>()).First(q => q.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
                target.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(target);
                return 0;
            });
        }

        // The keys of the numeric keypad the stake fields open, then OK.
        public static void Digita(string importo)
        {
            AppFixture.OnMainThread(() =>
            {
                var tasti = Descendants(Main.FindByName<StackLayout>("panelSoftKeyboard")).OfType<Button>().ToList();
                foreach (var tasto in importo + "K")
                    tasti.First(q => q.Text == (tasto == 'K' ? "OK" : tasto.ToString())).SendClicked();
                return 0;
            });
        }

        public static MainPage Main => NavigatorService.MainPage;

        public static CarrelloPopupView Popup => Main.FindByName<CarrelloPopupView>("carrelloPopup");

        // A popup label's text, read on the main thread (as Within reads).
        public static string Text(string name) => Popup.FindByName<Label>(name).Text;

        // The slip of MainPage.InitCarrello (the popup's and NavigatorService's), filled and shown in
        // the popup as the frameset's tap opens it.
        public static void OpenPopup(Tipo.Calcolo calcolo, params ScommessaGroupModel[] entries)
        {
            AppFixture.OnMainThread(() =>
            {
                NavigatorService.TipoCarrello = Tipo.Carrello.Reale;
                NavigatorService.TipoCalcolo = calcolo;
                NavigatorService.Sistemi = null;
                NavigatorService.SetScommessas(entries.ToList(), Tipo.Carrello.Reale);
                var view = new CarrelloView();
                Popup.Carrello = view;
                NavigatorService.ViewCarrello = view;
                Main.ShowCarrelloPopup();
                return 0;
            });
        }

        // One slip view shared by the popup and NavigatorService again (a slip view a test builds for itself
        // takes the stake and odds labels the others read), an empty sport multiple, the popup closed, no dialog.
        public static void FreshSlip()
        {
            OpenPopup(Tipo.Calcolo.Multipla);
            ClosePopup();
            AppFixture.OnMainThread(() => { while (AppFixture.Dialogs.Any) AppFixture.Dialogs.Dismiss(); return 0; });
        }

        // Closed once the popup's own rebinding is done, leaving an empty multiple of the sport slip.
        public static void ClosePopup(Tipo.Carrello carrello = Tipo.Carrello.Reale)
        {
            Thread.Sleep(300);
            AppFixture.OnMainThread(() =>
            {
                Main.HideCarrelloPopup();
                NavigatorService.ClearCarrello(carrello);
                NavigatorService.Sistemi = null;
                NavigatorService.TipoCalcolo = Tipo.Calcolo.Multipla;
                NavigatorService.TipoCarrello = Tipo.Carrello.Reale;
                return 0;
            });
        }

        public static void LogIn()
        {
            _ = AppFixture.App;
            NavigatorService.UserInfo = new DataService().Login("demo", "1234").GetAwaiter().GetResult();
        }

        public static void LogInWithTheForm()
        {
            _ = AppFixture.App;
            AppFixture.OnMainThread(() =>
            {
                NavigatorService.CheckTicketsLiveEnabled();
                return 0;
            });
            SendLoginForm();
            Assert.NotNull(Within(() => NavigatorService.UserInfo));
        }

        // The user fills the login form with demo/1234 and taps its button.
        public static void SendLoginForm()
        {
            AppFixture.OnMainThread(() =>
            {
                var page = NavigatorService.MainPage;
                page.FindByName<Entry>("txtUsername").Text = "demo";
                page.FindByName<Entry>("txtPassword").Text = "1234";
                page.FindByName<Button>("btnLogin").SendClicked();
                return 0;
            });
        }

        // The detail of the live event named descrizione, opened as the live list opens it.
        public static AvvenimentoDetailView OpenLiveDetail(string descrizione)
        {
            var sport = new SportModel { Codice = 1 };
            var avvenimento = new DataService().GetAvvenimentiLive(sport, null, null, null, null, null).GetAwaiter().GetResult()
                .First(q => q.Avvenimento?.Descrizione == descrizione).Avvenimento;
            return AppFixture.OnMainThread(() =>
            {
                NavigatorService.ShowDettaglioAvvenimento(sport, new GruppoManifestazioneModel { Codice = 0, Descrizione = "LIVE" }, null, avvenimento,
                    new GruppoTipoScommessaModel { Codice = 0, Descrizione = "LIVE" }, false, true);
                return NavigatorService.ViewDettaglioAvvenimento;
            });
        }

        // Runs body against the back-end stand-in with the player "demo" logged.
        public static async Task LoggedIn(Func<Task> body)
        {
            _ = AppFixture.App;
            NavigatorService.UserInfo = await new DataService().Login("demo", "1234");
            try
            {
                await body();
            }
            finally
            {
                NavigatorService.UserInfo = null;
            }
        }
    }
}
