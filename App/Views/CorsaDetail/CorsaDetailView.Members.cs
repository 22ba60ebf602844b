using App.Models;
using App.Services;
using App.ViewModels;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.CorsaDetail
{
    /// <summary>
    /// The race detail's state and start: the race, the betting mode (fixed odds, totalizator or
    /// combination), the chosen bet type, the runner rows on screen and the stream last shown.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CorsaDetailView
    {
        public CorsaModel Corsa { get; set; }

        public Tipo.Ippica TipoModoIppica { get; set; }

        public TipoScommessaIppicaModel TipoScommessa { get; set; }

        public CorsaDetailViewModel ViewModel { get; set; }

        public ObservableCollection<DataItemIppicaModel> ItemsSource { get; set; }

        public VideoStreamingIppicaModel VideoStreaming { get; set; }

        /// <summary>
        /// While true, the 15-second refresh started by StartTimingSynchronizer keeps running.
        /// </summary>
        public bool TimerSynchronizer { get; set; }

        public CorsaDetailView(CorsaModel corsa)
        {
            try
            {
                InitializeComponent();

                Corsa = corsa;
                ViewModel = new CorsaDetailViewModel();
                NavigatorService.ViewDettaglioCorsa = this;

                // The mode the race opens in follows its kind: combination races bet in
                // combination mode, pool and national races on the totalizator, the others at
                // fixed odds. Select then picks the slip of that mode.
                TipoModoIppica = corsa?.TipoIppica == (Int32)Tipo.Corsa.Complementare ? Tipo.Ippica.Complementare
                    : corsa?.TipoIppica == (Int32)Tipo.Corsa.Totalizzatore || corsa?.TipoIppica == (Int32)Tipo.Corsa.NazionaleTris ? Tipo.Ippica.Totalizzatore
                    : Tipo.Ippica.QuotaFissa;

                ClearSelection();
                SetSelection(TipoModoIppica);
                Select();
                BindViewTipiScommesse();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The runners of the chosen bet type, loaded and bound to the list.
        /// </summary>
        private async Task BindViewEventiIppica()
        {
            try
            {
                panelTipiScommesseContainer.IsVisible = true;
                panelTipiScommesse.IsVisible = true;
                await SynchronizeView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The statistics button of each runner row opens that runner's page.
        /// </summary>
        private Task RegisterEventiStatisticheCavallo(IList<DataItemIppicaModel> itemsSource)
        {
            try
            {
                if (itemsSource != null)
                {
                    foreach (DataItemIppicaModel item in itemsSource)
                    {
                        item.ItemTapped -= ShowStatisticheCavallo;
                        item.ItemTapped += ShowStatisticheCavallo;
                    }
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// The race information page (see ShowInformazioni) for the runner of the row: its number
        /// in place of the race's 0.
        /// </summary>
        private void ShowStatisticheCavallo(object model)
        {
            try
            {
                EventoIppicaModel evento = (model as DataItemIppicaModel)?.Evento1;
                if (evento != null)
                {
                    String codiceRiunione = this.Corsa?.CodiceRiunione.ToString();
                    String progressivoCorsa = this.Corsa?.ProgressivoCorsa.ToString();

                    NavigatorService.OpenUrl($"{ParameterService.UrlLayoutMobile}/ippica/{codiceRiunione}/{progressivoCorsa}/{evento.NumeroCavallo}");
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Refreshes the runners (odds and states) every 15 seconds while this race is the one
        /// shown; it stops once another race detail replaces it or the flag is cleared.
        /// </summary>
        private void StartTimingSynchronizer()
        {
            try
            {
                if (!TimerSynchronizer)
                {
                    TimerSynchronizer = true;

                    Device.StartTimer(TimeSpan.FromSeconds(15), () =>
                    {
                        if (NavigatorService.ViewDettaglioCorsa != this)
                            TimerSynchronizer = false;

                        if (TimerSynchronizer && !NavigatorService.ConnectivityBroken)
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await SynchronizeView();
                            });
                        }

                        return TimerSynchronizer;
                    });
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
