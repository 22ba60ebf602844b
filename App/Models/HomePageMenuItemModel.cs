using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

using Newtonsoft.Json;
using App.Interfaces;
using SharedLayer.Models.HomePage;

namespace App.Models
{
    /// <summary>
    /// One block of the home page as drawn by the template named in TemplateName: the block sent
    /// by the service (HomePageItemDataModel) plus what the screen keeps for it, i.e. whether it
    /// is shown, its sport tabs and the template view that draws it.
    /// </summary>
    public class HomePageMenuItemModel : HomePageItemDataModel, INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private bool isVisible = true;
        /// <summary>
        /// A block is shown until its template finds it has nothing to show.
        /// </summary>
        [JsonIgnore]
        public bool IsVisible
        {
            get { return isVisible; }
            set
            {
                if (isVisible != value)
                {
                    isVisible = value;
                    OnPropertyChanged();
                }
            }
        }

        private List<HomeSportItemModel> sportItems;
        /// <summary>
        /// The block's sports as tabs, built once from Sports so that the chosen tab is kept.
        /// </summary>
        [JsonIgnore]
        public List<HomeSportItemModel> SportItems
        {
            get
            {
                if (sportItems == null && Sports != null)
                    sportItems = Sports.Select(q => new HomeSportItemModel(q)).ToList();
                return sportItems;
            }
        }

        /// <summary>
        /// The address of the banner page shown by a banner block.
        /// </summary>
        [JsonIgnore]
        public string BannerLink
        {
            get { return Banner?.Url; }
        }

        /// <summary>
        /// The template view drawing this block, so that it can be refreshed when an odd it shows
        /// is picked elsewhere.
        /// </summary>
        [JsonIgnore]
        public IView View { get; set; }

        /// <summary>
        /// Lets go of the template view when the home page is left.
        /// </summary>
        public void Dispose()
        {
            View = null;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
