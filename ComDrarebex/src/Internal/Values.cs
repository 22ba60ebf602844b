/*
 * Binds the Java class `com/drarebex/internal/values`, which is constructed from three strings and
 * read back through a single string-returning method. The constructor turns each argument into a
 * Java string and builds the Java object with `StartCreateInstance`, `SetHandle` and
 * `FinishCreateInstance`, in that order. It frees the three local references afterwards. `ValueOf`
 * then calls the Java method nonvirtually on that instance and converts its string result.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Internal
{
    [Register("com/drarebex/internal/values", DoNotGenerateAcw = true)]
    public sealed class Values : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/drarebex/internal/values", typeof(Values));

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

        internal Values(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe Values(string p0, string p1, string p2) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Shared by both creation calls, and its three `String` slots must match the three
            // `args` entries in number and order.
            const string signature = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";

            // A nonzero handle means the runtime is wrapping an existing Java object, so no new
            // one is constructed.
            if (Handle != IntPtr.Zero)
                return;

            // `p0`, `p1` and `p2` fill the signature's three `String` parameters in that order.
            IntPtr nativeP0 = JNIEnv.NewString(p0);
            IntPtr nativeP1 = JNIEnv.NewString(p1);
            IntPtr nativeP2 = JNIEnv.NewString(p2);
            try
            {
                // Three stack slots, one per constructor argument, filled in signature order.
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(nativeP0);
                args[1] = new JniArgumentValue(nativeP1);
                args[2] = new JniArgumentValue(nativeP2);
                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // The local references can go once the Java constructor has run; the Java object
                // holds its own references to anything it keeps.
                JNIEnv.DeleteLocalRef(nativeP0);
                JNIEnv.DeleteLocalRef(nativeP1);
                JNIEnv.DeleteLocalRef(nativeP2);
            }
        }

        [Register("valueOf", "()Ljava/lang/String;", "")]
        public unsafe string ValueOf()
        {
            // A `null` Java result becomes a `null` managed string, and the local reference is
            // released during conversion.
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("valueOf.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
