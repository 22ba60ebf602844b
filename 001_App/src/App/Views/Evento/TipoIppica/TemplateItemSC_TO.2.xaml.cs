using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemSC_TO : ViewCell
    {
    }
}
