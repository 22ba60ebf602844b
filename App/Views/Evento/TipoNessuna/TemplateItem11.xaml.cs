/*
 * A ViewCell that loads its compiled XAML and hands a ManifestazioneModel, an IView, a streaming
 * flag and a cart type to its child itemEvento1, with FlagLista fixed at 1. Exceptions during
 * construction go to App.ManageException rather than propagating, so the cell can be left
 * half-configured.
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
	public partial class TemplateItem11 : ViewCell
	{
		public TemplateItem11()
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
		public TemplateItem11(ManifestazioneModel manifestazione, IView view, Boolean streaming, Carrello tipoCarrello)
        {
            try
            {
                // itemEvento1 only exists once InitializeComponent has run, so the assignments
                // must follow it; if it throws, none of them are made.
                InitializeComponent();
                itemEvento1.Manifestazione = manifestazione;
                itemEvento1.FlagLista = 1;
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
