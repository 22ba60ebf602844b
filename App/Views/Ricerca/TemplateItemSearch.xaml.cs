using App.Models;
using App.Services;
using System;
using Xamarin.Forms.Xaml;

namespace App.Views.Ricerca
{
    /// <summary>
    /// An event found by the search, with the odds of its main bet type (a tap on an odd puts it
    /// in the slip); a tap on the event opens its markets.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplateItemSearch : Xamarin.Forms.ViewCell
    {
        public TemplateItemSearch()
        {
            try
            {
                InitializeComponent();
                foreach (var item in new[] { itemEvento1, itemEvento2, itemEvento3 })
                {
                    item.FlagLista = 0;
                    item.View = NavigatorService.ViewRicerca;
                    item.Streaming = false;
                    item.TipoCarrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello.Reale;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            try
            {
                if (BindingContext is DataItemModel model)
                {
                    // Results without a search text show the event's own description.
                    if (string.IsNullOrEmpty(model.DescrizioneSearch))
                        lblDescrizione.Text = model.Avvenimento?.Descrizione;
                    // Each result belongs to its own competition.
                    itemEvento1.Manifestazione = itemEvento2.Manifestazione = itemEvento3.Manifestazione = model.Manifestazione;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async void ShowDettaglioAvvenimento(object sender, EventArgs e)
        {
            try
            {
                if (BindingContext is DataItemModel model && model.Avvenimento != null)
                {
                    var sport = NavigatorService.ViewRicerca?.GetSport(model.CodiceDisciplina);
                    await NavigatorService.ShowDettaglioAvvenimento(sport, model.GruppoManifestazione, model.Manifestazione, model.Avvenimento, null, !model.Live, model.Live);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
