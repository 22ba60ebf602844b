using App.Interfaces;
using SharedLayer.Models;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    public partial class TemplateItemSC_NoPiazzato : ViewCell
    {
    }
}
