/*
 * Builds a list cell from its compiled XAML layout; if loading that layout throws, the exception
 * is caught and passed to App.ManageException.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.AvvenimentoLive
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemManifestazione : ViewCell
    {        

        public TemplateItemManifestazione()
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
