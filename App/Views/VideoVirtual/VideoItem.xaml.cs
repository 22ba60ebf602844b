using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.VideoVirtual
{
    /// <summary>
    /// One virtual channel of the video list (a VideoStreamingModel as BindingContext): the
    /// playing icon, the channel and its description.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VideoItem : ViewCell
    {
        public VideoItem()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
