using System.ComponentModel;
using System.Runtime.CompilerServices;

using Newtonsoft.Json;
using Xamarin.Forms;
using SharedLayer.Models;

namespace App.Models
{
    /// <summary>
    /// One country of the live filter: the FiltroNazioniLiveModel sent by the service plus whether
    /// the user has chosen it, which its button follows.
    /// </summary>
    public class FiltroNazioniLiveItemModel : FiltroNazioniLiveModel, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private bool isSelected;
        [JsonIgnore]
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    OnPropertyChanged();
                    OnPropertyChanged(nameof(BackgroundColorDescription));
                }
            }
        }

        /// <summary>
        /// A chosen country is drawn in the evidence colour, as the "all" button is when no
        /// country is chosen.
        /// </summary>
        [JsonIgnore]
        public Color BackgroundColorDescription
        {
            get { return IsSelected ? GetColor("EvidenceColor", Color.Orange) : GetColor("BodyBackgroundColor", Color.White); }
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
