/*
 * Binds a Java exception subtype that is built from an Error value and a message, using the same
 * creation steps as its base. The constructor converts the message to a Java string and passes err
 * and the string to the Java two-argument constructor. It then binds the returned handle and
 * deletes the temporary string reference. The type has its own _members table, so lookups on its
 * instances resolve against its own Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client
{
    /// <summary>
    /// Derives from DrareBexClientException, so a catch for the base type also handles it, and it
    /// inherits Code.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/drarebex/client/GeolocationInProgressException", DoNotGenerateAcw=true)]
    public class GeolocationInProgressException : global::Com.Drarebex.Client.DrareBexClientException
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

        /// <summary>
        /// Wraps an existing Java instance; the base constructor receives the handle and ownership
        /// flag unchanged.
        /// </summary>
        protected GeolocationInProgressException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Member table keyed on this Java class name, returned by JniPeerMembers so that lookups
        /// target this class rather than the base exception.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/GeolocationInProgressException", typeof (GeolocationInProgressException));

        [global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/drarebex/client/Error;Ljava/lang/String;)V", "")]
        public unsafe GeolocationInProgressException (global::Com.Drarebex.Client.Error err, string? msg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this wrapper, so no new
            // one is made.
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_msg = JNIEnv.NewString (msg);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (err);
                __args [1] = new JniArgumentValue (native_msg);
                // Both calls use the same signature string, which must match the Register
                // attribute on this constructor.
                var __o = _members.InstanceMethods.StartCreateInstance ("(Lcom/drarebex/client/Error;Ljava/lang/String;)V", ((object) this).GetType (), __args);
                SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/drarebex/client/Error;Ljava/lang/String;)V", this, __args);
            } finally {
                // Runs even if construction throws, so the temporary message reference is always
                // released.
                JNIEnv.DeleteLocalRef (native_msg);
                global::System.GC.KeepAlive (err);
            }
        }
    }
}
