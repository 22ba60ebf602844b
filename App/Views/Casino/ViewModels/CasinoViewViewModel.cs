using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using Xamarin.Forms;
using App.Services;
using SharedLayer.Models.Casino;

namespace App.Views.Casino.ViewModels
{
    /// <summary>
    /// The casino lobby: the rows of the page chosen in the navigator and the banner shown at the
    /// bottom.
    /// </summary>
    public class CasinoViewViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private ObservableCollection<CasinoDataModel> items = new ObservableCollection<CasinoDataModel>();
        public ObservableCollection<CasinoDataModel> Items
        {
            get { return items; }
            set
            {
                items = value;
                OnPropertyChanged();
            }
        }

        private CasinoBannerModel banner;
        public CasinoBannerModel Banner
        {
            get { return banner; }
            set
            {
                banner = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(BannerVisible));
            }
        }

        /// <summary>
        /// The bottom banner shows only once a banner has been set.
        /// </summary>
        public bool BannerVisible
        {
            get { return Banner != null; }
        }

        /// <summary>
        /// Opens the banner's link for the platform the app runs on.
        /// </summary>
        public Command<CasinoBannerUrlModel> OpenExternalLinkCommand { get; }

        public CasinoViewViewModel()
        {
            OpenExternalLinkCommand = new Command<CasinoBannerUrlModel>(OpenExternalLink);
        }

        /// <summary>
        /// Loads the rows of the navigator page; a page with no rows empties the list.
        /// </summary>
        public async Task LoadPageAsync(CasinoNavigatorItemModel item)
        {
            try
            {
                var dataService = new DataService();
                var rows = await dataService.GetCasinoPage(item?.GetPage, item?.Token);
                Items = rows != null ? new ObservableCollection<CasinoDataModel>(rows) : new ObservableCollection<CasinoDataModel>();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public void SetBanner(CasinoBannerModel banner)
        {
            Banner = banner;
        }

        private void OpenExternalLink(CasinoBannerUrlModel url)
        {
            try
            {
                var link = Device.RuntimePlatform == Device.iOS ? url?.iOS : url?.Android;
                if (!string.IsNullOrWhiteSpace(link))
                    NavigatorService.OpenExternalUrl(link);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
