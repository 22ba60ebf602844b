/*
 * A Xamarin.Forms header view for an event item that reacts to selection in one of two ways,
 * chosen by Streaming: it hands the bound model to NavigatorService.SelectQuota, or it opens a
 * fast-bet flow. Its bindable properties copy bound values into plain properties, which the
 * handlers then read. The host sets View, TipoCarrello, Streaming and Manifestazione before the
 * handlers run. Each handler catches exceptions and passes them to App.ManageException instead of
 * letting them reach the caller.
 */
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoMarcatore
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoItemHeader : ContentView, Interfaces.IEventoItem
    {
        public Interfaces.IView View { get; set; }
        public Models.DataItemModel ModelItem { get; set; }
        public SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello TipoCarrello { get; set; }
        public bool Streaming { get; set; }

        /// <summary>
        /// The changed callback copies each bound value into the plain Model property, which the
        /// handlers read. Assigning Model directly in code does not change this bindable property's
        /// value.
        /// </summary>
        public static readonly BindableProperty ModelProperty = BindableProperty.Create(
            propertyName: nameof(Model),
            returnType: typeof(Models.EventoItemModel),
            declaringType: typeof(EventoItemHeader),
            defaultValue: default(Models.EventoItemModel),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((EventoItemHeader)bindable).Model = (Models.EventoItemModel)newValue);

        /// <summary>
        /// Mirrors bound values into ModelItem the same way ModelProperty does. No default value is
        /// given, so it starts as null.
        /// </summary>
        public static readonly BindableProperty ModelItemProperty = BindableProperty.Create(
            propertyName: nameof(EventoItem.ModelItem),
            returnType: typeof(Models.DataItemModel),
            declaringType: typeof(EventoItemHeader),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((EventoItemHeader)bindable).ModelItem = (Models.DataItemModel)newValue);

        public Models.EventoItemModel Model { get; set; }
        public SharedLayer.Models.ManifestazioneModel Manifestazione { get; set; }

        public EventoItemHeader()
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

        public void Select(object sender, EventArgs e)
        {
            try
            {
                // When Streaming is false, the quota selection path runs and uses the cart type.
                // When it is true, the fast bet opens and uses Manifestazione instead.
                if (!Streaming) SelectQuota(); else ShowFastBet();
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
                var model = this.Model;
                var carrello = this.TipoCarrello;
                NavigatorService.SelectQuota(model, this, this.View, carrello);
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
                var model = this.Model;
                // Only an explicit Disabled of true stops here. A null Model yields null, which is
                // not equal to true, so execution continues and NavigatorService receives null.
                if (model?.Disabled == true) return;

                var manifestazione = this.Manifestazione;

                // NavigatorService derives both the event and the bet type from the same Model.
                // They are then passed on together with this view.
                var avvenimento = NavigatorService.GetAvvenimento(model);
                var tipoScommessa = NavigatorService.GetTipoScommessa(model);
                NavigatorService.ShowFastBet(manifestazione, avvenimento, tipoScommessa, model, this);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
