using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// A horse-racing video: the meeting and the race it shows, its HLS stream, and Logged, which
    /// is true when the stream may be watched only by a logged-in user. IsPlaying marks the video
    /// on air in the list and is observed by the list; Separator draws the line under the row.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class VideoStreamingIppicaModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        [JsonProperty(PropertyName = "des_riunione")]
        public string DescrizioneRiunione { get; set; }

        [JsonProperty(PropertyName = "descrizione")]
        public string Descrizione { get; set; }

        [JsonProperty(PropertyName = "video_hls")]
        public string VideoHLS { get; set; }

        [JsonProperty(PropertyName = "logged")]
        public bool? Logged { get; set; }

        [JsonIgnore]
        public bool Separator { get; set; } = true;

        private bool isPlaying;
        [JsonIgnore]
        public bool IsPlaying
        {
            get { return isPlaying; }
            set
            {
                if (isPlaying != value)
                {
                    isPlaying = value;
                    OnPropertyChanged();
                }
            }
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
