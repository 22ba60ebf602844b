/*
 * A list cell whose XAML holds a nested event control named itemEvento1. The parameterless
 * constructor only loads the layout. The other one also hands that control the event data, the
 * owning view, the streaming flag and the cart type. Any exception during construction goes to
 * App.ManageException instead of propagating.
 */
using System;
using App.Interfaces;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoCombo
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemEsito : ViewCell
    {
        public TemplateItemEsito()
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

        public TemplateItemEsito(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                // InitializeComponent must come first because it creates itemEvento1. If it
                // throws, the assignments below are skipped and the cell stays as an empty layout.
                // FlagLista is fixed at 1 here, unlike the other arguments.
                InitializeComponent();
                itemEvento1.Manifestazione = manifestazione;
                itemEvento1.FlagLista = 1;
                itemEvento1.View = view;
                itemEvento1.Streaming = streaming;
                itemEvento1.TipoCarrello = tipoCarrello;
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }
    }
}
