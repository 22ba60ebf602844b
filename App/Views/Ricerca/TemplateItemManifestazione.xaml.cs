/*
 * A list cell laid out in its XAML whose tap handler opens the events of the bound competition
 * through NavigatorService.
 */
using App.Models;
using App.Services;
using System;
using Xamarin.Forms.Xaml;

namespace App.Views.Ricerca
{
    /// <summary>
    /// A competition found by the search; a tap opens its events.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemManifestazione : Xamarin.Forms.ViewCell
    {
        public TemplateItemManifestazione()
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

        private void ShowAvvenimenti(object sender, EventArgs e)
        {
            try
            {
                // Rows without a competition, or bound to another type, ignore the tap.
                if (BindingContext is DataItemModel model && model.Manifestazione != null)
                {
                    // The sport is taken by code from the current search's sports. It is null when
                    // no search view is set or no sport matches.
                    var sport = NavigatorService.ViewRicerca?.GetSport(model.CodiceDisciplina);
                    NavigatorService.ShowAvvenimenti(sport, model.GruppoManifestazione, model.Manifestazione, true);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
