// Stands for the AndroidX.Core, AndroidX.CardView, Plugin.CurrentActivity and AppsFlyer Android bindings (built on the
// Android runtime, which these machines lack). The current activity is kept as set; logged events
// are kept in order, since no analytics service is reached from here; FileProvider needs the
// app's manifest and refuses.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace AndroidX.Core.Content
{
    [Android.Runtime.Register("androidx/core/content/FileProvider", DoNotGenerateAcw = true)]
    public partial class FileProvider : Java.Lang.Object
    {
        public static Android.Net.Uri GetUriForFile(Android.Content.Context context, string authority, Java.IO.File file)
            => throw NoJavaVM.Fail("androidx.core.content.FileProvider.getUriForFile");
    }
}

namespace AndroidX.CardView.Widget
{
    [Android.Runtime.Register("androidx/cardview/widget/CardView", DoNotGenerateAcw = true)]
    public partial class CardView : Android.Widget.FrameLayout
    {
        public CardView(Android.Content.Context context) : base(context) { }
    }
}

namespace Plugin.CurrentActivity
{
    public partial interface ICurrentActivity
    {
        Android.App.Activity Activity { get; set; }

        void Init(Android.App.Activity activity, Android.OS.Bundle bundle);
    }

    public static partial class CrossCurrentActivity
    {
        static readonly ICurrentActivity current = new CurrentActivityImplementation();

        public static ICurrentActivity Current => current;

        partial class CurrentActivityImplementation : ICurrentActivity
        {
            public Android.App.Activity Activity { get; set; }

            /// <summary>Makes the starting activity the current one.</summary>
            public void Init(Android.App.Activity activity, Android.OS.Bundle bundle)
            {
                Activity = activity;
            }
        }
    }
}

namespace Com.Appsflyer
{
    [Android.Runtime.Register("com/appsflyer/AppsFlyerLib", DoNotGenerateAcw = true)]
    public partial class AppsFlyerLib : Java.Lang.Object
    {
        static readonly AppsFlyerLib instance = new AppsFlyerLib();
        readonly List<KeyValuePair<string, IDictionary<string, Java.Lang.Object>>> events =
            new List<KeyValuePair<string, IDictionary<string, Java.Lang.Object>>>();

        AppsFlyerLib() { }

        public static AppsFlyerLib Instance => instance;

        public void LogEvent(Android.Content.Context context, string eventName, IDictionary<string, Java.Lang.Object> eventValues)
        {
            lock (events)
                events.Add(new KeyValuePair<string, IDictionary<string, Java.Lang.Object>>(eventName, new Dictionary<string, Java.Lang.Object>(eventValues)));
        }
    }
}
