/*
 * A list cell built from compiled XAML, whose button handler takes the bet-type model bound to the
 * tapped button and passes its discipline code and code to NavigatorService.ShowInfoScommessa.
 * Errors in setup or in the handler go to App.ManageException.
 */
using App.Services;
using SharedLayer.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Avvenimento
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemData : ViewCell
    {
        public TemplateItemData()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                // The exception is not rethrown, so the cell can still be created with its XAML
                // content only partly loaded.
                App.ManageException(e);
            }
        }

        public void ShowInfoScommessa(object sender, EventArgs e)
        {
            try
            {
                Syncfusion.XForms.Buttons.SfButton s = sender as Syncfusion.XForms.Buttons.SfButton;
                // Any sender other than an SfButton ends the handler without doing anything.
                if (s == null)
                    return;

                object context = s.BindingContext;

                TipoScommessaLiteModel tsLiteModel = context as TipoScommessaLiteModel;

                // A binding context of another type, or null, skips navigation without reporting
                // anything.
                if (tsLiteModel != null)
                {
                    int codDisciplina = tsLiteModel.CodiceDisciplina;
                    int codice = tsLiteModel.Codice;

                    NavigatorService.ShowInfoScommessa(codDisciplina, codice);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
