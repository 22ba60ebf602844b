/*
 * A list cell whose layout is built from its XAML markup, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemSC_AO : ViewCell
    {
        public TemplateItemSC_AO()
        {
            // Loads the XAML-declared child views; without this call the cell stays empty.
            InitializeComponent();
        }
    }
}
