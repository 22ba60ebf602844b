/*
 * Shows one odd and reacts to taps on it. A tap either puts the odd on the slip through
 * NavigatorService.SelectQuota or, while streaming, opens the quick bet through
 * NavigatorService.ShowFastBet. Three bindable properties forward their new values to plain CLR
 * properties, and the Model and Disabled setters then update the frameQuota element. The event
 * context (view, cart type, manifestazione, streaming flag) is plain properties that the owner
 * sets in code.
 */
using App.Interfaces;
using App.Models;
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoPlurime
{
    /// <summary>
    /// One odd of a plurime row. The rows give it the whole row as BindingContext and the odd as
    /// Model, so the odd's content is bound to Model; Disabled (the order or disorder the row does
    /// not allow) greys it and ignores taps.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoItem : ContentView, IEventoItem
    {
        /// <summary>
        /// Bindings reach Model only through this property, whose callback calls the Model setter.
        /// The setter keeps its own field, so assigning Model in code changes frameQuota but not
        /// the value returned by GetValue(ModelProperty).
        /// </summary>
        public static readonly BindableProperty ModelProperty =
                BindableProperty.Create("Model", typeof(EventoItemModel), typeof(EventoItem), null,
                    propertyChanged: (bindable, oldValue, newValue) =>
                    {
                        var control = (EventoItem)bindable;
                        control.Model = (EventoItemModel)newValue;
                    });

        public static readonly BindableProperty DisabledProperty =
                BindableProperty.Create("Disabled", typeof(bool), typeof(EventoItem), false,
                    propertyChanged: (bindable, oldValue, newValue) =>
                    {
                        var control = (EventoItem)bindable;
                        control.Disabled = (bool)newValue;
                    });

        public static readonly BindableProperty TipoPlurimeProperty =
                BindableProperty.Create("TipoPlurime", typeof(string), typeof(EventoItem), null,
                    propertyChanged: (bindable, oldValue, newValue) =>
                    {
                        var control = (EventoItem)bindable;
                        control.TipoPlurime = (string)newValue;
                    });

        private EventoItemModel model;
        public EventoItemModel Model
        {
            get { return model; }
            set
            {
                model = value;
                // frameQuota gets the odd as its BindingContext, so its content binds to the odd
                // while the rest of the control keeps the row's context.
                frameQuota.BindingContext = value;
            }
        }

        private bool disabled;
        public bool Disabled
        {
            get { return disabled; }
            set
            {
                disabled = value;
                // Only the look changes here; taps are refused by the Disabled checks in Select
                // and ShowFastBet.
                frameQuota.Opacity = value ? 0.4 : 1;
            }
        }

        public string TipoPlurime { get; set; }
        public IView View { get; set; }
        public Tipo.Carrello TipoCarrello { get; set; }
        public ManifestazioneModel Manifestazione { get; set; }
        public bool Streaming { get; set; } = false;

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
        /// A tap adds the odd to the slip, or opens the quick bet while streaming.
        /// </summary>
        public void Select(object sender, EventArgs e)
        {
            try
            {
                // A disabled item ignores the tap in both modes.
                if (Disabled)
                    return;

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

        /// <summary>
        /// Event-handler form of ShowFastBet; the Disabled checks happen inside the parameterless
        /// overload.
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
                // Hands the odd, this control, the view and the cart type to
                // NavigatorService.SelectQuota, which performs the selection.
                NavigatorService.SelectQuota(Model, this, View, TipoCarrello);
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
                // Model is read once, so the checks and the three NavigatorService calls below all
                // use the same odd.
                var model = Model;

                // Stops when the control or the odd is disabled. A null Model gives false for
                // model?.Disabled == true and goes on to NavigatorService.
                if (Disabled || model?.Disabled == true)
                    return;

                var avvenimento = NavigatorService.GetAvvenimento(model);

                var tipoScommessa = NavigatorService.GetTipoScommessa(model);

                NavigatorService.ShowFastBet(Manifestazione, avvenimento, tipoScommessa, model, this);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
