/*
 * Exposes the Java enum `ILogger$Level` to managed code as `LoggerLevel`, through the
 * Xamarin.Android JNI binding layer. Each level property reads the matching Java static field and
 * wraps the returned reference as a managed peer. `ValueOf` and `Values` call the enum's static
 * Java methods the same way. Every lookup goes through the shared `_members` table, and the
 * Threshold overrides point member resolution at this Java class rather than at `java.lang.Enum`.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Interfaces
{
    [Register("com/drarebex/interfaces/ILogger$Level", DoNotGenerateAcw = true)]
    public sealed class LoggerLevel : Java.Lang.Enum
    {
        /// <summary>
        /// Shared lookup table for this Java class's fields and methods. Its JNI class name must
        /// match the `Register` attribute, or no member lookup will resolve.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/drarebex/interfaces/ILogger$Level", typeof(LoggerLevel));

        [Register("CRITICAL")]
        public static LoggerLevel Critical
        {
            // Each read performs a fresh JNI static-field lookup through `GetLevel`, and this
            // class keeps no managed cache of the levels.
            get { return GetLevel("CRITICAL.Lcom/drarebex/interfaces/ILogger$Level;"); }
        }

        [Register("ERROR")]
        public static LoggerLevel Error
        {
            get { return GetLevel("ERROR.Lcom/drarebex/interfaces/ILogger$Level;"); }
        }

        [Register("EXCEPTION")]
        public static LoggerLevel Exception
        {
            get { return GetLevel("EXCEPTION.Lcom/drarebex/interfaces/ILogger$Level;"); }
        }

        [Register("INFO")]
        public static LoggerLevel Info
        {
            get { return GetLevel("INFO.Lcom/drarebex/interfaces/ILogger$Level;"); }
        }

        [Register("WARNING")]
        public static LoggerLevel Warning
        {
            get { return GetLevel("WARNING.Lcom/drarebex/interfaces/ILogger$Level;"); }
        }

        /// <summary>
        /// Raw JNI class handle owned by `_members`; callers use it but must not delete it.
        /// </summary>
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
        /// Used by the runtime to wrap an existing Java object, where `transfer` decides whether
        /// this peer takes over the reference or leaves it with the caller.
        /// </summary>
        internal LoggerLevel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// `fieldEncodedMember` is in the "NAME.Ltype;" form that `StaticFields` splits into field
        /// name and JNI type. `TransferLocalRef` hands the local reference to the wrapper, so
        /// repeated reads don't pile up local references.
        /// </summary>
        static LoggerLevel GetLevel(string fieldEncodedMember)
        {
            var value = _members.StaticFields.GetObjectValue(fieldEncodedMember);
            return Java.Lang.Object.GetObject<LoggerLevel>(value.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/drarebex/interfaces/ILogger$Level;", "")]
        public static unsafe LoggerLevel ValueOf(string name)
        {
            // The Java string is created before the call and deleted in `finally`, so it is freed
            // even when `valueOf` throws; for a Java enum that happens for a name matching no
            // constant.
            IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                // The argument slot lives on this method's stack, so the native call has to happen
                // in this same frame.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeName);
                var result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/drarebex/interfaces/ILogger$Level;", args);
                return Java.Lang.Object.GetObject<LoggerLevel>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        [Register("values", "()[Lcom/drarebex/interfaces/ILogger$Level;", "")]
        public static unsafe LoggerLevel[] Values()
        {
            // `null` args because `values` takes no parameters. `GetArray` builds a managed
            // `LoggerLevel[]` from the Java array and takes ownership of its local reference.
            var result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/drarebex/interfaces/ILogger$Level;", null);
            return (LoggerLevel[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(LoggerLevel));
        }
    }
}
