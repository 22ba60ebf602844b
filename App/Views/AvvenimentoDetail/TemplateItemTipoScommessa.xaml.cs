/*
 * Code-behind for a XAML-compiled list cell whose constructor only builds the layout declared in
 * its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SharedLayer.Models;

namespace App.Views.AvvenimentoDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemTipoScommessa : ViewCell
    {
        public TemplateItemTipoScommessa()
        {
            InitializeComponent();
        }
    }
}
