/*
 * A list cell that builds its layout from compiled XAML and passes any failure during that load to
 * the app's exception handler.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SharedLayer.Models;

namespace App.Views.Video
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VideoItem : ViewCell
    {
        /// <summary>
        /// Set from outside this class; nothing in this class reads it.
        /// </summary>
        public VideoStreamingIppicaModel Model { get; set; }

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
