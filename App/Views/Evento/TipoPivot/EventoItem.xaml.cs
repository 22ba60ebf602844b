/*
 * An item view holds an EventoItemModel and its context, and on a tap either passes the selection
 * to NavigatorService.SelectQuota or opens a fast bet through NavigatorService.ShowFastBet. The
 * Streaming flag decides which path a tap takes. The two bindable properties copy bound values
 * into plain properties, and the handlers read those plain properties. Every method here catches
 * exceptions and hands them to App.ManageException instead of letting them escape.
 */
using App.Controls;
using App.Interfaces;
using App.Models;
using App.Services;
using Newtonsoft.Json;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoPivot
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoItem : ContentView, IEventoItem
    {
        /// <summary>
        /// The changed callback copies the new value into Model, an ordinary auto-property, so
        /// assigning Model directly does not update the bindable value and the two can differ.
        /// </summary>
        public static readonly BindableProperty ModelProperty =
                BindableProperty.Create("Model", typeof(EventoItemModel), typeof(EventoItem), null,
                    propertyChanged: (bindable, oldValue, newValue) =>
                    {
                        var control = (EventoItem)bindable;
                        control.Model = (EventoItemModel)newValue;
                    });

        /// <summary>
        /// View, TipoCarrello and Manifestazione are not bindable, so callers must set them before
        /// a tap or null or default values reach NavigatorService.
        /// </summary>
        public IView View { get; set; }
        public EventoItemModel Model { get; set; }

        public static readonly BindableProperty ModelItemProperty =
                BindableProperty.Create("ModelItem", typeof(DataItemModel), typeof(EventoItem), null,
                    propertyChanged: (bindable, oldValue, newValue) =>
                    {
                        var control = (EventoItem)bindable;
                        control.ModelItem = (DataItemModel)newValue;
                    });


        public DataItemModel ModelItem { get; set; }
        public Tipo.Carrello TipoCarrello { get; set; }
        public ManifestazioneModel Manifestazione { get; set; }
        /// <summary>
        /// When false, Select routes to SelectQuota; when true, it routes to ShowFastBet.
        /// </summary>
        public bool Streaming { get; set; } = false;


        public EventoItem()
        {
            try
            {
                // If this throws, the exception is reported and construction still completes, so
                // the view may lack parts of its layout.
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void Select(object sender, EventArgs e)
        {
            try
            {
                if (Streaming == false)
                    SelectQuota();
                else
                    ShowFastBet();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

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
                var tipoScommessa = Model?.TipoScommessa;
                var tipo = TipoCarrello;

                NavigatorService.SelectQuota(model, this, View, tipo);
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

                // Only an explicitly disabled model stops here; a null model passes and is handed
                // to NavigatorService.
                if (model?.Disabled == true)
                    return;

                var manifestazione = Manifestazione;

                var avvenimento = NavigatorService.GetAvvenimento(model);

                var tipoScommessa = NavigatorService.GetTipoScommessa(model);

                var quota = model;

                NavigatorService.ShowFastBet(manifestazione, avvenimento, tipoScommessa, quota, this);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
