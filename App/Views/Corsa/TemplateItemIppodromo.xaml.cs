using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Corsa
{
    /// <summary>
    /// The racecourse title over its races in the race list.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemIppodromo : ViewCell
    {
        public TemplateItemIppodromo()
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
