/*
 * Binds a Java exception subtype built from a Throwable cause, an omittedTag string and a message.
 * Its constructor converts both strings into Java strings and passes the three arguments, in
 * signature order, to the Java constructor. It then binds the returned handle, and the finally
 * block deletes both temporary string references. The type inherits Code from its base and keeps
 * its own _members table for this Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client
{
    [global::Android.Runtime.RegisterAttribute("com/drarebex/client/GeorequestXMLOmittedException", DoNotGenerateAcw=true)]
    public class GeorequestXMLOmittedException : global::Com.Drarebex.Client.DrareBexClientException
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
        /// Wraps an existing Java object, leaving ownership to the transfer flag.
        /// </summary>
        protected GeorequestXMLOmittedException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/GeorequestXMLOmittedException", typeof (GeorequestXMLOmittedException));

        [global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe GeorequestXMLOmittedException (global::Java.Lang.Throwable cause, string? omittedTag, string? msg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A Java object already bound to this wrapper means there is nothing to create.
            if (Handle != IntPtr.Zero)
                return;

            // Both Java strings exist before the try, so the finally block can release each of
            // them.
            IntPtr native_omittedTag = JNIEnv.NewString (omittedTag);
            IntPtr native_msg = JNIEnv.NewString (msg);
            try {
                // Three slots in the order of the Java signature: cause, omittedTag, msg. Swapping
                // the two strings would pass them to the wrong Java parameters.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (cause);
                __args [1] = new JniArgumentValue (native_omittedTag);
                __args [2] = new JniArgumentValue (native_msg);
                // The runtime type is given so that a managed subclass can be allocated as its own
                // Java class.
                var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;)V", ((object) this).GetType (), __args);
                SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_omittedTag);
                JNIEnv.DeleteLocalRef (native_msg);
                // cause is held until the Java constructor has consumed its handle.
                global::System.GC.KeepAlive (cause);
            }
        }
    }
}
