/*
 * A list cell that shows one event through its embedded itemEvento1 control. The parameterless
 * constructor only loads the XAML, while the other also passes the event, view, streaming flag and
 * cart type to that control. Any exception in either constructor goes to App.ManageException
 * instead of propagating.
 */
using App.Interfaces;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoNessuna
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItem31 : ViewCell
    {
        public TemplateItem31()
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
        public TemplateItem31(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                // This must come first, because itemEvento1 is created during InitializeComponent
                // and the assignments below need it.
                InitializeComponent();
                itemEvento1.Manifestazione = manifestazione;
                // FlagLista is fixed at 0 for this cell, whatever arguments are passed.
                itemEvento1.FlagLista = 0;
                itemEvento1.View = view;
                itemEvento1.Streaming = streaming;
                itemEvento1.TipoCarrello = tipoCarrello;
            } catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
