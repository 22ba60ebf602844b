/*
 * Shares an image and a text message through the system chooser. The stream is decoded to a bitmap
 * by the Forms stream image handler, written as PNG to ticket.png in the temp folder, exposed
 * through the app's file provider and attached to a send intent. Returns true once the chooser is
 * started and false after any reported failure.
 */
using Android.App;
using Android.Content;
using AndroidX.Core.Content;
using Android.Graphics;

using System;
using System.IO;
using System.Threading.Tasks;

using App.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Plugin.CurrentActivity;

namespace App.Droid.Services
{
    public class ShareService : Activity, IShare
    {
        public async Task<bool> Share(string subject, string message, MemoryStream stream)
        {
            try
            {
                // The file name is fixed, so each share overwrites the previous file.
                string filharchivo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ticket.png");
                Java.IO.File file = new Java.IO.File(filharchivo);

                Intent intent = new Intent(Intent.ActionSend);
                IImageSourceHandler handler = new StreamImagesourceHandler();

                intent.PutExtra(Intent.ExtraText, message);
                intent.SetType("image/png");

                var source = ImageSource.FromStream(() => { return stream; });
                var bitmap = await handler.LoadImageAsync(source, CrossCurrentActivity.Current.Activity);

                using (var os = new FileStream(file.AbsolutePath, FileMode.Create))
                {
                    bitmap.Compress(Bitmap.CompressFormat.Png, 100, os);
                }

                // The authority is the package name plus .fileprovider, the same one
                // WebViewChromeRenderer uses for camera photos.
                Android.Net.Uri uri = FileProvider.GetUriForFile(CrossCurrentActivity.Current.Activity,
                    CrossCurrentActivity.Current.Activity.PackageName + ".fileprovider", file);
                intent.PutExtra(Intent.ExtraStream, uri);
                intent.SetFlags(ActivityFlags.NoHistory);
                intent.SetFlags(ActivityFlags.GrantReadUriPermission);
                intent.SetFlags(ActivityFlags.NewTask);

                CrossCurrentActivity.Current.Activity.StartActivity(Intent.CreateChooser(intent, "Share Image"));
                return true;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            return false;
        }
    }
}
