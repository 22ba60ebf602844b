/*
 * Wraps a Java broadcast receiver class so it can be created and called from managed code and can
 * call back into it. Construction allocates the Java object through _members and binds its handle
 * to this wrapper. Java reaches managed code through the Register handler on OnReceive, which
 * caches a delegate around n_OnReceive. That method maps the raw receiver, context and intent
 * handles to managed objects and calls OnReceive. A managed call to OnReceive packs both arguments
 * and invokes the Java onReceive.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client
{
    [global::Android.Runtime.RegisterAttribute("com/drarebex/client/DrareBexClientBroadcastReceiver", DoNotGenerateAcw=true)]
    public class DrareBexClientBroadcastReceiver : global::Android.Content.BroadcastReceiver
    {
        /// <summary>
        /// Declared new to hide the base receiver's class_ref; it resolves through _members to this
        /// class's JNI handle.
        /// </summary>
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

        /// <summary>
        /// The runtime checks these two values against an object's real type to decide whether it
        /// is an instance of this binding or of a managed subclass.
        /// </summary>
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
        /// Used to wrap a Java object that already exists; transfer says whether this wrapper takes
        /// over the reference.
        /// </summary>
        protected DrareBexClientBroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/DrareBexClientBroadcastReceiver", typeof (DrareBexClientBroadcastReceiver));

        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe DrareBexClientBroadcastReceiver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returning on a non-zero handle avoids allocating a second Java object when one is
            // already bound to this wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance allocates with the runtime type so that subclasses get their own
            // Java class. The handle is then taken over with TransferLocalRef, and after that the
            // no-argument constructor runs.
            var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        private static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
#pragma warning disable 0169
        static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler ()
        {
            // Built on first use and cached, so later Java callbacks reuse the same delegate.
            if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ is null)
                cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);
            return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
        }

        static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_intent)
        {
            var __this = global::Java.Lang.Object.GetObject<DrareBexClientBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
            var intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer)!;
            __this.OnReceive (context, intent);
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
        public override unsafe void OnReceive (global::Android.Content.Context? context, global::Android.Content.Intent? intent)
        {
            // The stack-allocated argument array is valid only inside this call, and the KeepAlive
            // calls hold context and intent until Java has returned.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (context);
                __args [1] = new JniArgumentValue (intent);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onReceive.(Landroid/content/Context;Landroid/content/Intent;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (intent);
            }
        }

    }
}
