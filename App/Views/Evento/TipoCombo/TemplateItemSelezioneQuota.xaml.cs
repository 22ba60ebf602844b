/*
 * A list cell whose XAML holds a nested event control named itemEvento, set up for picking a
 * quote. The parameterless constructor only loads the layout. The other one also gives the control
 * a fixed heading plus the event data, the owning view, the streaming flag and the cart type.
 * Construction errors go to App.ManageException instead of propagating.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using App.Interfaces;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;


namespace App.Views.Evento.TipoCombo
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemSelezioneQuota : ViewCell
    {
        public TemplateItemSelezioneQuota()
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

        public TemplateItemSelezioneQuota(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                // The layout must load before itemEvento exists to assign to. Unlike
                // TemplateItemEsito, this cell sets a literal Label and leaves FlagLista at
                // whatever the control defaults to.
                InitializeComponent();
                itemEvento.Label = "SELEZIONA LA QUOTA";
                itemEvento.Manifestazione = manifestazione;
                itemEvento.View = view;
                itemEvento.Streaming = streaming;
                itemEvento.TipoCarrello = tipoCarrello;
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }
    }
}
