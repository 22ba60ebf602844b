/*
 * Displays one event item and turns a tap into a NavigatorService call. Values bound through
 * ModelProperty and ModelItemProperty are copied into plain properties by their change callbacks.
 * Select then reads Streaming to either hand the item over for odds selection or open a fast bet.
 * Every entry point catches exceptions and passes them to App.ManageException instead of letting
 * them escape.
 */
using App.Interfaces;
using App.Models;
using App.Services;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoMarcatore
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoItem : ContentView, IEventoItem
    {
        public EventoItem()
        {
            try
            {
                // A failure while loading the XAML is reported rather than thrown, so construction
                // still completes.
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public static readonly BindableProperty ModelProperty =
        BindableProperty.Create("Model", typeof(EventoItemModel), typeof(EventoItem), null, BindingMode.OneWay,
            null, (bindable, oldValue, newValue) =>
            {
                var self = ((EventoItem)bindable);
                // Model is a plain auto-property that never reads or writes the bindable value, so
                // assigning Model in code does not go through this callback.
                self.Model = (EventoItemModel)newValue;
            });

        /// <summary>
        /// View, TipoCarrello, Streaming and Manifestazione are never set in this class; they are
        /// only read when a selection is forwarded to NavigatorService.
        /// </summary>
        public IView View { get; set; }

        public static readonly BindableProperty ModelItemProperty =
        BindableProperty.Create("ModelItem", typeof(DataItemModel), typeof(EventoItem), null, BindingMode.OneWay,
            null, (bindable, oldValue, newValue) =>
            {
                var self = ((EventoItem)bindable);
                // Same copy-on-change pattern as ModelProperty; ModelItem is not used elsewhere in
                // this class.
                self.ModelItem = (DataItemModel)newValue;
            });

        public DataItemModel ModelItem { get; set; }
        public Carrello TipoCarrello { get; set; }
        public bool Streaming { get; set; }
        public EventoItemModel Model { get; set; }
        public ManifestazioneModel Manifestazione { get; set; }

        public void Select(object sender, EventArgs e)
        {
            try
            {
                // False selects the odds through SelectQuota; true opens the fast bet for the same
                // model.
                if (!Streaming)
                {
                    SelectQuota();
                }
                else {
                    ShowFastBet();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Evento di selezione sulla quota.
        /// </summary>
        /// <param name="sender">Mittente della chiamata.</param>
        /// <param name="e">Paramtero dell'oggetto Event.</param>
        public void ShowFastBet(object sender, EventArgs e)
        {
            try
            {
                // Delegates to the parameterless overload, so the event handler and direct callers
                // share one path.
                ShowFastBet();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Seleziona la quota marcatore.
        /// </summary>
        private void SelectQuota()
        {
            try
            {
                // The view passes itself along with its model, host view and cart type.
                NavigatorService.SelectQuota(this.Model, this, this.View, this.TipoCarrello);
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
                EventoItemModel objEventoItem = this.Model;
                // A disabled item is ignored. When Model is null, the null-coalescing makes
                // Disabled count as false, so the call goes ahead with a null item.
                if (!(objEventoItem?.Disabled ?? false))
                {
                    ManifestazioneModel manifestazioneItem = this.Manifestazione;
                    // Both the event and the bet type are looked up from the same item before the
                    // fast bet is opened with the stored Manifestazione.
                    AvvenimentoModel objEvento = NavigatorService.GetAvvenimento(objEventoItem);
                    TipoScommessaModel objTipoScommessa = NavigatorService.GetTipoScommessa(objEventoItem);
                    NavigatorService.ShowFastBet(manifestazioneItem, objEvento, objTipoScommessa, objEventoItem, this);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
