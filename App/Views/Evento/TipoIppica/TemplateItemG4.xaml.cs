/*
 * A Xamarin.Forms list cell that sets up four child item controls with the same view, Carrello
 * type and CorsaModel, differing only by labels "1" to "4", and reports constructor failures to
 * App.ManageException instead of throwing.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SharedLayer;

using App.Controls;
using App.Views.Evento.TipoIppica;
using App.Services;
using App.Interfaces;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;

namespace App.Views.Evento.TipoIppica
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TemplateItemG4 : ViewCell
	{


		/// <summary>
		/// Only loads the XAML, so the four item controls get no view, corsa or label.
		/// </summary>
		public TemplateItemG4()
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


		public TemplateItemG4(SharedLayer.Models.CorsaModel corsa, IView view, Carrello tipoCarrello)
		{
			try
			{
				// Must run first because itemEvento1 to itemEvento4 are created here.
				InitializeComponent();
				// 1
				itemEvento1.View = view;
				itemEvento1.TipoCarrello = tipoCarrello;
				itemEvento1.Corsa = corsa;
				itemEvento1.Label = "1";
				//2
				itemEvento2.View = view;
				itemEvento2.TipoCarrello = tipoCarrello;
				itemEvento2.Corsa = corsa;
				itemEvento2.Label = "2";
				//3
				itemEvento3.View = view;
				itemEvento3.TipoCarrello = tipoCarrello;
				itemEvento3.Corsa = corsa;
				itemEvento3.Label = "3";
				//4
				itemEvento4.View = view;
				itemEvento4.TipoCarrello = tipoCarrello;
				itemEvento4.Corsa = corsa;
				itemEvento4.Label = "4";


			}
			catch (Exception ex)
			{
				// The exception is reported, not rethrown, so the cell may come back with some
				// items unset.
				App.ManageException(ex);
			}
		}


	}
}
