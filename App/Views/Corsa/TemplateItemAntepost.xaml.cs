using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Corsa
{
    /// <summary>
    /// An ante-post race line: time and race name. A tap is handled by the list's ItemTapped, which opens the race, as for the other race lines.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemAntepost : ViewCell
    {
        public TemplateItemAntepost()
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
