/*
 * Builds a tappable event entry from compiled XAML and sends a tap either to quota selection or to
 * the fast-bet display, depending on Streaming. Both paths read state set on the instance
 * beforehand and pass it, with the control itself, to NavigatorService. Every entry point hands
 * exceptions to App.ManageException, so none reach the caller.
 */
using App.Controls;
using App.Interfaces;
using App.Models;
using App.Services;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoVirtual
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoItem : ContentView, IEventoItem
    {
        /// <summary>
        /// The change callback copies the bound value into the plain Model property, so bindings
        /// update Model, but assigning Model directly does not change the bindable value.
        /// </summary>
        public static readonly BindableProperty ModelProperty = BindableProperty.Create("Model", typeof(EventoItemModel), typeof(EventoItem), null, BindingMode.TwoWay, null, (bindable, oldValue, newValue) => { ((EventoItem)bindable).Model = (EventoItemModel)newValue; });
        /// <summary>
        /// Same copy-on-change pattern as ModelProperty, feeding ModelItem.
        /// </summary>
        public static readonly BindableProperty ModelItemProperty = BindableProperty.Create("ModelItem", typeof(DataItemModel), typeof(EventoItem), null, BindingMode.TwoWay, null, (bindable, oldValue, newValue) => { ((EventoItem)bindable).ModelItem = (DataItemModel)newValue; });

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
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Tap handler: when Streaming is false the item selects its quota; otherwise it opens the
        /// fast bet.
        /// </summary>
        public void Select(object sender, EventArgs e)
        {
            try
            {
                if (!Streaming) this.SelectQuota();
                else this.ShowFastBet();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Lets XAML wire an event straight to the fast-bet path, skipping the Streaming check.
        /// </summary>
        public void ShowFastBet(object sender, EventArgs e)
        {
            try
            {
                this.ShowFastBet();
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
                var _Evento = this.Model;
                var _Scommessa = this.Model?.TipoScommessa;
                var _TipoCarrello = this.TipoCarrello;
                // View and TipoCarrello are forwarded as they stand, so null is passed if they
                // were never set.
                NavigatorService.SelectQuota(_Evento, this, this.View, _TipoCarrello);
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
                var _EventoModel = Model;
                // A null Model counts as enabled (null ?? false), so the call still goes ahead
                // with null; only Disabled == true stops it.
                if (!(_EventoModel?.Disabled ?? false))
                {
                    var _Manifestazione = this.Manifestazione;
                    var _Avvenimento = NavigatorService.GetAvvenimento(_EventoModel);
                    var _Scommessa = NavigatorService.GetTipoScommessa(_EventoModel);
                    // The same model serves as the quota, and this control as the event.
                    var _Quota = _EventoModel;
                    var _Evento = this;
                    NavigatorService.ShowFastBet(_Manifestazione, _Avvenimento, _Scommessa, _Quota, _Evento);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
