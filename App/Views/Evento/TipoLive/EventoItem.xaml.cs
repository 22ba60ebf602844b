/*
 * A Xamarin.Forms view for a single event entry that turns a tap into one of two actions. If
 * Streaming is false, the tap selects the quota; if it is true, the view opens a fast bet. Both
 * paths pass the current Model and this view to NavigatorService. Every entry point catches
 * exceptions and sends them to App.ManageException instead of letting them escape.
 */
using System;
using App.Models;
using SharedLayer.Models;
using Xamarin.Forms;
using App.Interfaces;
using App.Services;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using App.Controls;

namespace App.Views.Evento.TipoLive
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    public partial class EventoItem : ContentView, IEventoItem
    {
        /// <summary>
        /// Passed, together with this view, to NavigatorService.SelectQuota.
        /// </summary>
        public IView View { get; set; }

        public DataItemModel ModelItem { get; set; }
        public Carrello TipoCarrello { get; set; }
        /// <summary>
        /// Decides which path Select takes.
        /// </summary>
        public bool Streaming { get; set; }

        /// <summary>
        /// The change callback copies each newly bound value into the plain Model property, so a
        /// binding updates Model only through this callback.
        /// </summary>
        public static readonly BindableProperty ModelProperty = BindableProperty.Create("Model", typeof(EventoItemModel), typeof(EventoItem), default(EventoItemModel), BindingMode.TwoWay, null, (bindable, oldVal, newVal) => ((EventoItem)bindable).Model = ((EventoItemModel)newVal));
        /// <summary>
        /// Works the same way as ModelProperty, but targets ModelItem.
        /// </summary>
        public static readonly BindableProperty ModelItemProperty = BindableProperty.Create("ModelItem", typeof(DataItemModel), typeof(EventoItem), default(DataItemModel), BindingMode.TwoWay, null, (bindable, oldVal, newVal) => ((EventoItem)bindable).ModelItem = ((DataItemModel)newVal));

        public EventoItemModel Model { get; set; }
        public ManifestazioneModel Manifestazione { get; set; }
        private int flagLista = 0;
        /// <summary>
        /// The setter stores the value first and then calls SetLayout, so SetLayout sees the new
        /// value.
        /// </summary>
        public int FlagLista
        {
            get { return flagLista; }
            set
            {
                flagLista = value;
                SetLayout();
            }
        }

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

        private void SetLayout()
        {
            try
            {
                _ = FlagLista;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// A tap handler. With Streaming false it selects the quota using TipoCarrello. With
        /// Streaming true it opens a fast bet.
        /// </summary>
        public void Select(object sender, EventArgs e)
        {
            try
            {
                if (!Streaming)
                    SelectQuota();
                else
                    ShowFastBet();                
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// An overload with the event-handler signature, so it can be wired directly to an event.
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
                var model = Model;
                var avv = model?.TipoScommessa;
                var tipoCarrello = TipoCarrello;
                NavigatorService.SelectQuota(model, this, View, tipoCarrello); ;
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
                var model = Model;
                // A null Model does not return here, because null == true is false, so it goes on
                // to NavigatorService.
                if (model?.Disabled == true)
                    return;

                var man = Manifestazione;
                var avv = NavigatorService.GetAvvenimento(model);
                var ts = NavigatorService.GetTipoScommessa(model);

                NavigatorService.ShowFastBet(man, avv, ts, model, this);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
