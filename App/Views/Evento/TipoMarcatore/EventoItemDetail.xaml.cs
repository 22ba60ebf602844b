/*
 * Presents one selectable event item as a Xamarin.Forms view and turns a user tap into a
 * navigation call. Bound values reach two plain properties through the change callbacks of two
 * bindable properties. Select routes to quota selection or, when Streaming is set, to a fast-bet
 * display, and both are handed to NavigatorService. Each entry point passes any exception to
 * App.ManageException instead of rethrowing it.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SharedLayer.Models;

using App.Models;
using App.Services;


using SharedLayer.BusinessLogic.Enumeration;

using System.Runtime.CompilerServices;
using App.Interfaces;
using App.Controls;

namespace App.Views.Evento.TipoMarcatore
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoItemDetail : ContentView, IEventoItem
    {
        /// <summary>
        /// The change callback copies the bound value into the plain Model property, which
        /// SelectQuota and ShowFastBet read; assigning Model directly does not update this bindable
        /// property.
        /// </summary>
        public static readonly BindableProperty ModelProperty = BindableProperty.Create(
            propertyName: "Model",
            returnType: typeof(EventoItemModel),
            declaringType: typeof(EventoItemDetail),
            defaultValue: default(EventoItemModel),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) => ((EventoItemDetail)bindable).Model = (EventoItemModel)newValue);

        // IView
        public IView View { get; set; }
        public DataItemModel ModelItem { get; set; }
        public Tipo.Carrello TipoCarrello { get; set; }

        /// <summary>
        /// Picks the path Select takes: false selects the quota, true opens the fast bet.
        /// </summary>
        public bool Streaming { get; set; }

        #region Bindable properties
        public EventoItemModel Model { get; set; }

        /// <summary>
        /// Same pattern as ModelProperty: the callback is how a bound value reaches ModelItem.
        /// </summary>
        public static readonly BindableProperty ModelItemProperty = BindableProperty.Create(
            propertyName: "ModelItem",
            returnType: typeof(DataItemModel),
            declaringType: typeof(EventoItemDetail),
            defaultValue: default(DataItemModel),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) => ((EventoItemDetail)bindable).ModelItem = (DataItemModel)newValue);

        public ManifestazioneModel Manifestazione { get; set; }
        #endregion

        public EventoItemDetail()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // A failure while loading the XAML is reported but not rethrown, so the view can
                // be left partly initialized.
                App.ManageException(ex);
            }
        }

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
                EventoItemModel model = this.Model;
                Tipo.Carrello tipoCarrello = this.TipoCarrello;

                // Model and TipoCarrello are read when the user taps, so they must be assigned
                // before then; this control and View are passed along with them.
                NavigatorService.SelectQuota(model, this, this.View, tipoCarrello);                                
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
                var evento = Model;
                // A null Model does not return here, because null == true is false; the navigator
                // calls below then receive a null event.
                if (evento?.Disabled == true)
                    return;

                var manifestazione = this.Manifestazione;
                var avvenimento = NavigatorService.GetAvvenimento(evento);
                var tipoScommessa = NavigatorService.GetTipoScommessa(evento);
                // Manifestazione is not derived from the event, so it must be set separately or
                // null is passed.
                NavigatorService.ShowFastBet(manifestazione, avvenimento, tipoScommessa, evento, this);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
