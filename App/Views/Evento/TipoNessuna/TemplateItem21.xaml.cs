/*
 * A ViewCell built like TemplateItem11 except that it sets FlagLista to 0 on itemEvento1 instead
 * of 1, forwarding the same ManifestazioneModel, IView, streaming flag and cart type. Exceptions
 * during construction are handed to App.ManageException and not rethrown.
 */
using App.Interfaces;
using SharedLayer.BusinessLogic.Enumeration;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoNessuna
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TemplateItem21 : ViewCell
	{
		/// <summary>
		/// The parameterless form only loads the XAML, so this class sets none of itemEvento1's
		/// properties.
		/// </summary>
		public TemplateItem21()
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
		public TemplateItem21(ManifestazioneModel manifestazione, IView view, Boolean streaming, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();
                itemEvento1.Manifestazione = manifestazione;
                // FlagLista 0 is the only assigned value that differs from TemplateItem11.
                itemEvento1.FlagLista = 0;
                itemEvento1.View = view;
                itemEvento1.Streaming = streaming;
                itemEvento1.TipoCarrello = tipoCarrello;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
		}
	}
}
