/*
 * A Frame without a shadow that exposes long-press and click events. It detects no touches itself:
 * the events fire only when a caller invokes LongPress or Click. Each raises its event with this
 * frame as sender and null arguments.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace App.Controls
{
    [DesignTimeVisible(true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public class FrameAdvanced : Frame
    {
        public delegate void LongPressHandler(object sender, EventArgs e);
        public event LongPressHandler LongPressed;
        public delegate void ClickHandler(object sender, EventArgs e);
        public event ClickHandler Clicked;

        public FrameAdvanced()
        {
            try
            {
                this.HasShadow = false;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        /// <summary>
        /// Handlers must not read e, which is null here.
        /// </summary>
        public void LongPress()
        {
            try
            {
                if (LongPressed != null)
                {
                    LongPressed(this, null);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }
        /// <summary>
        /// Same pattern as LongPress, for Clicked; handlers also get null arguments.
        /// </summary>
        public void Click()
        {
            try
            {
                if (Clicked != null)
                {
                    Clicked(this, null);
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

    }
}
