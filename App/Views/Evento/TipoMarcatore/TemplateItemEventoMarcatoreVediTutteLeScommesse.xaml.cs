/*
 * A list cell whose whole layout comes from its XAML markup, with no code-side logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoMarcatore {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemEventoMarcatoreVediTutteLeScommesse : ViewCell {
        public TemplateItemEventoMarcatoreVediTutteLeScommesse() {
            // Builds the cell's views from the XAML; named elements exist only after this call.
            InitializeComponent();
        }
    }
}
