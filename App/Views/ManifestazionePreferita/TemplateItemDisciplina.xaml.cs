/*
 * A list cell whose layout comes from its XAML. Construction only loads that markup, and a failure
 * there goes to App.ManageException instead of being thrown.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.ManifestazionePreferita
{
    /// <summary>
    /// A sport heading of the favourite competitions.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemDisciplina : ViewCell
    {
        public TemplateItemDisciplina()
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
