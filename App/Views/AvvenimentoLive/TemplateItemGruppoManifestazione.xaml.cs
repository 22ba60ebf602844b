using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.AvvenimentoLive
{
    /// <summary>
    /// The country/group title over its competitions in the live list: flag and group name.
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
