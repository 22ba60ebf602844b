/*
 * Adds Chrome client features to a web view: permission prompts, file upload from storage or
 * camera, and optional blocking of vertical dragging. OnElementChanged configures the native view
 * and installs WebViewChromeAndroid. Before it starts a chooser activity, that client stores the
 * page's pending file callback and a planned photo path on the renderer. The result comes back
 * through OnActivityResult, which outside code must call with the activity result; it answers the
 * stored callback and clears both fields. Instance keeps the most recently constructed renderer so
 * that caller can reach it.
 */
using System;
using Android.Annotation;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace App.Droid.Renderer
{
    public class WebViewChromeRenderer : WebViewRenderer
    {
        /// <summary>
        /// Request code used to start the chooser; OnActivityResult ignores results that carry any
        /// other code.
        /// </summary>
        private const int FileChooserRequestCode = 1;
        /// <summary>
        /// Pending upload callback from the page. At most one is kept, and it is set back to null
        /// once answered.
        /// </summary>
        private IValueCallback filePathCallback;
        /// <summary>
        /// Path where the camera was asked to write a photo, used when the chooser returns without
        /// a picked URI.
        /// </summary>
        private string cameraPhotoPath;
        /// <summary>
        /// Static and overwritten by every new renderer, so when several renderers are alive it
        /// points only at the latest one.
        /// </summary>
        public static WebViewChromeRenderer Instance { get; private set; }
        private Activity ActivityContext { get; set; }
        public WebViewChromeRenderer(Android.Content.Context context) : base(context)
        {
            // Kept for building file provider URIs in OnActivityResult; it stays null if the
            // context is not an Activity.
            ActivityContext = context as Activity;
            Instance = this;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {

                Control.Settings.JavaScriptEnabled = true;
                // Clears the memory and disk cache each time a new element is attached, so pages
                // load fresh.
                Control.ClearCache(true);
                Control.Settings.BuiltInZoomControls = true;
                Control.Settings.DisplayZoomControls = false;
                Control.Settings.AllowFileAccess = true;
                Control.Settings.AllowFileAccessFromFileURLs = true;
                Control.Settings.AllowUniversalAccessFromFileURLs = true;
                Control.Settings.LoadWithOverviewMode = true;
                Control.Settings.UseWideViewPort = true;
                Control.Settings.MediaPlaybackRequiresUserGesture = false;

                Control.SetWebChromeClient(new WebViewChromeAndroid(this));

                // Uses hardware layers from API level 19 and software layers below it.
                if ((int)global::Android.OS.Build.VERSION.SdkInt >= 19)
                {
                    Control.SetLayerType(global::Android.Views.LayerType.Hardware, null);
                }
                else
                {
                    Control.SetLayerType(global::Android.Views.LayerType.Software, null);
                }

                if (e.NewElement != null)
                {
                    // With VerticalScrolling off, the scrollbar is hidden and every Move touch is
                    // marked handled, so the web view never receives drags. Down and up events
                    // still pass through, so taps keep working.
                    var vertical = (e.NewElement as global::App.Controls.WebViewChrome).VerticalScrolling;
                    if (!vertical)
                    {
                        Control.VerticalScrollBarEnabled = false;
                        Control.Touch += (senderr, touch) =>
                        {
                            touch.Handled = touch.Event.Action == Android.Views.MotionEventActions.Move;
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Chrome client holding the renderer, whose fields carry the upload state between
        /// OnShowFileChooser and OnActivityResult.
        /// </summary>
        public class WebViewChromeAndroid : FormsWebChromeClient
        {
            private readonly WebViewChromeRenderer _renderer;
            private readonly Android.App.Activity _activity;
            
            public WebViewChromeAndroid(WebViewChromeRenderer renderer)
            {
                _renderer = renderer;
                _activity = renderer.Context as Android.App.Activity;
            }

            /// <summary>
            /// Shows a dialog on the UI thread listing the origin and the requested resources. The
            /// dialog cannot be dismissed, so the user must choose Allow, which grants every
            /// requested resource, or Deny, which denies the whole request.
            /// </summary>
            [TargetApi(Value = 21)]
            public override void OnPermissionRequest(PermissionRequest request)
            {
                _activity.RunOnUiThread(() =>
                {
                    new Android.App.AlertDialog.Builder(_activity)
                        .SetMessage(request.Origin + "\n" + string.Join(", ", request.GetResources()))
                        .SetPositiveButton("Allow", (s, a) => request.Grant(request.GetResources()))
                        .SetNegativeButton("Deny", (s, a) => request.Deny())
                        .SetCancelable(false)
                        .Show();
                });
            }

            /// <summary>
            /// A callback that is still pending is answered with null first, since the page waits
            /// on each callback until it gets a value. Returning true tells the web view the
            /// callback will be answered later, through OnActivityResult. On an exception the
            /// method returns false.
            /// </summary>
            public override bool OnShowFileChooser(global::Android.Webkit.WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams)
            {
                _renderer.filePathCallback?.OnReceiveValue(null);
                _renderer.filePathCallback = filePathCallback;

                try
                {
                    var imageStorageDir = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures), "NorlerexFolder");
                    if (!imageStorageDir.Exists())
                    {
                        imageStorageDir.Mkdirs();
                    }

                    // The name is IMG_ followed by the current tick count, so each chooser call
                    // plans a new file.
                    var file = new Java.IO.File(imageStorageDir + Java.IO.File.Separator + "IMG_" + DateTime.Now.Ticks.ToString() + ".jpg");
                    _renderer.cameraPhotoPath = file.AbsolutePath;

                    var takePictureIntent = new Android.Content.Intent(Android.Provider.MediaStore.ActionImageCapture);
                    // The output URI is attached only when some app can handle image capture; the
                    // camera intent is offered in the chooser either way.
                    if (takePictureIntent.ResolveActivity(_activity.PackageManager) != null)
                    {
                        var photoURI = AndroidX.Core.Content.FileProvider.GetUriForFile(_activity, _activity.PackageName + ".fileprovider", file);
                        takePictureIntent.PutExtra(Android.Provider.MediaStore.ExtraOutput, photoURI);
                    }

                    // The photo is also published on MainActivity as a plain file URI, separate
                    // from the content URI given to the camera.
                    MainActivity.imageUri = Android.Net.Uri.FromFile(file);
                    // The chooser combines a get-content intent for any openable type with the
                    // camera intent as an extra option, under the title Select Source.
                    var chooserIntent = new Android.Content.Intent(Android.Content.Intent.ActionGetContent);
                    chooserIntent.AddCategory(Android.Content.Intent.CategoryOpenable);
                    chooserIntent.SetType("*/*");
                    var intent = new Android.Content.Intent(Android.Content.Intent.ActionChooser);
                    intent.PutExtra(Android.Content.Intent.ExtraIntent, chooserIntent);
                    intent.PutExtra(Android.Content.Intent.ExtraTitle, "Select Source");
                    intent.PutExtra(Android.Content.Intent.ExtraInitialIntents, new Android.Content.Intent[] { takePictureIntent });
                    _activity.StartActivityForResult(intent, FileChooserRequestCode);
                    return true;
                }
                catch (Exception ex)
                {
                    App.ManageException(ex);
                    return false;
                }
            }
        }
        /// <summary>
        /// Handles only the chooser's request code, and only while a callback is pending. On Ok, a
        /// returned data URI (a picked file) comes first; otherwise, if a photo path was planned,
        /// the photo's file provider URI is sent. A cancel, or any other case, sends null. Either
        /// way the callback is answered once, and both the callback and the path are cleared for
        /// the next upload.
        /// </summary>
        public void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == FileChooserRequestCode && filePathCallback != null)
            {
                Android.Net.Uri[] result = null;
                if (resultCode == Result.Ok)
                {
                    if (data != null && data.Data != null)
                    {
                        result = new Android.Net.Uri[] { data.Data };
                    }
                    else if (!string.IsNullOrEmpty(cameraPhotoPath))
                    {
                        var file = new Java.IO.File(cameraPhotoPath);
                        result = new Android.Net.Uri[] {AndroidX.Core.Content.FileProvider.GetUriForFile(ActivityContext,
                                    ActivityContext.PackageName + ".fileprovider", file) };
                    }
                }
                filePathCallback.OnReceiveValue(result);
                filePathCallback = null;
                cameraPhotoPath = null;
            }
        }
    }
}
