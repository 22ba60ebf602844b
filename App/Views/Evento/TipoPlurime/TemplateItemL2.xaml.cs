/*
 * A list cell that loads its XAML layout and fills two nested event item views with the same
 * event, view, streaming flag and cart type; both constructors pass any exception to
 * App.ManageException rather than throwing it.
 */
using System;
using App.Interfaces;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoPlurime
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemL2 : ViewCell
    {
        public TemplateItemL2()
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
        
        public TemplateItemL2(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
			try
			{
                InitializeComponent();
                // This must run after InitializeComponent, which creates itemEvento1 and
                // itemEvento2. If one assignment throws, the ones after it are skipped.
                this.itemEvento1.Manifestazione = manifestazione;
                this.itemEvento1.View = view;
                this.itemEvento1.Streaming = streaming;
                this.itemEvento1.TipoCarrello = tipoCarrello;
                this.itemEvento2.Manifestazione = manifestazione;
                this.itemEvento2.View = view;
                this.itemEvento2.Streaming = streaming;
                this.itemEvento2.TipoCarrello = tipoCarrello;
            }
			catch (Exception ex)
			{
				App.ManageException(ex);
			}
		}
    }
}
