using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoPlurime
{
    /// <summary>
    /// The description column of a plurime row; its BindingContext is the whole row.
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
