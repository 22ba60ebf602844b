/*
 * A list cell template that only loads its XAML layout and passes any exception from loading to
 * App.ManageException.
 */
using App.Interfaces;
using App.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemTOTVP : ViewCell
    {
        public TemplateItemTOTVP()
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
