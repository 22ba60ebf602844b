/*
 * Shows one event item in a pivot list and, when tapped, routes it either to quota selection or to
 * the fast-bet panel, depending on Streaming; the actual navigation is done by NavigatorService.
 * The host has to set View, TipoCarrello, Streaming and Manifestazione before any tap, because
 * they are plain properties read at tap time. Every entry point catches its exceptions and hands
 * them to App.ManageException, so a failure never reaches the XAML event source.
 */
using App.Controls;
using App.Interfaces;
using App.Models;
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using SharedLayer.Services;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoPivot
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoItemL : ContentView, IEventoItem
    {
        /// <summary>
        /// The change callback copies each bound value into the plain Model property. A binding
        /// update therefore reaches Model, but setting Model directly does not change the bindable
        /// value.
        /// </summary>
        public static readonly BindableProperty ModelProperty = BindableProperty.Create("Model", typeof(EventoItemModel), typeof(EventoItemL), null,
           BindingMode.TwoWay, null, (bindable, oldValue, newValue) =>
           {
               var control = (EventoItemL)bindable;
               control.Model = (EventoItemModel)newValue;
           }, null, null, null);

        /// <summary>
        /// Works the same way as ModelProperty, feeding the plain ModelItem property.
        /// </summary>
        public static readonly BindableProperty ModelItemProperty = BindableProperty.Create("ModelItem", typeof(global::App.Models.DataItemModel), typeof(EventoItemL), null,
            BindingMode.TwoWay, null, (bindable, oldValue, newValue) =>
            {
                var control = (EventoItemL)bindable;
                control.ModelItem = (global::App.Models.DataItemModel)newValue;
            }, null, null, null);

        public global::App.Interfaces.IView View { get; set; }

        public global::App.Models.DataItemModel ModelItem { get; set; }

        public Tipo.Carrello TipoCarrello { get; set; }

        public Boolean Streaming { get; set; }

        public EventoItemModel Model { get; set; }

        public ManifestazioneModel Manifestazione { get; set; }

        public EventoItemL()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }

        public void Select(object sender, EventArgs e)
        {
            try
            {
                // With Streaming false, a tap selects the quota. With it true, the same tap opens
                // the fast-bet panel instead.
                if (!Streaming)
                {
                    SelectQuota();
                }
                else
                {
                    ShowFastBet();
                }

            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }

        public void ShowFastBet(object sender, EventArgs e)
        {
            try
            {
                ShowFastBet();
            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }

        #region "Private Methods"

        private void SelectQuota()
        {
            try
            {
                var Evento = this.Model;
                var tipoScommessa = this.Model?.TipoScommessa;

                var tipo = this.TipoCarrello;

                // Passes this control along with View and the cart type, so the navigator knows
                // which item and host view started the selection.
                NavigatorService.SelectQuota(Evento, this, View, tipo);
            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }

        public void ShowFastBet()
        {
            try
            {
                var evento = this.Model;

                // A null Model counts as enabled, because null ?? false gives false and the check
                // passes. Only Disabled == true suppresses the panel.
                if (!(evento?.Disabled ?? false))
                {
                    var manifestazione = this.Manifestazione;
                    // The event and bet type come from the item's Model through NavigatorService,
                    // while the manifestation comes from this control's own property.
                    var avvenimento = NavigatorService.GetAvvenimento(evento);
                    var tipoScommessa = NavigatorService.GetTipoScommessa(evento);

                    NavigatorService.ShowFastBet(manifestazione, avvenimento, tipoScommessa, evento, this);
                }
            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }
        #endregion
    }
}
