/*
 * Loads the diary when the view is created and again on each refresh, then shows either the list
 * of items or the empty panel, never both.
 */
using App.Models;
using App.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Diario
{
    /// <summary>
    /// The diary tab of the home: the day's news and appointments (DiarioViewModel), one
    /// DiarioItem each, with their commands (promo, prematch, live, race meeting, race).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DiarioView : ContentView
    {
        public DiarioViewModel ViewModel { get; set; }

        public DiarioView()
        {
            try
            {
                InitializeComponent();
                ViewModel = new DiarioViewModel();
                // BindView is async void, so the constructor returns before the load finishes; a
                // failure during the load is handled inside BindView.
                BindView();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public async void BindView()
        {
            try
            {
                await LoadDiario();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private async Task LoadDiario()
        {
            await ViewModel.Load();
            var models = ViewModel.Models;
            listDiario.ItemsSource = models != null ? new ObservableCollection<DiarioItemModel>(models) : null;
            // Null models and an empty list both show the empty panel: with null, null >= 1 is
            // false, and with Count 0, 0 >= 1 is false.
            panelDataEmpty.IsVisible = !(models?.Count >= 1);
            listDiario.IsVisible = !panelDataEmpty.IsVisible;
        }

        private async void RefreshView(object sender, EventArgs e)
        {
            try
            {
                await LoadDiario();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            finally
            {
                // Runs even when the load throws, so the list's refreshing indicator still stops.
                listDiario.IsRefreshing = false;
            }
        }
    }
}
