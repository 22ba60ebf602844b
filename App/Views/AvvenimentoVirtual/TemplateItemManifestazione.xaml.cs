using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.AvvenimentoVirtual
{
    /// <summary>
    /// The league title of the virtual list. A tap raises the row's ItemTapped, which opens or closes the league's rows.
    /// </summary>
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
