/*
 * Builds a compiled XAML content view and passes any layout-loading failure to the app's exception
 * handler.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.XForms.Buttons;

namespace App.Views.Evento.TipoPivot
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
                // The constructor still completes, so the view may lack its XAML content.
                App.ManageException(ex);
            }
        }
    }
}
