/*
 * A Xamarin.Forms view for one event item that, on a tap, either passes the item to
 * NavigatorService as a quota selection or opens a fast-bet panel, depending on Streaming. Both
 * bindable properties copy bound values into plain auto-properties, and those are what the
 * handlers read at tap time. FlagLista switches the grid columns to a list layout. Each handler
 * reports exceptions to App.ManageException instead of letting them escape.
 */
using App.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using App.Models;
using App.Controls;
using ZXing.Net.Mobile.Forms;
using SharedLayer.Models;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using Microsoft.AspNetCore.SignalR.Client;
using Syncfusion.SfCalendar.XForms;
using App.Interfaces;

namespace App.Views.Evento.TipoNessuna
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EventoItem : ContentView, IEventoItem
    {
        public IView View { get; set; }
        public DataItemModel ModelItem { get; set; }
        public Tipo.Carrello TipoCarrello { get; set; }
        public bool Streaming { get; set; }

        /// <summary>
        /// The change callback only copies the new value into Model. Setting Model directly
        /// therefore leaves the bindable value untouched and triggers nothing else.
        /// </summary>
        public static readonly BindableProperty ModelProperty = BindableProperty.Create(propertyName: "Model",
            returnType: typeof(EventoItemModel),
            declaringType: typeof(EventoItem),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) => ((EventoItem)bindable).Model = (EventoItemModel)newValue);
        /// <summary>
        /// This mirrors ModelProperty: a bound ModelItem value is stored in the auto-property and
        /// nothing reacts to it here.
        /// </summary>
        public static readonly BindableProperty ModelItemProperty = BindableProperty.Create(propertyName: "ModelItem",
            returnType: typeof(DataItemModel),
            declaringType: typeof(EventoItem),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) => ((EventoItem)bindable).ModelItem = (DataItemModel)newValue);
        public EventoItemModel Model { get; set; }
        public ManifestazioneModel Manifestazione { get; set; }
        /// <summary>
        /// Each assignment reapplies the layout immediately.
        /// </summary>
        public int FlagLista
        {
            get => flagLista;
            set
            {
                flagLista = value;
                SetLayout();
            }
        }

        private int flagLista = 0;

        public EventoItem()
        {
            try
            {
                // If this throws, the error is reported and construction still completes, so later
                // handlers may meet unset named elements and rely on their own catch blocks.
                InitializeComponent();
            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }

        private void SetLayout()
        {
            try
            {
                // Only value 1 changes widths: the description column takes all remaining space
                // and the quota column is fixed at 120 units. Setting FlagLista back to 0 does not
                // restore the earlier widths.
                if (FlagLista == 1)
                {
                    clmDescrizione.Width = new GridLength(1, GridUnitType.Star);
                    clmQuota.Width = new GridLength(120, GridUnitType.Absolute);
                }
            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }
        /// <summary>
        /// Tap handler: when Streaming is true, a tap opens the fast bet instead of selecting the
        /// quota.
        /// </summary>
        public void Select(object sender, EventArgs e)
        {
            try
            {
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
        /// <summary>
        /// This overload lets XAML open the fast bet directly, whatever Streaming is.
        /// </summary>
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
        private void SelectQuota()
        {
            try
            {
                EventoItemModel eventoItem = Model;
                Tipo.Carrello tipoCarrello = TipoCarrello;
                NavigatorService.SelectQuota(eventoItem, this, View, tipoCarrello);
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
                EventoItemModel evento = Model;
                // A null Model counts as enabled, since null ?? false gives false, so the calls
                // below still run with a null evento. Only Disabled == true suppresses the fast
                // bet.
                if (!(evento?.Disabled ?? false))
                {
                    ManifestazioneModel manifestazione = this.Manifestazione;
                    // The event and bet type are resolved from the item through NavigatorService
                    // rather than stored on this view.
                    AvvenimentoModel avvenimento = NavigatorService.GetAvvenimento(evento);
                    TipoScommessaModel tipoScommessa = NavigatorService.GetTipoScommessa(evento);

                    NavigatorService.ShowFastBet(manifestazione, avvenimento, tipoScommessa, evento, this);
                }
            }
            catch (Exception exc)
            {
                App.ManageException(exc);
            }
        }
    }
}
