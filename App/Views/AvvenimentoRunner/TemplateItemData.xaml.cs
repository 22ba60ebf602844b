using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.AvvenimentoRunner
{
    /// <summary>
    /// The day that groups the runner's events below it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemData : ViewCell
    {
        public TemplateItemData()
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
