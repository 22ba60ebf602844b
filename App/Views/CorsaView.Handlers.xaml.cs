/*
 * Event handlers for the race view that switch the shown day between today and tomorrow, open a
 * race's detail when a list item is tapped, reselect the view's tab and cart type, and toggle the
 * race-type section and the legend. The day and race-type handlers change state first and then
 * call the bind methods, so the list is rebuilt from the new values. Every handler routes any
 * exception to App.ManageException instead of letting it propagate.
 */
using App.Interfaces;
using App.Models;
using App.Services;
using Newtonsoft.Json;
using SharedLayer.BusinessLogic.Enumeration;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views
{
#pragma warning disable XAMLC // XamlC non è in grado di compilare creando un'istanza di XamlC.Views.CorsaView
#pragma warning restore XAMLC // XamlC non è in grado di compilare creando un'istanza di XamlC.Views.CorsaView
    public partial class CorsaView : ContentView, IView
    {
        private void ShowTomorrow(object sender, EventArgs e)
        {
            try
            {
                //Aggiorno label
                lblTomorrow.TextColor = Color.WhiteSmoke;
                // The label of the chosen day is drawn in WhiteSmoke and the other in DarkGray;
                // ShowToday applies the reverse pair.
                lblToday.TextColor = Color.DarkGray;
                //Setto data
                Data = DateTime.Today.AddDays(1);
                //Binding
                BindViewCorse();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowToday(object sender, EventArgs e)
        {
            try
            {
                //Aggiorno label
                lblTomorrow.TextColor = Color.DarkGray;
                lblToday.TextColor = Color.WhiteSmoke;
                //Setto data
                Data = DateTime.Today;
                //Binding
                BindViewCorse();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Only taps on DataItemIppicaModel items do anything; any other item type passes the
        /// pattern check silently.
        /// </summary>
        private void ShowDettaglioCorsa(object sender, ItemTappedEventArgs e)
        {
            try
            {
                NavigatorService.AsyncExecute(() =>
                {
                    //Compromesso per antispam
                    if (e.Item is DataItemIppicaModel model)
                    {
                        NavigatorService.ShowDettaglioCorsa(model.Corsa, true);
                        // The tapped model is stored on the shared NavigatorService after the
                        // detail is opened, so other code can read the current selection.
                        NavigatorService.AvvenimentoCorsaItemSelected = model;
                    }

                }, 25);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void Select()
        {
            try
            {
                //Riseleziono
                NavigatorService.Select("IPPICA");
                // The second argument passed with the IppicaQF cart type is false.
                NavigatorService.SetTipoCarrello(Tipo.Carrello.IppicaQF, false);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowHideTipoCorsa(object sender, EventArgs e)
        {
            try
            {
                //Visibilita
                bool isVisible = StorageService.GetValue<bool?>(ParameterService.ShowingTipoCorsa) ?? false;
                // A missing stored value counts as false, so the first toggle stores true and
                // later toggles alternate it.
                StorageService.SetValue(ParameterService.ShowingTipoCorsa, !isVisible);

                //Bind
                BindViewTipoCorsa();

                //Bind corse
                BindViewCorse();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private void ShowHideLegenda(object sender, EventArgs e)
        {
            try
            {
                // The flag is flipped first, and the icon and the legend's visibility then both
                // follow its new value.
                ShowLegenda = !ShowLegenda;

                if(ShowLegenda)
                {
                    imgLegenda.Source = "icon_ippica_legenda_on";
                    stackLegenda.IsVisible = true;
                }
                else
                {
                    imgLegenda.Source = "icon_ippica_legenda_off";
                    stackLegenda.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
