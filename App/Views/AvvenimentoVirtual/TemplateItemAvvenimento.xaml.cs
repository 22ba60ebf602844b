using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.AvvenimentoVirtual
{
    /// <summary>
    /// A virtual event line: start time and event name. A tap raises the row's ItemTapped, which opens the event's markets.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemAvvenimento : ViewCell
    {
        public TemplateItemAvvenimento()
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
