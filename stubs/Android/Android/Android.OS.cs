// Stands for android.os, android.util, android.net, android.locations, android.database.sqlite,
// android.provider and android.Manifest of Mono.Android (the Android runtime, which these machines
// lack). Constants carry Android's values; what a device reports (the API level, its storage)
// refuses with Java.Interop.NoJavaVMException; Uri keeps its string.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Kitkat = 19,
        Lollipop = 21,
        R = 30,
        S = 31,
    }

    public static partial class Build
    {
        public static partial class VERSION
        {
            public static BuildVersionCodes SdkInt => throw NoJavaVM.Fail("android.os.Build.VERSION.SDK_INT");
        }
    }

    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public sealed partial class Bundle : Java.Lang.Object
    {
        internal Bundle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/os/IInterface", "", "Android.OS.IInterfaceInvoker")]
    public partial interface IInterface : IJavaObject, IJavaPeerable
    {
    }

    [Register("android/os/Parcelable", "", "Android.OS.IParcelableInvoker")]
    public partial interface IParcelable : IJavaObject, IJavaPeerable
    {
    }

    [Register("android/os/Environment", DoNotGenerateAcw = true)]
    public partial class Environment : Java.Lang.Object
    {
        public const string DirectoryPictures = "Pictures";

        Environment() { }

        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => throw NoJavaVM.Fail("android.os.Environment.getExternalStoragePublicDirectory");
    }
}

namespace Android.Util
{
    [Register("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
    public partial class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>Android's default until a display reports its own (DENSITY_DEFAULT = 160 dpi).</summary>
        public float Density = 1f;
    }

    [Register("android/util/SparseArray", DoNotGenerateAcw = true)]
    public partial class SparseArray : Java.Lang.Object
    {
        protected SparseArray(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Net
{
    [Register("android/net/Uri", DoNotGenerateAcw = true)]
    public abstract partial class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        protected Uri(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// The path goes in as it is, while Android's Uri.fromFile percent-encodes it, so a path
        /// with a space or '#' gives a different string.
        /// </summary>
        public static Uri FromFile(Java.IO.File file) => new FileUri("file://" + file.AbsolutePath);

        public override string ToString() => text;

        sealed partial class FileUri : Uri
        {
            public FileUri(string text) : base(text) { }
        }
    }
}

namespace Android.Net.Http
{
    [Register("android/net/http/SslError", DoNotGenerateAcw = true)]
    public partial class SslError : Java.Lang.Object
    {
        protected SslError(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Locations
{
    [Register("android/location/Location", DoNotGenerateAcw = true)]
    public partial class Location : Java.Lang.Object, Android.OS.IParcelable
    {
        protected Location(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Database.Sqlite
{
    [Register("android/database/sqlite/SQLiteDatabase", DoNotGenerateAcw = true)]
    public sealed partial class SQLiteDatabase : Java.Lang.Object
    {
        internal SQLiteDatabase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/database/sqlite/SQLiteOpenHelper", DoNotGenerateAcw = true)]
    public abstract partial class SQLiteOpenHelper : Java.Lang.Object
    {
        protected SQLiteOpenHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract void OnCreate(SQLiteDatabase db);

        public abstract void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion);
    }
}

namespace Android.Provider
{
    public sealed partial class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
    }
}

namespace Android
{
    public sealed partial class Manifest
    {
        public sealed partial class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string BluetoothConnect = "android.permission.BLUETOOTH_CONNECT";
            public const string BluetoothScan = "android.permission.BLUETOOTH_SCAN";
        }
    }
}

namespace Android.Annotation
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Field)]
    public partial class TargetApiAttribute : Attribute
    {
        public int Value { get; set; }
    }
}

namespace Android.Widget
{
}
