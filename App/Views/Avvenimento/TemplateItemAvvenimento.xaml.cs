using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Avvenimento
{
    /// <summary>
    /// The match line above its odds in the events list: time and teams. A tap raises the row's ItemTapped, which opens the event's markets.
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
