using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using App.Controls;
using App.Droid.Renderer;
using App.Droid.Services;
using App.Interfaces;
using CynoTroWrapper.Wrappers;
using GCAndroidSupportPermission;
using Plugin.CurrentActivity;
using QuabeDor.Form;
using Xamarin.Forms;
using static QuabeDor.GCPermissionInterface;

[assembly: ExportRenderer(typeof(WebViewChrome), typeof(WebViewChromeRenderer))]
[assembly: ExportRenderer(typeof(CasinoWebViewAdvanced), typeof(CasinoWebViewAdvancedRenderer))]
[assembly: ExportRenderer(typeof(FrameAdvanced), typeof(FrameAdvancedRenderer))]

namespace App.Droid
{
    [Activity(MainLauncher = true, Theme = "@style/Theme.AppCompat.Light.NoActionBar",
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// Where the camera writes the photo that a web page's file chooser asked for (set by
        /// WebViewChromeRenderer).
        /// </summary>
        public static Android.Net.Uri imageUri;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            CrossCurrentActivity.Current.Init(this, savedInstanceState);
#if __ANDROID__
            // Only the Android build of Xamarin.Essentials has these (see AppDroid.csproj).
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
#endif
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);

            // servizi della piattaforma usati dal codice condiviso
            DependencyService.Register<IShare, ShareService>();
            DependencyService.Register<IImageCapture, CaptureImageService>();
            DependencyService.Register<IGalritec, Services.GalritecService>();
            DependencyService.Register<IAppsFlyer, AppsFlyerService>();
            DependencyService.Register<IViewLocationService, ViewLocationService>();
            DependencyService.Register<IWebViewSessionService, WebViewSessionService>();
            DependencyService.Register<IGCClient, GCClientImp>();
            DependencyService.Register<IGCPermission, GCPermissionImp>();
            GCClientImp.InitGCOnApplication(Application);

            // The link the app was opened with: MainPage replays it once the navigator is ready.
            if (Intent?.Data != null && Uri.TryCreate(Intent.Data.ToString(), UriKind.Absolute, out var deepLink))
            {
                App.DeepLink = deepLink;
            }

            LoadApplication(new App());
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
#if __ANDROID__
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
#endif
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // file chooser / camera of the web view
            WebViewChromeRenderer.Instance?.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
