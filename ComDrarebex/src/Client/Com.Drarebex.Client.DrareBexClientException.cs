/*
 * Binds a Java exception type that carries an Error value alongside its message. The constructor
 * turns msg into a Java string, hands err and that string to the Java constructor, and frees the
 * string reference afterwards. Code reads the error back by calling Java getCode. Java callers
 * that reach managed code use the handler on Code, whose delegate looks up the managed wrapper,
 * reads its Code and returns a fresh local reference. The constructor signature appears verbatim
 * in both the start and finish calls and must match the Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client
{
    [global::Android.Runtime.RegisterAttribute("com/drarebex/client/DrareBexClientException", DoNotGenerateAcw=true)]
    public class DrareBexClientException : global::Java.Lang.Exception
    {
        internal new static nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "Java.Interop's New* methods preserve the base type constructor")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass {
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members.ManagedPeerType; }
        }

        protected DrareBexClientException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/DrareBexClientException", typeof (DrareBexClientException));

        [global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/drarebex/client/Error;Ljava/lang/String;)V", "")]
        public unsafe DrareBexClientException (global::Com.Drarebex.Client.Error err, string? msg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java object is already bound to this wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // Created before the try so that the finally block releases it whether or not the Java
            // constructor throws.
            IntPtr native_msg = JNIEnv.NewString (msg);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Argument order must follow the signature: err first, then the message string.
                __args [0] = new JniArgumentValue (err);
                __args [1] = new JniArgumentValue (native_msg);
                var __o = _members.InstanceMethods.StartCreateInstance ("(Lcom/drarebex/client/Error;Ljava/lang/String;)V", ((object) this).GetType (), __args);
                SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/drarebex/client/Error;Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_msg);
                // err is kept alive until the Java constructor has finished reading its handle.
                global::System.GC.KeepAlive (err);
            }
        }

        /// <summary>
        /// Filled lazily with the getCode delegate and reused after that.
        /// </summary>
        static Delegate? cb_getCode;
#pragma warning disable 0169
        static Delegate GetGetCodeHandler ()
        {
            if (cb_getCode is null)
                cb_getCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCode);
            return cb_getCode;
        }

        /// <summary>
        /// Reads Code from the managed wrapper and converts the result to a local reference that
        /// the Java caller owns.
        /// </summary>
        static IntPtr n_GetCode (IntPtr jnienv, IntPtr native__this)
        {
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.DrareBexClientException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Code);
        }

#pragma warning restore 0169

        public virtual unsafe global::Com.Drarebex.Client.Error Code {
            [global::Android.Runtime.Register ("getCode", "()Lcom/drarebex/client/Error;", "GetGetCodeHandler")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "Reflection fallback raises a warning, which can be avoided by using Java.Interop.ExportFieldAttribute instead")]
            get {
                // TransferLocalRef hands the returned local reference to the Error wrapper, so it
                // is not released here.
                return global::Java.Lang.Object.GetObject<global::Com.Drarebex.Client.Error> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCode.()Lcom/drarebex/client/Error;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }
    }
}
