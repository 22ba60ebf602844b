/*
 * A list cell holding four XAML-defined item controls; the full constructor gives each the same
 * CorsaModel, view and cart type, and construction errors go to App.ManageException rather than
 * propagating.
 */
using System;
using App.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SharedLayer.Models;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;

namespace App.Views.Evento.TipoIppica
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TemplateItemSC : ViewCell
	{
		/// <summary>
		/// Loads the XAML only, so the four controls get no data.
		/// </summary>
		public TemplateItemSC()
		{
			try
			{
				InitializeComponent();
			}
			catch (Exception e)
			{
				App.ManageException(e);
			}
		}

		public TemplateItemSC(CorsaModel corsa, IView view, Carrello tipoCarrello)
		{
			try
			{
				// Runs first because the itemEvento fields are created by the XAML load.
				InitializeComponent();

				itemEvento1.View = view;
				itemEvento1.TipoCarrello = tipoCarrello;
				itemEvento1.Corsa = corsa;

				itemEvento2.View = view;
				itemEvento2.TipoCarrello = tipoCarrello;
				itemEvento2.Corsa = corsa;

				itemEvento3.View = view;
				itemEvento3.TipoCarrello = tipoCarrello;
				itemEvento3.Corsa = corsa;

				itemEvento4.View = view;
				itemEvento4.TipoCarrello = tipoCarrello;
				itemEvento4.Corsa = corsa;
			}
			catch (Exception e)
			{
				App.ManageException(e);
			}
		}
	}
}
