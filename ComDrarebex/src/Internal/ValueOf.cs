/*
 * Binds the Java class `com/drarebex/internal/valueOf` as a managed peer that C# can construct.
 * The parameterless constructor builds the Java object in three steps: start the creation, attach
 * the handle, finish the creation. After that, `Code`, `BuildConfig` and `Values` fetch strings
 * from the instance, and `CancelReason` passes one in. Each instance call is nonvirtual, so it
 * dispatches to this class's own Java method, and each returned Java string becomes a managed
 * string with its local reference released.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal
{
    [Register("com/drarebex/internal/valueOf", DoNotGenerateAcw = true)]
    public sealed class ValueOf : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/drarebex/internal/valueOf", typeof(ValueOf));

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

        internal ValueOf(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe ValueOf() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the peer already wraps a Java object, and returning here
            // avoids creating a second one.
            if (Handle != IntPtr.Zero)
                return;

            // `StartCreateInstance` allocates the Java object. `SetHandle` must come before
            // `FinishCreateInstance`, so the Java constructor runs on an object already tied to
            // this peer.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        public unsafe string Code
        {
            [Register("getCode", "()Ljava/lang/String;", "")]
            get
            {
                // A `null` Java result becomes a `null` managed string.
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getCode.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BuildConfig", "()Ljava/lang/String;", "")]
        public unsafe string BuildConfig()
        {
            // The result is converted and its local reference released in one step through
            // `TransferLocalRef`.
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("BuildConfig.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("CancelReason", "(Ljava/lang/String;)V", "")]
        public unsafe void CancelReason(string p0)
        {
            // The Java string's local reference is deleted in `finally`, even if the Java method
            // throws.
            IntPtr nativeP0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeP0);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("CancelReason.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeP0);
            }
        }

        [Register("values", "()Ljava/lang/String;", "")]
        public unsafe string Values()
        {
            // Same pattern as `Code`: a nonvirtual call, then conversion of the returned Java
            // string with its reference released.
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("values.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
