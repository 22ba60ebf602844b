/*
 * Code-behind for an item template bound to a DataItemModel: it loads its XAML, opens a lineup
 * statistics page for the bound event on tap, and sets each team's ErrorPlaceholder from the
 * item's default jersey values. Each entry point passes exceptions to App.ManageException rather
 * than letting them escape.
 */
using System;
using App.Models;
using App.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Avvenimento
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemAvvenimentoMarcatore
    {
        public TemplateItemAvvenimentoMarcatore()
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

        public void StatisticsTapped(object sender, EventArgs e)
        {
            try
            {
                if (BindingContext != null)
                {
                    DataItemModel data = BindingContext as DataItemModel;
                    int? codDisc = data?.Avvenimento?.CodiceDisciplina;
                    string codMatch = NavigatorService.GetCodiceMatch(data?.Avvenimento);
                    // If the context is not a DataItemModel or has no Avvenimento, codDisc is null
                    // and concatenates as an empty string, so the URL ends with "&id_disc=".
                    NavigatorService.OpenUrl(ParameterService.UrlService + "/mobile/lineup.php?brmatch=" + codMatch + "&id_disc=" + codDisc, true, false, null, false);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        protected override void OnBindingContextChanged()
        {
            try
            {
                // Placeholders are cleared first so that a context which is not a DataItemModel
                // leaves neither image with the previous item's jersey.
                squadra1.ErrorPlaceholder = null;
                squadra2.ErrorPlaceholder = null;
                if (!(BindingContext is DataItemModel data))
                {
                    return;
                }

                squadra1.ErrorPlaceholder = data?.Squadra1JerseyDefault;
                squadra2.ErrorPlaceholder = data?.Squadra2JerseyDefault;
                base.OnBindingContextChanged();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
