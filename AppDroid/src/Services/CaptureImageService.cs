/*
 * Draws a Forms view's native view into a bitmap at its current pixel size and returns it as PNG
 * bytes, or null on failure.
 */
using System;
using System.IO;
using Android.Graphics;
using App.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace App.Droid.Services
{
    public class CaptureImageService : IImageCapture
    {
        public CaptureImageService()
        { 
        }

        public byte[] StackLayoutCapture(View view)
        {
            try
            {
                var renderer = VisualElementExtensions.GetRenderer(view).View;
                // A view that has not been laid out yet has width or height 0, which bitmap
                // creation rejects; the exception is reported and null is returned. The quality of
                // 90 has no effect on lossless PNG.
                using var b = Bitmap.CreateBitmap(renderer.Width, renderer.Height, Bitmap.Config.Argb8888);
                Canvas c = new Canvas(b);
                renderer.Draw(c);
                using (MemoryStream fs = new MemoryStream())
                {
                    b.Compress(Bitmap.CompressFormat.Png, (int)(90), fs);
                    return fs.ToArray();
                }
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return null;
        }
    }
}
