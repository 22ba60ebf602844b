using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.AvvenimentoVirtual
{
    /// <summary>
    /// The bet-type line under a virtual event. A tap raises the row's ItemTapped, which opens the event's markets, as the event line does.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemScommesse : ViewCell
    {
        public TemplateItemScommesse()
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
