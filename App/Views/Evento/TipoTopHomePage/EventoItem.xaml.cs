/*
 * Displays one event item as a Xamarin.Forms view and sends taps to NavigatorService. Bindings set
 * Model and ModelItem, while the host code sets View, TipoCarrello, Streaming and Manifestazione.
 * When the item is tapped, Streaming decides whether the quota is selected or the fast bet opens.
 * Each handler passes exceptions to App.ManageException instead of rethrowing them.
 */
using App.Controls;
using App.Interfaces;
using App.Models;
using App.Services;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Diagnostics;

using IView = App.Interfaces.IView;
using NavigatorService = App.Services.NavigatorService;
using Tipo = SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Views.Evento.TipoTopHomePage
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EventoItem : ContentView, IEventoItem
	{
		/// <summary>
		/// A binding update copies the new value into the Model auto-property that the handlers
		/// read. Assigning Model directly does not change the bindable value.
		/// </summary>
		public static readonly BindableProperty ModelProperty = BindableProperty.Create(nameof(Model), typeof(EventoItemModel), typeof(EventoItem), default(EventoItemModel), propertyChanged: (bindable, oldValue, newValue) =>
		{
			((EventoItem)bindable).Model = (EventoItemModel)newValue;
		});

		public static readonly BindableProperty ModelItemProperty = BindableProperty.Create(nameof(ModelItem), typeof(DataItemModel), typeof(EventoItem), default(DataItemModel), propertyChanged: (bindable, oldValue, newValue) =>
		{
			((EventoItem)bindable).ModelItem = (DataItemModel)newValue;
		});

		public IView View { get; set; } 
		public DataItemModel ModelItem { get; set; }

		/// <summary>
		/// No binding sets these properties. If they are left unset, the handlers pass the enum
		/// default, false or null onward.
		/// </summary>
		public Tipo.Carrello TipoCarrello { get; set; }
		public bool Streaming { get; set; }

		public EventoItemModel Model { get; set; }
		public ManifestazioneModel Manifestazione { get; set; }

		public EventoItem()
		{
			try
			{
				// A failure here is reported, so constructing the view never throws.
				InitializeComponent();
			}
			catch(Exception ex)
			{
				App.ManageException(ex);
			}
		}
		public void Select(object sender, EventArgs e)
		{
			try
			{
				// False selects the quota with the current cart type. True opens the fast bet.
				if(!Streaming)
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
				EventoItemModel model = this.Model;
				Tipo.Carrello tipoCarrello = this.TipoCarrello;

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
				EventoItemModel model = this.Model;
				// A disabled model stops here. A null Model passes this check and still reaches
				// NavigatorService.
				if(model?.Disabled == true) return;

				ManifestazioneModel manifestazione = this.Manifestazione;
				AvvenimentoModel avvenimento = NavigatorService.GetAvvenimento(model);
				TipoScommessaModel tipoScommessa = NavigatorService.GetTipoScommessa(model);

				NavigatorService.ShowFastBet(manifestazione, avvenimento, tipoScommessa, model, this);
			}
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}	
	}
}
