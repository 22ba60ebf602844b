/*
 * A Xamarin.Forms view for one event item that sends a tap either to a quick-bet popup or to odds
 * selection, based on the Streaming flag. The owner must set View, TipoCarrello, Streaming and
 * Manifestazione before a tap, because these are passed to NavigatorService. Every entry point
 * catches its exceptions and hands them to App.ManageException, so a failure never escapes the UI
 * event.
 */
using App.Controls;
using App.Interfaces;
using App.Models;
using App.Resources;
using App.Services;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Helpers;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoInEvidenzaHomePage
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EventoItem : ContentView, IEventoItem
    {
		/// <summary>
		/// The property-changed callback copies the bound value into the plain Model auto-property,
		/// which the handlers read; assigning Model directly in code does not update the bindable
		/// value.
		/// </summary>
		public static readonly BindableProperty ModelProperty = BindableProperty.Create(nameof(Model), typeof(EventoItemModel), typeof(EventoItem), null, BindingMode.OneWay,
			propertyChanged: (bindable, oldValue, newValue) => ((EventoItem)bindable).Model = (EventoItemModel)newValue);
		
		/// <summary>
		/// Works the same way as ModelProperty, copying the bound value into ModelItem.
		/// </summary>
		public static readonly BindableProperty ModelItemProperty = BindableProperty.Create(nameof(ModelItem), typeof(DataItemModel), typeof(EventoItem), null, BindingMode.OneWay,
			propertyChanged: (bindable, oldValue, newValue) => ((EventoItem)bindable).ModelItem = (DataItemModel)newValue);
		
        public IView View { get; set; }
        public DataItemModel ModelItem { get; set; }
        public Carrello TipoCarrello { get; set; }
        public bool Streaming { get; set; }
        public EventoItemModel Model { get; set; }
        public ManifestazioneModel Manifestazione { get; set; }

        public EventoItem()
        {
            try
            {
                this.InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }            
        }

        #region Quote e promo
        /// <summary>
        /// Tap handler: with Streaming true it opens the quick bet, and with false it selects the
        /// odds for the cart type in TipoCarrello.
        /// </summary>
        public void Select(object sender, EventArgs e)
        {
            try
            {
                if (Streaming)
                {
                    ShowFastBet();
                }
                else
                {
                    SelectQuota();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Event-handler overload, so XAML can open the quick bet directly whatever Streaming is
        /// set to.
        /// </summary>
        public void ShowFastBet(object sender, EventArgs e)
        {
            try
            {
                ShowFastBet();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }


        private void SelectQuota()
        {
            try
            {
                NavigatorService.SelectQuota(Model, this, this.View, this.TipoCarrello);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ShowFastBet()
        {
            try
            {
                EventoItemModel eventoItem = this.Model as EventoItemModel;
                // Only a Disabled value of true skips the call. A null Model gives null, then
                // false, so the block still runs with eventoItem null.
                if (!(eventoItem?.Disabled ?? false))
                {
                    ManifestazioneModel manifestazione = this.Manifestazione;
                    // The event and bet type are both looked up from the same item.
                    AvvenimentoModel avvenimento = NavigatorService.GetAvvenimento(eventoItem);
                    TipoScommessaModel tipoScommessa = NavigatorService.GetTipoScommessa(eventoItem);
                    NavigatorService.ShowFastBet(manifestazione, avvenimento, tipoScommessa, eventoItem, this);
                }

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        #endregion




    }
}
