using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoPivot
{
    /// <summary>
    /// The header of the pivot rows TemplateItemL1: the description column stays empty, a caption sits over each odd.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemHL1 : ViewCell
    {
        public TemplateItemHL1()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
