/*
 * Defines a list cell whose layout comes from XAML compiled with the app.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemG2 : ViewCell
    {
        public TemplateItemG2()
        {
            // Builds the XAML layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
