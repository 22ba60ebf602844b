/*
 * Builds the cell's layout from its XAML, passing any exception raised while loading to
 * App.ManageException instead of letting it propagate.
 */
using App;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemQF : ViewCell
    {
        public TemplateItemQF ()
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
