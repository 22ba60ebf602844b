// Stands for android.content, android.app and android.content.pm/res of Mono.Android (the Android
// runtime, which these machines lack). Objects keep the state the callers set (an Intent keeps its
// action, type, flags, categories and extras); what needs the Android system (creating or
// starting an activity, resolving an intent) refuses with Java.Interop.NoJavaVMException.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Android.Content
{
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract partial class Context : Java.Lang.Object
    {
        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Each Context gets its own Resources here, and its DisplayMetrics keeps the fixed default
        /// density of 1. On Android, getResources returns the resources of the app and device, with
        /// the density that the display reports.
        /// </summary>
        public virtual Res.Resources Resources { get; } = new Res.Resources();

        public virtual string PackageName => throw NoJavaVM.Fail("android.content.Context.getPackageName");

        public virtual PM.PackageManager PackageManager => throw NoJavaVM.Fail("android.content.Context.getPackageManager");
    }

    [Register("android/content/ContextWrapper", DoNotGenerateAcw = true)]
    public partial class ContextWrapper : Context
    {
        readonly Context baseContext;

        public ContextWrapper(Context @base)
        {
            // The base context is only kept so that BaseContext can return it. Android's
            // ContextWrapper forwards calls such as getResources and getPackageName to the base.
            // Here nothing is forwarded: Resources is the wrapper's own, and PackageName still
            // throws.
            baseContext = @base;
        }

        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Context BaseContext => baseContext;
    }

    [Register("android/content/ComponentName", DoNotGenerateAcw = true)]
    public sealed partial class ComponentName : Java.Lang.Object
    {
        internal ComponentName(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 1,
        NoHistory = 1073741824,
        NewTask = 268435456,
    }

    [Register("android/content/Intent", DoNotGenerateAcw = true)]
    public partial class Intent : Java.Lang.Object, Android.OS.IParcelable
    {
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionSend = "android.intent.action.SEND";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";
        public const string ExtraInitialIntents = "android.intent.extra.INITIAL_INTENTS";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        readonly List<string> categories = new List<string>();
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        ActivityFlags flags;
        string type;

        public Intent(string action)
        {
            Action = action;
        }

        protected Intent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Action { get; }

        public Android.Net.Uri Data { get; set; }

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.PutExtra(ExtraIntent, target);
            chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }

        public Intent AddCategory(string category)
        {
            categories.Add(category);
            return this;
        }

        /// <summary>
        /// Only the type is replaced, and Data stays as it was. On Android, setType also clears any
        /// data set before, so a caller that sets Data and then the type gets no data there.
        /// </summary>
        public Intent SetType(string type)
        {
            this.type = type;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            this.flags = flags;
            return this;
        }

        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, Android.OS.IParcelable value) => Put(name, value);
        public Intent PutExtra(string name, Android.OS.IParcelable[] value) => Put(name, value);

        Intent Put(string name, object value)
        {
            extras[name] = value;
            return this;
        }

        public ComponentName ResolveActivity(PM.PackageManager pm) => throw NoJavaVM.Fail("android.content.Intent.resolveActivity");
    }

    public partial class DialogClickEventArgs : EventArgs
    {
    }

    [Register("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
    public abstract partial class BroadcastReceiver : Java.Lang.Object
    {
        public BroadcastReceiver() { }
        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract void OnReceive(Context context, Intent intent);
    }

    [Register("android/content/SharedPreferences", "", "Android.Content.ISharedPreferencesInvoker")]
    public partial interface ISharedPreferences : IJavaObject, IJavaPeerable
    {
    }
}

namespace Android.Content.PM
{
    [Register("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
    public abstract partial class PackageManager : Java.Lang.Object
    {
        protected PackageManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenLayout = 256,
        UiMode = 512,
        ScreenSize = 1024,
        SmallestScreenSize = 2048,
    }

    [Register("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
    public partial class PackageInfo : Java.Lang.Object
    {
        protected PackageInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Content.Res
{
    [Register("android/content/res/Resources", DoNotGenerateAcw = true)]
    public partial class Resources : Java.Lang.Object
    {
        internal Resources() { }

        public virtual Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
    }
}

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public partial class Application : Android.Content.ContextWrapper
    {
        static Android.Content.Context context;

        public Application() : base((Android.Content.Context)null)
        {
            if (context == null)
                context = this;
        }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The process's application context: the first Application created.</summary>
        public static Android.Content.Context Context => context;

        [Register("android/app/Application$ActivityLifecycleCallbacks", "", "Android.App.Application/IActivityLifecycleCallbacksInvoker")]
        public partial interface IActivityLifecycleCallbacks : IJavaObject, IJavaPeerable
        {
            void OnActivityCreated(Activity activity, Android.OS.Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Android.OS.Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }
    }

    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public partial class Activity : Android.Content.ContextWrapper
    {
        public Activity() : base((Android.Content.Context)null) { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The intent that started the activity, as the system (or a caller) set it.</summary>
        public virtual Android.Content.Intent Intent { get; set; }

        /// <summary>The process's application: the first Application created.</summary>
        public Application Application => global::Android.App.Application.Context as Application;

        /// <summary>Only the Android system creates and starts an activity.</summary>
        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) => throw NoJavaVM.Fail("android.app.Activity.onCreate");

        /// <summary>As Android's own, the base does nothing: the result is for the subclass that asked.</summary>
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
        {
        }

        /// <summary>As Android's own, the base does nothing: the answer is for the subclass that asked.</summary>
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
        }

        /// <summary>Runs the action now: without a looper the calling thread is the only one.</summary>
        public void RunOnUiThread(Action action) => action();

        public virtual void StartActivity(Android.Content.Intent intent) => throw NoJavaVM.Fail("android.app.Activity.startActivity");

        public virtual void StartActivityForResult(Android.Content.Intent intent, int requestCode) => throw NoJavaVM.Fail("android.app.Activity.startActivityForResult");
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed partial class ActivityAttribute : Attribute
    {
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
    }

    [Register("android/app/Notification", DoNotGenerateAcw = true)]
    public sealed partial class Notification : Java.Lang.Object
    {
        internal Notification(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register("android/app/Notification$Builder", DoNotGenerateAcw = true)]
        public partial class Builder : Java.Lang.Object
        {
            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        }
    }

    [Register("android/app/AlertDialog", DoNotGenerateAcw = true)]
    public partial class AlertDialog : Java.Lang.Object
    {
        protected AlertDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>Showing a dialog needs a window, so Show refuses here.</summary>
        [Register("android/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
        public partial class Builder : Java.Lang.Object
        {
            public Builder(Android.Content.Context context) { }

            /// <summary>
            /// These setters drop their arguments and only return the builder. Android's builder
            /// keeps the message, the cancelable flag and the button handlers for the dialog that
            /// Show creates.
            /// </summary>
            public Builder SetMessage(string message) => this;
            public Builder SetCancelable(bool cancelable) => this;
            public Builder SetPositiveButton(string text, EventHandler<Android.Content.DialogClickEventArgs> handler) => this;
            public Builder SetNegativeButton(string text, EventHandler<Android.Content.DialogClickEventArgs> handler) => this;
            public AlertDialog Show() => throw NoJavaVM.Fail("android.app.AlertDialog$Builder.show");
        }
    }
}
