/*
 * List cell whose layout comes entirely from its XAML, which the constructor loads.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemG1 : ViewCell
    {
        public TemplateItemG1()
        {
            InitializeComponent();
        }
    }
}
