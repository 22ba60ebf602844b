using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using App.Constants;
using App.Constants.Azione;
using App.Events;
using App.Extensions;
using App.Logger;
using App.Models;
using App.Resources;
using App.Services;
using FFImageLoading;
using Newtonsoft.Json;
using SharedLayer.BusinessLogic;
using SharedLayer.Models;
using Syncfusion.XForms.Buttons;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Essentials;
using Xamarin.Forms;
using App.Controls;
using App.Controls.VideoPlayer;
using App.Interfaces;
using App.Providers;
using App.Renderers;
using App.Services.Alert;
using App.Services.ChatLive;
using App.Services.Device;
using App.Services.MessageCenter;
using App.Services.PiP;
using App.Services.Storage;
using App.Services.Version;
using App.Services.Ws;
using App.Views.BurgerMenu;
using App.Views.CarrelloBottomsheet;
using App.Views.CarrelloFrameset;
using App.Views.CarrelloPopup;
using App.Views.Casino;
using App.Views.ChatLive;
using App.Views.Conto;
using App.Views.CustomPage;
using App.Views.MessageCenter;
using App.Views.Movimento;
using App.Views.NascondiOfferte;
using App.Views.Nic;
using App.Views.Pagamento;
using App.Views.Prenotazione;
using App.Views.PrivacyPolicy;
using App.Views.PromoWebView;
using App.Views.QRCodeReader;
using App.Views.Registrazione;
using App.Views.Riepilogo;
using App.Views.RouletteWeb;
using App.Views.Scommessa;
using App.Views.ScommessaDettaglio;
using App.Views.ScommessaWinX;
using App.Views.TipoScommessa;
using App.Views.Trasferimento;
using App.Views.Ticket;
using QuabeDor;
using QuabeDor.Controllo;
using QuabeDor.Controllo.Events;
using QuabeDor.Form;
using QuabeDor.Model;
using QuabeDor.Plugin;
using QuabeDor.Plugin.AppDelegate.Events;
using QuabeDor.Plugin.DeviceOrientationManager;

namespace App
{
    public partial class MainPage: ContentPage, IGCClientListener, IGCClientDeviceConfigListener, IGCClientIpChangeListener, IGCCLientStopUpdatingListener, IGCClientBluetoothListener,
        IGCClientGeolocationCancellationListener
    {
        /// <summary>
        /// Runs as async void, so no caller can await it or catch from it. That is why every
        /// failure is handled inside the method itself.
        /// </summary>
        private async void ShowCarrelloPopup()
        {
            try
            {
                //Waiting
                NavigatorService.ShowWaiting(true, 30);
                // Yields once after showing the waiting indicator, so the UI thread can draw it
                // before the popup work below runs.
                await Task.Delay(1);

                // Stops the bottom-sheet timer before the popup appears, so the timer does not act
                // on the bottom sheet while the popup covers it.
                StopTimerBottomsheet();

                //Inizializza lo scontrino
                panelCarrelloPopup.IsVisible = true;

                // Reads the slip type at the moment the popup opens; it is stored on the popup as
                // its previous type.
                Enumeration.Tipo.Carrello tipoCarrello = NavigatorService.TipoCarrello;
                // Must be set before SetLayoutCarrello runs, so the layout is built with this
                // type.
                carrelloPopup.TipoCarrelloPrevious = tipoCarrello;

                //Aggiorno il popup
                carrelloPopup?.SetLayoutCarrello(false);
            }
            catch (Exception e)
            {
                // Reports the error without rethrowing; the finally block still hides the waiting
                // indicator.
                App.ManageException(e);
            }
            finally
            {
                //Waiting
                NavigatorService.HideWaiting(true);
            }
        }
    }
}
