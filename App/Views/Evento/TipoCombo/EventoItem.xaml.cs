/*
 * A Xamarin.Forms item view for one entry of a combo-type event that reacts to taps by handing its
 * Model, its host View and itself to NavigatorService. When Streaming is false a tap takes the
 * SelectQuota path; when it is true, a tap opens the fast bet. Setting FlagLista reshapes the grid
 * columns. Every handler reports exceptions to App.ManageException and swallows them, so a failure
 * never propagates to the caller.
 */
using App.Controls;
using App.Models;
using App.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FrameAdvanced = App.Controls.FrameAdvanced;
using LabelAdvanced = App.Controls.LabelAdvanced;

namespace App.Views.Evento.TipoCombo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoItem : ContentView, Interfaces.IEventoItem
    {
        /// <summary>
        /// A change of the bound value is copied into the plain Model property. Assigning Model
        /// directly in code does not write back to this bindable property.
        /// </summary>
        public static readonly BindableProperty ModelProperty = BindableProperty.Create("Model", typeof(EventoItemModel), typeof(EventoItem), null, BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) => ((EventoItem)bindable).Model = (EventoItemModel)newValue);
        /// <summary>
        /// Setting the property copies the bound value into the plain ModelItem property on this
        /// EventoItem.
        /// </summary>
        public static readonly BindableProperty ModelItemProperty = BindableProperty.Create("ModelItem", typeof(DataItemModel), typeof(EventoItem), null, BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) => ((EventoItem)bindable).ModelItem = (DataItemModel)newValue);
        public Interfaces.IView View { get; set; }

        public DataItemModel ModelItem { get; set; }

        public SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello TipoCarrello { get; set; }

        public bool Streaming { get; set; }

        public EventoItemModel Model { get; set; }

        public SharedLayer.Models.ManifestazioneModel Manifestazione { get; set; }

        int flagLista;
        /// <summary>
        /// Each assignment reapplies the layout, even if the value is unchanged.
        /// </summary>
        public int FlagLista
        {
            get { return this.flagLista; }
            set
            {
                this.flagLista = value;
                this.SetLayout();
            }
        }

        /// <summary>
        /// If InitializeComponent throws, the error is reported and the view is still constructed.
        /// </summary>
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

        /// <summary>
        /// Only the value 1 changes the widths. With 1, the description column takes all remaining
        /// space and the quota column is fixed at 120 units. Any other value leaves the widths as
        /// they already are, including widths set by an earlier 1.
        /// </summary>
        private void SetLayout()
        {
            try
            {
                if (this.FlagLista == 1)
                {
                    this.clmDescrizione.Width = new GridLength(1, GridUnitType.Star);
                    this.clmQuota.Width = new GridLength(120, GridUnitType.Absolute);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Tap handler: the Streaming flag alone chooses between adding the selection and showing
        /// the fast bet.
        /// </summary>
        public void Select(object sender, EventArgs e)
        {
            try
            {
                if (!this.Streaming)
                {
                    this.SelectQuota();
                }
                else
                {
                    this.ShowFastBet();
                }
            }
            catch(Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Event-handler form of ShowFastBet for XAML wiring; it ignores its arguments.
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
                //Aggiungo la quota
                NavigatorService.SelectQuota(this.Model, this, this.View, this.TipoCarrello);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void ShowFastBet()
        {
            try {
                //Faccio vedere il fastbet
                var model = this.Model;
                // Only a non-null Model with Disabled true blocks the call. A null Model makes the
                // test false, so NavigatorService is still called with a null model.
                if (!(model?.Disabled ?? false))
                {
                    var manifestazione = this.Manifestazione;
                    var Avvenimento = NavigatorService.GetAvvenimento(model);
                    var TipoScommessa = NavigatorService.GetTipoScommessa(model);
                    NavigatorService.ShowFastBet(manifestazione, Avvenimento, TipoScommessa, model, this);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

    }
}
