using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoLive
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemS11 : ViewCell
    {
        /// <summary>
        /// Code-behind for the cell; all layout and data bindings live in the XAML.
        /// </summary>
        public TemplateItemS11()
        {
            // Builds the compiled XAML tree, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
