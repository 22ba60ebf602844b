using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.HomePage.AvvenimentoTop
{
    /// <summary>
    /// The competition title above its events in the most played matches of the home page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemTopManifHomePage : ViewCell
    {
        public TemplateItemTopManifHomePage()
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
