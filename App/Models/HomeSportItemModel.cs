using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Xamarin.Forms;
using SharedLayer.BusinessLogic;
using SharedLayer.Models;

namespace App.Models
{
    /// <summary>
    /// A sport tab of a home block (most played, sport in evidence): the HomeSportModel sent by the
    /// service plus whether it is the tab chosen, which the tab strip follows.
    /// </summary>
    public class HomeSportItemModel : HomeSportModel, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private bool isSelected;
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    OnPropertyChanged();
                    OnPropertyChanged(nameof(SelectionTextColor));
                    OnPropertyChanged(nameof(UnderlineIsVisible));
                }
            }
        }

        /// <summary>
        /// The chosen tab is written in the evidence colour, the others in light grey, as the menu
        /// tabs are.
        /// </summary>
        public Color SelectionTextColor
        {
            get { return IsSelected ? GetColor("EvidenceColor", Color.Orange) : GetColor("LightGrayColor", Color.LightGray); }
        }

        public bool UnderlineIsVisible
        {
            get { return IsSelected; }
        }

        public string IconSportColor
        {
            get { return Image; }
        }

        public HomeSportItemModel()
        {
        }

        public HomeSportItemModel(HomeSportModel sport)
        {
            try
            {
                if (sport != null)
                    POCO.Clone(sport, this);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        private static Color GetColor(string key, Color defaultColor)
        {
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out object value) && value is Color color)
                return color;
            return defaultColor;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
