using System;
using Xamarin.Forms;

namespace App.Controls.VideoPlayer
{
    /// <summary>
    /// Lettore video: la vista tiene la sorgente e lo stato di riproduzione chiesto dalle pagine;
    /// a riprodurre lo stream e' la parte del telefono, che segue queste proprieta'.
    /// </summary>
    public class VideoPlayer : View
    {
        public static readonly BindableProperty AreTransportControlsEnabledProperty =
            BindableProperty.Create(propertyName: "AreTransportControlsEnabled",
                                    returnType: typeof(bool),
                                    declaringType: typeof(VideoPlayer),
                                    defaultValue: true);

        public bool AreTransportControlsEnabled
        {
            get { return (bool)GetValue(AreTransportControlsEnabledProperty); }
            set { SetValue(AreTransportControlsEnabledProperty, value); }
        }

        public static readonly BindableProperty AutoPlayProperty =
            BindableProperty.Create(propertyName: "AutoPlay",
                                    returnType: typeof(bool),
                                    declaringType: typeof(VideoPlayer),
                                    defaultValue: true);

        /// <summary>
        /// Con AutoPlay una nuova sorgente con indirizzo parte subito.
        /// </summary>
        public bool AutoPlay
        {
            get { return (bool)GetValue(AutoPlayProperty); }
            set { SetValue(AutoPlayProperty, value); }
        }

        /// <summary>
        /// Cambiando sorgente il video precedente si ferma; quello nuovo parte se AutoPlay e'
        /// attivo e la sorgente ha un indirizzo.
        /// </summary>
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(propertyName: "Source",
                                    returnType: typeof(UriVideoSource),
                                    declaringType: typeof(VideoPlayer),
                                    defaultValue: null,
                                    propertyChanged: (bindable, oldValue, newValue) =>
                                    {
                                        var player = (VideoPlayer)bindable;
                                        player.Status = player.AutoPlay && player.HasUri ? VideoStatus.Playing : VideoStatus.NotReady;
                                    });

        public UriVideoSource Source
        {
            get { return (UriVideoSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        private static readonly BindablePropertyKey StatusPropertyKey =
            BindableProperty.CreateReadOnly(propertyName: "Status",
                                            returnType: typeof(VideoStatus),
                                            declaringType: typeof(VideoPlayer),
                                            defaultValue: VideoStatus.NotReady);

        public static readonly BindableProperty StatusProperty = StatusPropertyKey.BindableProperty;

        public VideoStatus Status
        {
            get { return (VideoStatus)GetValue(StatusProperty); }
            private set { SetValue(StatusPropertyKey, value); }
        }

        private bool HasUri
        {
            get { return !string.IsNullOrWhiteSpace(Source?.Uri); }
        }

        /// <summary>
        /// Avvia la riproduzione della sorgente corrente; senza indirizzo non parte nulla.
        /// </summary>
        public void Play()
        {
            try
            {
                if (HasUri)
                {
                    Status = VideoStatus.Playing;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Ferma la riproduzione.
        /// </summary>
        public void Stop()
        {
            try
            {
                Status = VideoStatus.NotReady;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
    }
}
