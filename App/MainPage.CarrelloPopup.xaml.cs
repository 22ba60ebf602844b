/*
 * Opens the cart popup over the main page while a waiting indicator is shown. It stops the
 * bottom-sheet timer, makes the popup panel visible, saves the navigator's current cart type on
 * the popup and then asks the popup to redraw its layout. The indicator is hidden in the finally
 * block whether or not a step throws.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using App.Models;
using App.Services;
using FFImageLoading;
using Newtonsoft.Json;
using SharedLayer.BusinessLogic;
using Enumeration = SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using Syncfusion.XForms.Buttons;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Essentials;
using Xamarin.Forms;
using App.Controls;
using App.Interfaces;
using App.Views.BurgerMenu;
using App.Views.CarrelloBottomsheet;
using App.Views.CarrelloFrameset;
using App.Views.CarrelloPopup;
using App.Views.Casino;
using App.Views.Conto;
using App.Views.CustomPage;
using App.Views.Movimento;
using App.Views.Prenotazione;
using App.Views.TipoScommessa;
using QuabeDor;
using QuabeDor.Form;

namespace App
{
    public partial class MainPage: ContentPage, IGCClientListener, IGCClientDeviceConfigListener, IGCClientIpChangeListener, IGCCLientStopUpdatingListener, IGCClientBluetoothListener,
        IGCClientGeolocationCancellationListener
    {
        /// <summary>
        /// The method is async void, so callers cannot await it, and its exceptions are handled
        /// here.
        /// </summary>
        public async void ShowCarrelloPopup()
        {
            try
            {
                //Waiting
                NavigatorService.ShowWaiting(true, 30);
                // Yields to the UI loop so the waiting indicator can appear before the layout work
                // starts.
                await Task.Delay(1);

                StopTimerBottomsheet();

                //Inizializza lo scontrino
                panelCarrelloPopup.IsVisible = true;

                // The cart type is saved on the popup before SetLayoutCarrello runs, so the redraw
                // can use it.
                Enumeration.Tipo.Carrello tipoCarrello = NavigatorService.TipoCarrello;
                carrelloPopup.TipoCarrelloPrevious = tipoCarrello;

                //Aggiorno il popup
                carrelloPopup?.SetLayoutCarrello(false);
            }
            catch (Exception e)
            {
                // Errors from any step, including the layout refresh, are passed to
                // App.ManageException instead of reaching the caller.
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
