using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Avvenimento
{
    /// <summary>
    /// The competition title over its events, where one list holds events of several competitions.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemManifestazioneAvvenimento : ViewCell
    {
        public TemplateItemManifestazioneAvvenimento()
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
