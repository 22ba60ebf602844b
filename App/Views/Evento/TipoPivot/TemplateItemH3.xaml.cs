using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoPivot
{
    /// <summary>
    /// The header of the pivot rows of 3 odds: one caption (Header1..Header3) over each column.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemH3 : ViewCell
    {
        public TemplateItemH3()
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
