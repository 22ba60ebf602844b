using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoVirtual
{
    /// <summary>
    /// The description column of a virtual row; its BindingContext is the row's Label.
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

        /// <summary>
        /// Shows or hides the description; the rows set it in XAML.
        /// </summary>
        public bool Visible
        {
            get { return lblDescrizione.IsVisible; }
            set { lblDescrizione.IsVisible = value; }
        }
    }
}
