/*
 * A Xamarin.Forms content view that lists Movimento records taken from a BigliettoViewModel. The
 * constructor loads the XAML and creates the view model. BindView and SynchronizeView both call
 * ViewModel.Load and then set listBiglietti.ItemsSource to ViewModel.Models. The BindView path
 * also shows a waiting indicator and hides the footer while loading, and when nothing comes back
 * it shows the empty-data label and resizes the footer. Pull-to-refresh goes through
 * SynchronizeView, and each method hands exceptions to App.ManageException.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using App.Interfaces;
using static SharedLayer.Models.MovimentoModel;
using App.ViewModels;
using App.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Biglietto
{
    using Movimento = SharedLayer.Models.MovimentoModel.Movimento;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BigliettoView : ContentView, IView
    {


        public BigliettoViewModel ViewModel { get; set; }


      
        /// <summary>
        /// If InitializeComponent throws, InitView is skipped, so the view is still built but
        /// ViewModel stays null.
        /// </summary>
        public BigliettoView(bool scommesseAperte = false, bool share = false, string ticket = null)
        {
            try
            {
                InitializeComponent();
                InitView();
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }
       
        private void InitView()
        {
            try
            {
                InitViewModel();
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }


        private void InitViewModel()
        {
            try
            {
                ViewModel = new BigliettoViewModel();
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        /// <summary>
        /// Task.Run only posts BindViewMovimenti to the main thread, so the returned task completes
        /// once the post is made, not when loading ends.
        /// </summary>
        public async Task BindView()
        {
            try
            {
                await Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        BindViewMovimenti();
                    });
                });
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        public async Task BindViewMovimenti()
        {
         
            try
            {
              // The footer is hidden for the duration of the load and made visible again at the
              // end of the try block.
              panelFooter.IsVisible = false;
                NavigatorService.ShowWaiting(false, 30);
                await ViewModel.Load();
                var movimenti = ViewModel.Models;
                var movimentiObs = new ObservableCollection<Movimento>();



                // A null list and an empty list both take the else branch, which handles the empty
                // state.
                if (movimenti != null && movimenti.Count >= 1)
                {
                    movimentiObs = new ObservableCollection<Movimento>(movimenti);
                    lblEmptyData.IsVisible = false;
                    panelFooter.Margin = new Thickness(0, 0, 0, 0);
                }
                else
                {
                    // This is a one-shot timer, since the callback returns false. After 100 ms it
                    // reads listBiglietti.Height and sizes the footer from it. For example, a
                    // height of 600 gives a HeightRequest of 585 with a bottom margin of 15.
                    Device.StartTimer(TimeSpan.FromMilliseconds(100), () =>
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            lblEmptyData.IsVisible = true;
                            panelFooter.HeightRequest = listBiglietti.Height - 15;
                            panelFooter.Margin = new Thickness(0, 0, 0, 15);

                        });

                        return false;
                    });
                }

                // ItemsSource is set to ViewModel.Models directly, and this happens on the null
                // path too.
                listBiglietti.ItemsSource = movimenti;
                // This closes the indicator opened by ShowWaiting at the start of the method.
                NavigatorService.HideWaiting(true);
                panelFooter.IsVisible = true;
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }     


        


        public void Select()
        {
            try
            {
                NavigatorService.Select("IPPICA");
            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        /// <summary>
        /// SynchronizeView reloads and rebinds the list without the waiting indicator, the footer
        /// changes or the empty-data label.
        /// </summary>
        public async Task SynchronizeView()
        {
            try
            {
                await ViewModel.Load();
                var movimenti = ViewModel.Models;
                listBiglietti.ItemsSource = movimenti;

            }
            catch (Exception e)
            {
                App.ManageException(e);
            }
        }

        public void ResetView()
        {
           
        }

        public void UpdateView()
        {
        }

        /// <summary>
        /// IsRefreshing is cleared right after SynchronizeView starts, without waiting for its load
        /// to finish.
        /// </summary>
        private void RefreshView(object sender, System.EventArgs e)
        {


            try
            {
                Device.BeginInvokeOnMainThread(() => {
                    SynchronizeView();
                    if (this.listBiglietti != null)
                    {
                        this.listBiglietti.IsRefreshing = false;
                    }
                });

            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }


        }

        private void ShowDettaglioBiglietto(object sender, ItemTappedEventArgs e)
        {
            
            try
            {
                var selected = e.Item;
           
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
