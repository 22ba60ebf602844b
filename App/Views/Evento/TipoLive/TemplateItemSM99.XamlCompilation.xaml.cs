using App.Models;
using App.Services;
using App.ViewModels;
using SharedLayer.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoLive

{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class TemplateItemSM99 : ViewCell

    {




    }

}
