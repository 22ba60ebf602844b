using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace SharedLayer.Models
{
    /// <summary>
    /// A video channel of the virtual sports: VideoHLS is the stream played in the app, VideoURL
    /// the page opened outside it. IsPlaying marks the channel on air in the list and is observed
    /// by the list.
    /// </summary>
    [Serializable]
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class VideoStreamingModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        [JsonProperty(PropertyName = "channel")]
        public string Channel { get; set; }

        [JsonProperty(PropertyName = "descrizione")]
        public string Descrizione { get; set; }

        [JsonProperty(PropertyName = "video_hls")]
        public string VideoHLS { get; set; }

        [JsonProperty(PropertyName = "video_url")]
        public string VideoURL { get; set; }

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
