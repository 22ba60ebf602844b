/*
 * Binds the Java class `com/drarebex/internal/then` for use through static members only. `GetCode`
 * reads a static object field, `ValueOf` and `Values` read and write static int fields, and
 * `BuildConfig` and `CancelReason` invoke static methods. Each member is resolved by name and JNI
 * signature through the one `_members` table. The state lives in Java static fields, so every
 * managed read goes to the JVM and sees whatever value Java code last stored.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal
{
    [Register("com/drarebex/internal/then", DoNotGenerateAcw = true)]
    public sealed class Then : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/drarebex/internal/then", typeof(Then));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Only the runtime creates instances, by wrapping an existing Java reference; no
        /// constructor here creates a new Java object.
        /// </summary>
        internal Then(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("getCode")]
        public static Java.Lang.Object GetCode
        {
            get
            {
                // The encoded member pairs the field name with its JNI type, here
                // `java.lang.Object`. A null field value gives a zero handle, and the getter then
                // returns `null`.
                var value = _members.StaticFields.GetObjectValue("getCode.Ljava/lang/Object;");
                return Java.Lang.Object.GetObject<Java.Lang.Object>(value.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("valueOf")]
        public static int ValueOf
        {
            // Get and set go straight to the Java static int field, so a managed write is seen by
            // Java code reading that field and the other way round.
            get { return _members.StaticFields.GetInt32Value("valueOf.I"); }
            set { _members.StaticFields.SetValue("valueOf.I", value); }
        }

        [Register("values")]
        public static int Values
        {
            get { return _members.StaticFields.GetInt32Value("values.I"); }
            set { _members.StaticFields.SetValue("values.I", value); }
        }

        [Register("BuildConfig", "([I)V", "")]
        public static unsafe void BuildConfig(int[] p0)
        {
            // `p0` is copied into a new Java `int[]`. After the call, the `finally` block copies
            // that array back into `p0`, so writes made on the Java side reach the caller's array.
            IntPtr nativeP0 = JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeP0);
                _members.StaticMethods.InvokeVoidMethod("BuildConfig.([I)V", args);
            }
            finally
            {
                // When `p0` is `null` there is no copy back and no local reference to delete.
                if (p0 != null)
                {
                    JNIEnv.CopyArray(nativeP0, p0);
                    JNIEnv.DeleteLocalRef(nativeP0);
                }
                // Keeps `p0` reachable until the copy back has finished.
                GC.KeepAlive(p0);
            }
        }

        [Register("CancelReason", "(I)I", "")]
        public static unsafe int CancelReason(int p0)
        {
            // A Java int is passed by value, so this call creates no local reference that would
            // need freeing.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            return _members.StaticMethods.InvokeInt32Method("CancelReason.(I)I", args);
        }
    }
}
