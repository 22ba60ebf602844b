using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.ManifestazionePreferita
{
    /// <summary>
    /// A competition group heading of the favourite competitions, under its sport.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemGruppoManifestazione : ViewCell
    {
        public TemplateItemGruppoManifestazione()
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
