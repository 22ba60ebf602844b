using System.ComponentModel;
using System.Runtime.CompilerServices;

using Newtonsoft.Json;
using SharedLayer.Models;

namespace App.Models
{
    /// <summary>
    /// One competition of the competitions list: the ManifestazioneModel sent by the service plus
    /// its favourite mark, which NavigatorService.CheckExistManifestazioniPreferite sets and the
    /// row follows.
    /// </summary>
    public class ManifestazioneItemModel : ManifestazioneModel, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The number of events of the competition, shown in the row's badge.
        /// </summary>
        [JsonProperty(PropertyName = "counter")]
        public int Counter { get; set; }

        [JsonIgnore]
        public string DescrizioneCompleta
        {
            get { return Descrizione; }
        }

        private bool isGruppoManifestazionePreferita;
        /// <summary>
        /// Whether the star is shown on the row.
        /// </summary>
        [JsonIgnore]
        public bool IsGruppoManifestazionePreferita
        {
            get { return isGruppoManifestazionePreferita; }
            set
            {
                isGruppoManifestazionePreferita = value;
                OnPropertyChanged();
            }
        }

        private string imagePreferita;
        /// <summary>
        /// The star image: full for a favourite competition, empty otherwise.
        /// </summary>
        [JsonIgnore]
        public string ImagePreferita
        {
            get { return imagePreferita; }
            set
            {
                imagePreferita = value;
                OnPropertyChanged();
            }
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
