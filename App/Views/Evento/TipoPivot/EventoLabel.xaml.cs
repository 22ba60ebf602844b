using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoPivot
{
    /// <summary>
    /// The description column of a pivot row; its BindingContext is the row's Label.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventoLabel : ContentView
    {
        public EventoLabel()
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
