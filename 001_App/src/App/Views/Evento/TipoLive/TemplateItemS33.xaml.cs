using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoLive
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemS33 : ViewCell
    {
        /// <summary>
        /// Row cell for a live match; all content comes from XAML bindings.
        /// </summary>
        public TemplateItemS33()
        {
            // Builds the XAML tree; named controls are null before this runs.
            InitializeComponent();
        }
    }
}
