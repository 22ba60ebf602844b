/*
 * Builds a header view from its compiled XAML; any exception thrown while loading the layout goes
 * to App.ManageException instead of reaching the caller.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoVirtual
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoHeader : ContentView
    {
        public EventoHeader()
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
    }
}
