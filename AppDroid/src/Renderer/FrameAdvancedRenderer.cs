using System;
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace App.Droid.Renderer
{
    /// <summary>
    /// Raises the click and the long press of a FrameAdvanced (the odds cells) from Android's own
    /// tap and long press on the frame.
    /// </summary>
    public class FrameAdvancedRenderer : Xamarin.Forms.Platform.Android.FastRenderers.FrameRenderer
    {
        public FrameAdvancedRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Frame> e)
        {
            try
            {
                base.OnElementChanged(e);

                if (e.OldElement != null)
                {
                    this.Click -= OnClick;
                    this.LongClick -= OnLongClick;
                }
                if (e.NewElement != null)
                {
                    this.Click += OnClick;
                    this.LongClick += OnLongClick;
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        void OnClick(object sender, EventArgs e)
        {
            (Element as global::App.Controls.FrameAdvanced)?.Click();
        }

        void OnLongClick(object sender, Android.Views.View.LongClickEventArgs e)
        {
            // Handled: the long press is not followed by a click.
            e.Handled = true;
            (Element as global::App.Controls.FrameAdvanced)?.LongPress();
        }
    }
}
