/*
 * Code-behind for a list cell that hosts one event item control. The parameterless constructor
 * only loads the XAML layout, while the other also passes the event, host view, streaming flag and
 * cart type into that control. Errors during setup go to the app-wide exception handler instead of
 * propagating.
 */
using App.Interfaces;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoPlurime
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemL1 : ViewCell
    {
        public TemplateItemL1()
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

        public TemplateItemL1(ManifestazioneModel manifestazione, IView view, bool streaming, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();

                // These assignments must follow InitializeComponent, since itemEvento1 is only set
                // once the XAML has loaded.
                itemEvento1.Manifestazione = manifestazione;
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
