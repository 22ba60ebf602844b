using App.Interfaces;
using App.Models;
using App.Services;
using App.ViewModels;
using App.Views.SportRicerca;
using SharedLayer.BusinessLogic.Enumeration;
using SharedLayer.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Ricerca
{
    /// <summary>
    /// Search of events, teams and competitions: the results come grouped by sport (the strip of
    /// SportRicercaView picks one), the last ten searches are kept and offered again.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RicercaView : ContentView, IView
    {
        // Fewer characters than this make no request.
        public const int MinimoCaratteri = 3;

        public RicercaViewModel ViewModel { get; set; }
        public string Ricerca { get; set; }

        public RicercaView()
        {
            try
            {
                InitializeComponent();
                NavigatorService.ViewRicerca = this;
                ViewModel = new RicercaViewModel();
                listRisultati.ItemTemplate = new ItemTemplateEventoSelector(null, this, Tipo.Carrello.Reale);
                BindViewUltimeRicerche();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The last searches, newest first; a tap searches again.
        /// </summary>
        public void BindViewUltimeRicerche()
        {
            try
            {
                listUltimeRicerche.Children.Clear();
                var ultimeRicerche = ViewModel.GetUltimeRicerche()?.Where(q => !string.IsNullOrWhiteSpace(q)).ToList();
                foreach (var ricerca in ultimeRicerche ?? new List<string>())
                {
                    var label = new Label { Text = ricerca, TextColor = Color.White, FontSize = 14, Padding = new Thickness(0, 8) };
                    var tap = new TapGestureRecognizer();
                    tap.Tapped += async (s, e) =>
                    {
                        txtRicerca.Text = ricerca;
                        await Search(ricerca);
                    };
                    label.GestureRecognizers.Add(tap);
                    listUltimeRicerche.Children.Add(label);
                }
                panelUltimeRicerche.IsVisible = listUltimeRicerche.Children.Count >= 1 && ViewModel.Model == null;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async Task Search(string ricerca)
        {
            try
            {
                ricerca = ricerca?.Trim();
                if (string.IsNullOrEmpty(ricerca) || ricerca.Length < MinimoCaratteri)
                {
                    await NavigatorService.ShowMessage("RICERCA", $"Inserisci almeno {MinimoCaratteri} caratteri", "OK");
                    return;
                }
                Ricerca = ricerca;
                NavigatorService.ShowWaiting(false);
                await ViewModel.Load(ricerca, NavigatorService.UserInfo?.Username, NavigatorService.GetTipoFrontEnd(), VersioneApp());
                ViewModel.SetUltimeRicerche(ricerca);
                BindViewSports();
                BindViewRisultati();
                BindViewUltimeRicerche();
                NavigatorService.HideWaiting();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The app's version sent with a search; without a platform it is the assembly's.
        /// </summary>
        private static string VersioneApp()
        {
            try
            {
                return Xamarin.Essentials.AppInfo.VersionString;
            }
            catch (Exception)
            {
                return typeof(App).Assembly.GetName().Version?.ToString();
            }
        }

        /// <summary>
        /// The sports of the results; the first is selected by the strip.
        /// </summary>
        private void BindViewSports()
        {
            try
            {
                panelSports.Children.Clear();
                var sports = ViewModel.Model?.Sports;
                if (sports?.Count >= 1)
                    panelSports.Children.Add(new SportRicercaView(sports));
                panelSports.IsVisible = sports?.Count >= 1;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The results of the sport selected in the strip (all of them while none is selected).
        /// </summary>
        public async void BindViewRisultati()
        {
            try
            {
                var sport = panelSports.Children?.OfType<SportRicercaView>().FirstOrDefault()?.Sport;
                var models = ViewModel.Models?.Where(q => sport == null || q.CodiceDisciplina == sport.Codice).ToList();
                var itemsSource = new ObservableCollection<DataItemModel>(models ?? new List<DataItemModel>());
                // The odds already in the slip are shown picked.
                await NavigatorService.CheckExistScommessa(itemsSource);
                listRisultati.ItemsSource = itemsSource;
                listRisultati.IsVisible = models?.Count >= 1;
                panelDataEmpty.IsVisible = ViewModel.Model != null && !(models?.Count >= 1);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// The sport of a result, from the sports the search returned.
        /// </summary>
        public SportModel GetSport(int codiceDisciplina)
        {
            return ViewModel?.Model?.Sports?.FirstOrDefault(q => q.Codice == codiceDisciplina);
        }

        private async void SearchClicked(object sender, EventArgs e)
        {
            await Search(txtRicerca.Text);
        }

        private void GoBack(object sender, EventArgs e)
        {
            try
            {
                NavigatorService.GoBack();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// After a change of the slip the odds on screen are marked again.
        /// </summary>
        public async void UpdateView()
        {
            try
            {
                if (listRisultati.ItemsSource is ObservableCollection<DataItemModel> itemsSource)
                    await NavigatorService.CheckExistScommessa(itemsSource);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
