/*
 * Builds a list or table cell from its compiled XAML and hands any load failure to
 * App.ManageException.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
#pragma warning disable CA1822

namespace App.Views.Corsa
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemCorsa : ViewCell
    {

        #region COSTR

        public TemplateItemCorsa()
        {

            try
            {
                InitializeComponent();

            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the cell is still created but may lack its
                // XAML content.
                App.ManageException(ex);
            }
        }

        #endregion
    }
}
