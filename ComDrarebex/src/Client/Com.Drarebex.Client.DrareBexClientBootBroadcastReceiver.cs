/*
 * Binds a Java broadcast receiver class to a managed peer and carries onReceive across the
 * boundary in both directions. The managed constructor asks Java to allocate the object and adopts
 * its handle. When Java calls onReceive, the runtime gets a delegate from the handler named in the
 * Register attribute, and that delegate resolves wrappers for the receiver, context and intent and
 * calls OnReceive. A managed call to OnReceive is forwarded to the Java method. All JNI lookups go
 * through the static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drarebex.Client
{
    [global::Android.Runtime.RegisterAttribute("com/drarebex/client/DrareBexClientBootBroadcastReceiver", DoNotGenerateAcw=true)]
    public class DrareBexClientBootBroadcastReceiver : global::Android.Content.BroadcastReceiver
    {
        /// <summary>
        /// Hides the inherited class_ref so that it yields the JNI handle of this Java class rather
        /// than that of the base receiver.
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
        /// ThresholdClass and ThresholdType report this binding's Java class and managed type,
        /// which the runtime compares against an instance's actual type to detect managed
        /// subclasses.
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

        protected DrareBexClientBootBroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/drarebex/client/DrareBexClientBootBroadcastReceiver", typeof (DrareBexClientBootBroadcastReceiver));

        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe DrareBexClientBootBroadcastReceiver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this wrapper, so a second
            // one is not created.
            if (Handle != IntPtr.Zero)
                return;

            // Passing the runtime type lets a managed subclass be allocated as its own Java type;
            // SetHandle takes ownership of the local reference before FinishCreateInstance runs
            // the Java constructor.
            var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        private static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
#pragma warning disable 0169
        static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler ()
        {
            if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ is null)
                cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);
            return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
        }

        /// <summary>
        /// DoNotTransfer is used because the incoming references belong to the JNI caller and stay
        /// valid only during this call.
        /// </summary>
        static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_intent)
        {
            var __this = global::Java.Lang.Object.GetObject<DrareBexClientBootBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
            var intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer)!;
            __this.OnReceive (context, intent);
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
        public override unsafe void OnReceive (global::Android.Content.Context? context, global::Android.Content.Intent? intent)
        {
            // KeepAlive in finally keeps context and intent from being collected while Java uses
            // their handles, even if the call throws.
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
