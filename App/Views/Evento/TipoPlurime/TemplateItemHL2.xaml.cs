using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoPlurime
{
    /// <summary>
    /// The header of the plurime rows TemplateItemL2: the description column stays empty, a caption sits over each odd.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemHL2 : ViewCell
    {
        public TemplateItemHL2()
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
